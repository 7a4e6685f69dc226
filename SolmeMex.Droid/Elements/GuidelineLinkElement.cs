/*
 * Renders a content model as a link row on the "element_link" layout, with the model's text
 * unchanged as the caption. Selected passes the model to SelectedCommand when it can execute;
 * GetViewImpl fills new cells and UpdateCaptionDisplay refreshes existing ones.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using CrossUI.Droid;
using CrossUI.Droid.Dialog.Elements;
using Android.Text.Method;
using Android.Text;
using SolmeMex.Core.Model;

namespace SolmeMex.Droid.Elements
{
    public class GuidelineLinkElement : Element
    {
        private readonly ContentElementModel _contentElementModel;

        public GuidelineLinkElement(ContentElementModel contentElementModel, EventHandler tapped = null)
            : base(contentElementModel.Text, "element_link")
        {
            _contentElementModel = contentElementModel;
            
            Click = tapped;
        }

        /// <summary>
        /// Click, set from the constructor's tapped argument, is not raised here; only the command
        /// runs, and only if CanExecute accepts the stored model.
        /// </summary>
        public override void Selected()
        {
            if (SelectedCommand != null && SelectedCommand.CanExecute(_contentElementModel))
            {
                SelectedCommand.Execute(_contentElementModel);
            }
        }

        protected override View GetViewImpl(
            Context context,
            ViewGroup parent)
        {
            var toReturn = DroidResources
                .LoadStringElementLayout(context, parent, LayoutName);

            if (toReturn != null)
            {
                TextView labelView;
                TextView detailView;
                DroidResources
                    .DecodeStringElementLayout(
                    Context, toReturn, out labelView, out detailView);

                labelView.Text = Caption;
            }

            return toReturn;
        }

        public override string Summary()
        {
            return Caption;
        }

        protected override void UpdateCaptionDisplay(View cell)
        {
            if (cell != null)
            {
                TextView labelView;
                TextView detailView;

                // Out arguments are passed in reverse name order, so detailView here is the first
                // decoded view, the one GetViewImpl names labelView; the caption lands in the same
                // TextView either way.
                DroidResources
                    .DecodeStringElementLayout(
                    Context, cell, out detailView, out labelView);

                detailView.Text = Caption;
                base.UpdateCaptionDisplay(cell);
            }
        }
    }

}

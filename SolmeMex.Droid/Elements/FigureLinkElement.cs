/*
 * Renders a content model as a tappable link row on the "element_link" layout. The constructor
 * builds the caption from the model's text and reference and stores the tap handler in Click.
 * GetViewImpl writes the caption into a new cell, UpdateCaptionDisplay rewrites it in an existing
 * one, and Selected hands the model to SelectedCommand.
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
    public class FigureLinkElement : Element
    {
        private readonly ContentElementModel _contentElementModel;

        public FigureLinkElement(ContentElementModel contentElementModel, EventHandler tapped = null)
            : base(contentElementModel.Text, "element_link")
        {
            _contentElementModel = contentElementModel;

            // A null or empty LinkReference leaves the caption as the bare text; otherwise it is
            // appended after a space, e.g. Text "Figure" and LinkReference "3.2" give "Figure
            // 3.2".
            if (!string.IsNullOrEmpty(contentElementModel.LinkReference))
                Caption = string.Format("{0} {1}", Caption, contentElementModel.LinkReference);
            Click = tapped;
        }

        /// <summary>
        /// Only the command runs, with the stored model as parameter and only if CanExecute accepts
        /// it; Click is not raised here.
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

                // The first out argument, named detailView here, is the same view GetViewImpl
                // names labelView, so both methods write the caption into one TextView.
                DroidResources
                    .DecodeStringElementLayout(
                    Context, cell, out detailView, out labelView);

                detailView.Text = Caption;
                base.UpdateCaptionDisplay(cell);
            }
        }
    }
}

/*
 * Builds a row holding two tappable guideline texts and an image, from a model whose
 * SubContentElementModelList supplies the entries. GetViewImpl fills both TextViews from entries 0
 * and 1 and registers the element as their click listener. OnClick then decides from the tapped
 * view's text which entry goes to which command. The base caption is the model's own text.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using CrossUI.Droid;
using CrossUI.Droid.Dialog.Elements;
using Android.Text.Method;
using Android.Text;
using System.Windows.Input;
using Android.Graphics;
using SolmeMex.Core.Model;

namespace SolmeMex.Droid.Elements
{
    public class MultiLinkElement : Element, View.IOnClickListener
    {
        private readonly ContentElementModel _contentElementModel;

        public MultiLinkElement(ContentElementModel contentElementModel, string caption = null, EventHandler tapped = null)
            : base(contentElementModel.Text, "element_multi_link")
        {
            Click = tapped;
            _contentElementModel = contentElementModel;
        }

        /// <summary>
        /// Receives the first sub-entry when the "full guideline" text is tapped; SelectedCommand
        /// handles every other tap.
        /// </summary>
        public ICommand SelectedCommandExternal { get; set; }

        public virtual void OnClick(View v)
        {
            if (Click != null)
            {
                Click(this, System.EventArgs.Empty);
            }
            // Both routes require SelectedCommand to exist and accept the parent model, including
            // the route that runs SelectedCommandExternal.
            if (SelectedCommand != null && SelectedCommand.CanExecute(_contentElementModel))
            {
                var textView = v as TextView ;
                // Matching ignores case: a view showing "Full Guideline" lowers to "full
                // guideline" and sends entry 0 to SelectedCommandExternal; any other text, such as
                // the second view's, sends entry 1 to SelectedCommand.
                if (textView.Text.ToLower() == "full guideline")
                {
                    SelectedCommandExternal.Execute(_contentElementModel.SubContentElementModelList[0]);
                }
                else
                {
                    SelectedCommand.Execute(_contentElementModel.SubContentElementModelList[1]);
                }
            }

        }

        protected override View GetViewImpl(
            Context context,
            ViewGroup parent)
        {
            var toReturn = DroidResources
                .LoadStringElementLayout(context, parent, LayoutName);


            // load the cell
            if (toReturn != null)
            {
                TextView tvFullGuideline = toReturn.FindViewById<TextView>(Resource.Id.tvFullGuideline);
                TextView tvShortGuideline = toReturn.FindViewById<TextView>(Resource.Id.tvShortGuideline);
                ImageView imageView = toReturn.FindViewById<ImageView>(Resource.Id.imageView);

                if (imageView != null)
                {
                    // Tints the image with a fixed RGB colour, applied only when the layout
                    // contains a view with id imageView.
                    imageView.SetColorFilter(new Color(180, 142, 36));
                }
                if (tvFullGuideline != null && tvShortGuideline != null)
                {
                    // Reads indexes 0 and 1, so the list needs at least two entries. A null list
                    // or one with fewer entries leaves both views without text or listeners.
                    if (_contentElementModel.SubContentElementModelList != null && _contentElementModel.SubContentElementModelList.Count > 1)
                    {
                        // One asset typeface, bold Roboto Slab Light, is shared by both texts;
                        // both views must exist before either is filled.
                        var typeface = Typeface.CreateFromAsset(Context.Assets,
                     "Content/fonts/roboto/Roboto Slab/RobotoSlab-Light.ttf");
                        tvFullGuideline.SetTypeface(typeface, TypefaceStyle.Bold);

                        tvFullGuideline.Text = _contentElementModel.SubContentElementModelList[0].Text;
                        tvFullGuideline.SetOnClickListener(this);

                        tvShortGuideline.SetTypeface(typeface, TypefaceStyle.Bold);

                        tvShortGuideline.Text = _contentElementModel.SubContentElementModelList[1].Text;
                        tvShortGuideline.SetOnClickListener(this);
                    }
                }

               
            }

            return toReturn;
        }

        public override string Summary()
        {
            return Caption;
        }
    }
}

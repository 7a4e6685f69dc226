/*
 * Shows a model's text as a heading row on the "element_multiline_heading" layout, passing a null
 * value to the base. GetViewImpl writes the caption into the first decoded TextView in bold Roboto
 * Slab Light; ToolTypeHeadingElement builds the same view and adds a border.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using CrossUI.Droid;
using CrossUI.Droid.Dialog.Elements;
using Android.Text.Method;
using Android.Text;
using Android.Graphics;
using SolmeMex.Core.Model;

namespace SolmeMex.Droid.Elements
{
    public class HeadingElement : StyledMultilineElement
    {
        private readonly ContentElementModel _contentElementModel;

        //no event constructor
        public HeadingElement(ContentElementModel contentElementModel)
            : base(contentElementModel.Text, null, "element_multiline_heading")
        {
            _contentElementModel = contentElementModel;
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

                // Out arguments are named in reverse, so detailView is the first decoded view, the
                // one that gets the caption.
                DroidResources
                    .DecodeStringElementLayout(
                    Context, toReturn, out detailView, out labelView);

                // The font is loaded from app assets on every view build; the path must exist
                // among the APK assets or CreateFromAsset fails.
                var typeface = Typeface.CreateFromAsset(Context.Assets,
                     "Content/fonts/roboto/Roboto Slab/RobotoSlab-Light.ttf");
                detailView.SetTypeface(typeface, TypefaceStyle.Bold);

                detailView.Text = Caption;
            }

            return toReturn;
        }
    }
}

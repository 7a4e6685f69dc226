/*
 * Section heading row on the "element_section_heading" layout. GetViewImpl inflates the layout and
 * writes the caption into the label TextView, bold in Roboto Condensed Regular loaded from app
 * assets on each build; a null layout is returned as is.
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
    public class SectionHeadingElement : StyledMultilineElement
    {
        private readonly ContentElementModel _contentElementModel;

        //no event constructor
        public SectionHeadingElement(ContentElementModel contentElementModel)
            : base(contentElementModel.Text, null, "element_section_heading")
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

                // Unlike HeadingElement, the out arguments keep their natural names here, so
                // labelView is the first decoded view and receives the caption.
                DroidResources
                    .DecodeStringElementLayout(
                    Context, toReturn, out labelView, out detailView);

                var typeface = Typeface.CreateFromAsset(Context.Assets,
                     "Content/fonts/roboto/Roboto Condensed/RobotoCondensed-Regular.ttf");
                labelView.SetTypeface(typeface, TypefaceStyle.Bold);

                labelView.Text = Caption;
            }

            return toReturn;
        }

    }
}

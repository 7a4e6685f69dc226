/*
 * Tool-type heading built on the same layout and font as HeadingElement, plus padding and a drawn
 * border. GetViewImpl writes the caption bold in Roboto Slab Light into the first decoded
 * TextView, then frames the whole row.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using CrossUI.Droid;
using CrossUI.Droid.Dialog.Elements;
using Android.Text.Method;
using Android.Text;
using Android.Graphics.Drawables;
using Android.Graphics.Drawables.Shapes;
using Android.Graphics;
using SolmeMex.Core.Model;

namespace SolmeMex.Droid.Elements
{
    public class ToolTypeHeadingElement : StyledMultilineElement
    {
        private readonly ContentElementModel _contentElementModel;

        //no event constructor
        public ToolTypeHeadingElement(ContentElementModel contentElementModel)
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

                DroidResources
                    .DecodeStringElementLayout(
                    Context, toReturn, out detailView, out labelView);

                var typeface = Typeface.CreateFromAsset(Context.Assets,
                     "Content/fonts/roboto/Roboto Slab/RobotoSlab-Light.ttf");
                detailView.SetTypeface(typeface, TypefaceStyle.Bold);

                detailView.Text = Caption;

                // SetPadding takes raw pixels, so the 20 at top and bottom does not scale with
                // screen density.
                detailView.SetPadding(0, 20, 0, 20);

                // A rectangle drawn with a 1-pixel stroke and no fill gives an outline in a fixed
                // colour around the row.
                var shapeDrawable = new ShapeDrawable(new RectShape());
                shapeDrawable.Paint.Color = Color.ParseColor("#454545");
                shapeDrawable.Paint.StrokeWidth = 1;
                shapeDrawable.Paint.SetStyle(Android.Graphics.Paint.Style.Stroke);

                // Set on the whole inflated row rather than the TextView, so the border encloses
                // the entire cell.
                toReturn.SetBackgroundDrawable(shapeDrawable);
            }

            return toReturn;
        }
    }
}

/*
 * String row on the "element_home" layout with an optional image. UpdateDetailDisplay fills the
 * attached cell: the image resource named by ImageId, then the formatted value, hidden when empty
 * and sized by FontSize when positive.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using CrossUI.Droid;
using CrossUI.Droid.Dialog.Elements;
using Android.Text.Method;
using Android.Text;

namespace SolmeMex.Droid.Elements
{
    public class HomeElement : StringElement
    {
        private int? _imageId;

        public int? ImageId
        {
            get { return _imageId; }
            set { _imageId = value; }
        }

        //no event constructor
        public HomeElement(string caption = null, string value = null)
            : base(caption, value, "element_home")
        {
        }

        protected override void UpdateDetailDisplay(View cell)
        {
            if (cell != null)
            {
                TextView labelView;
                TextView detailView;

                DroidResources
                    .DecodeStringElementLayout(
                    Context, CurrentAttachedCell, out labelView, out detailView);

                // Without an ImageId the layout's image stays as inflated; with one, it is applied
                // only if the cell contains a view with id imageView.
                if (_imageId != null)
                {
                    var imageView = CurrentAttachedCell.FindViewById<ImageView>(Resource.Id.imageView);
                    if (imageView != null)
                        imageView.SetImageResource(ImageId.Value);
                }
                if (detailView != null)
                {
                    detailView.Text = Format(Value);
                    // Gone rather than Invisible, so an empty formatted value takes no space in
                    // the row.
                    detailView.Visibility = string.IsNullOrEmpty(detailView.Text)
                        ? ViewStates.Gone : ViewStates.Visible;

                    // A FontSize of zero or less keeps the size from the layout.
                    if (FontSize > 0)
                        detailView.TextSize = FontSize;
                }
            }
        }
    }
}

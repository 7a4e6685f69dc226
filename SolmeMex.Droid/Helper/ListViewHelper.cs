using Android.Widget;

namespace SolmeMex.Droid.Helper
{
    public static class ListViewHelper
    {
        /// <summary>
        /// Removes the line between rows, so the elements draw their own separation.
        /// </summary>
        public static void HideDivider(ListView listView)
        {
            listView.Divider = null;
            listView.DividerHeight = 0;
        }
    }
}

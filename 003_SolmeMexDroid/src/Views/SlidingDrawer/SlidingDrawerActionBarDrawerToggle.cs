using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;

namespace SolmeMex.Droid.Views.SlidingDrawer
{
    /// <summary>
    /// Handler signature for action bar drawer open, close and slide events.
    /// </summary>
    public delegate void ActionBarDrawerChangedEventHandler(object s, ActionBarDrawerEventArgs e);
}

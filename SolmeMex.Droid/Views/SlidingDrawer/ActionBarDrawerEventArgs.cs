using System;
using Android.Views;

namespace SolmeMex.Droid.Views.SlidingDrawer
{
    /// <summary>
    /// The drawer view of an open, close or slide event, and how far it has slid (0 closed, 1 open).
    /// </summary>
    public class ActionBarDrawerEventArgs : EventArgs
    {
        public View DrawerView { get; set; }

        public float SlideOffset { get; set; }
    }
}

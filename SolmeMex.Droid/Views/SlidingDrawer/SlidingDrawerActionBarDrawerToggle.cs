/*
 * Passes the support library drawer toggle's callbacks on as events: each override runs the base
 * behavior first, then raises its event with the drawer view. Opened reports offset 1, slide
 * forwards the live offset, and closed sets no offset. Events without subscribers are skipped, so
 * then only the base work runs.
 */
using Android.Support.V4.App;
using Android.Support.V4.Widget;
using Android.Views;

namespace SolmeMex.Droid.Views.SlidingDrawer
{
    /// <summary>
    /// Handler signature for action bar drawer open, close and slide events.
    /// </summary>
    public delegate void ActionBarDrawerChangedEventHandler(object s, ActionBarDrawerEventArgs e);

    /// <summary>
    /// Drawer toggle in the action bar that hands the drawer's open, close and slide to events.
    /// </summary>
    public class SlidingDrawerActionBarDrawerToggle : ActionBarDrawerToggle
    {
        public SlidingDrawerActionBarDrawerToggle(Android.App.Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
            : base(activity, drawerLayout, drawerImageRes, openDrawerContentDescRes, closeDrawerContentDescRes)
        {
        }

        public event ActionBarDrawerChangedEventHandler DrawerOpened;
        public event ActionBarDrawerChangedEventHandler DrawerClosed;
        public event ActionBarDrawerChangedEventHandler DrawerSlide;

        public override void OnDrawerOpened(View drawerView)
        {
            // The base call runs first so the toggle's own indicator handling is done before any
            // handler sees the event.
            base.OnDrawerOpened(drawerView);
            // With no subscribers the event is null, and raising it would throw.
            if (DrawerOpened != null)
            {
                // Slide offsets run from 0 (closed) to 1 (open), so 1 marks fully open.
                DrawerOpened(this, new ActionBarDrawerEventArgs { DrawerView = drawerView, SlideOffset = 1 });
            }
        }

        public override void OnDrawerClosed(View drawerView)
        {
            base.OnDrawerClosed(drawerView);
            if (DrawerClosed != null)
            {
                DrawerClosed(this, new ActionBarDrawerEventArgs { DrawerView = drawerView });
            }
        }

        public override void OnDrawerSlide(View drawerView, float slideOffset)
        {
            base.OnDrawerSlide(drawerView, slideOffset);
            if (DrawerSlide != null)
            {
                // The raw offset is passed on unchanged, e.g. 0.5 when the drawer is half open.
                DrawerSlide(this, new ActionBarDrawerEventArgs { DrawerView = drawerView, SlideOffset = slideOffset });
            }
        }
    }
}

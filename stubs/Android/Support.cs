// Stand-in for the Android support library v4 as the app calls it: FragmentActivity, support
// fragments and list fragments with their manager (the same machinery as Android.App's), the
// action bar drawer toggle and DrawerLayout. Written from the app's calls; not the library's code.
using System.Linq;
using AndroidStandIn;
using Android.App;
using Android.Content;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Support.V4.App
{
    public class FragmentActivity : Activity
    {
        public FragmentManager SupportFragmentManager => FragmentManager;
    }

    public class Fragment : Android.App.Fragment { }

    /// <summary>Its list is the view with id android:list; a row tap calls OnListItemClick.</summary>
    public class ListFragment : Fragment
    {
        BaseAdapter _adapter;

        public ListView ListView => View?.FindViewById<ListView>(Android.Resource.Id.List);

        public BaseAdapter ListAdapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                ListView?.Adapter = value;
            }
        }

        public virtual void OnListItemClick(ListView l, View v, int position, long id) { }

        internal override void AfterViewCreated()
        {
            var list = ListView;
            if (list == null)
                return;
            if (_adapter != null)
                list.Adapter = _adapter;
            list.ItemClick += (s, e) => OnListItemClick(list, e.View, e.Position, e.Id);
        }
    }

    public class ActionBarDrawerToggle : Java.Lang.Object, DrawerLayout.IDrawerListener
    {
        readonly DrawerLayout _drawerLayout;

        public ActionBarDrawerToggle(Activity activity, DrawerLayout drawerLayout, int drawerImageRes, int openDrawerContentDescRes, int closeDrawerContentDescRes)
        {
            _drawerLayout = drawerLayout;
            Device.Current.Res.DrawablePath(Device.Current.Res.Name("drawable", drawerImageRes));
        }

        public virtual void OnDrawerOpened(View drawerView) { }
        public virtual void OnDrawerClosed(View drawerView) { }
        public virtual void OnDrawerSlide(View drawerView, float slideOffset) { }

        public void SyncState() { }

        /// <summary>The home item opens or closes the drawer.</summary>
        public bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId != Android.Resource.Id.Home)
                return false;
            _drawerLayout.Toggle();
            return true;
        }
    }
}

namespace Android.Support.V4.Widget
{
    /// <summary>The drawer is the child with a layout_gravity; the others are the content.</summary>
    public class DrawerLayout : ViewGroup
    {
        IDrawerListener _listener;
        bool _open;

        public DrawerLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public interface IDrawerListener
        {
            void OnDrawerOpened(View drawerView);
            void OnDrawerClosed(View drawerView);
            void OnDrawerSlide(View drawerView, float slideOffset);
        }

        View Drawer => Children.First(c => c.LayoutGravity != null);

        internal bool IsOpen => _open;

        public void SetDrawerListener(IDrawerListener listener) => _listener = listener;

        public void CloseDrawer(View drawer)
        {
            if (_open)
                Toggle();
        }

        internal void Toggle()
        {
            _open = !_open;
            _listener?.OnDrawerSlide(Drawer, _open ? 1f : 0f);
            if (_open)
                _listener?.OnDrawerOpened(Drawer);
            else
                _listener?.OnDrawerClosed(Drawer);
        }

        internal override void Render(Screen screen)
        {
            foreach (var child in Children.Where(c => c != Drawer))
                screen.Add(child);
            if (_open)
                screen.Section("menu:", 1, () => screen.Add(Drawer));
        }
    }
}

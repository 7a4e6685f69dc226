/*
 * Hosts the drawer menu and the home content in one activity. OnCreate fills the drawer list from
 * the view model's menu titles, wires the drawer toggle, and registers this activity with the
 * custom presenter. HomeViewModel requests then reach Show, which replaces the content fragment.
 * _shownSection and _title carry the section currently shown: MarkSection sets both, menu taps
 * restore the mark to it, and closing the drawer restores its title.
 */
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using Cirrious.MvvmCross.ViewModels;
using SolmeMex.Core.ViewModels;
using SolmeMex.Droid.Views.Base;
using SolmeMex.Droid.Views.SlidingDrawer;

namespace SolmeMex.Droid.Views
{
    /// <summary>
    /// The app's first screen: the side menu in a drawer and, inside, the home content, which this
    /// activity shows for every HomeViewModel request.
    /// </summary>
    [Activity(Label = "", LaunchMode = LaunchMode.SingleTop, ScreenOrientation = ScreenOrientation.Portrait,
        Icon = "@drawable/logo", Theme = "@style/AppTheme")]
    public class AppContainerActivity : MvxFragmentActivity, IFragmentHost
    {
        private DrawerLayout _drawerLayout;
        private ListView _drawerList;
        private SlidingDrawerActionBarDrawerToggle _drawerToggle;
        private string _title;
        private AppContainerViewModel.Section _shownSection;

        public new AppContainerViewModel ViewModel
        {
            get { return (AppContainerViewModel)base.ViewModel; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.drawer_layout);

            _drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            _drawerList = FindViewById<ListView>(Resource.Id.left_drawer);
            // Single choice lets exactly one row show as checked; MarkSection sets which one.
            _drawerList.ChoiceMode = ChoiceMode.Single;
            _drawerList.Adapter = new ArrayAdapter<string>(this, Resource.Layout.drawer_layout_item,
                ViewModel.MenuItemList.Select(m => m.Title).ToList());
            _drawerList.ItemClick += (s, e) =>
            {
                // The tap marks its row; the mark stays on what is shown until a request shows another.
                MarkSection(_shownSection);
                _drawerLayout.CloseDrawer(_drawerList);
                // The menu item at the tapped position goes to the view model, which decides what
                // to show. The drawer rows and MenuItemList share the same order, so positions
                // match.
                ViewModel.SelectMenuItemCommand.Execute(ViewModel.MenuItemList[e.Position]);
            };

            // The action bar's home button opens and closes the drawer; the title says "Menu" while
            // it is open and names the marked entry otherwise.
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            ActionBar.SetHomeButtonEnabled(true);
            // The toggle ties the home button to the drawer and raises the opened and closed
            // events that set the title.
            _drawerToggle = new SlidingDrawerActionBarDrawerToggle(this, _drawerLayout, Resource.Drawable.ic_drawer_light,
                Resource.String.drawer_open, Resource.String.drawer_close);
            _drawerToggle.DrawerOpened += (s, e) => ActionBar.Title = "Menu";
            _drawerToggle.DrawerClosed += (s, e) => ActionBar.Title = _title;
            _drawerLayout.SetDrawerListener(_drawerToggle);

            // After registration, the presenter routes HomeViewModel requests to this activity's
            // Show.
            Mvx.Resolve<ICustomPresenter>().Register(typeof(HomeViewModel), this);
            // Only a fresh start shows home explicitly. After recreation, the fragment manager
            // restores the content fragment from saved state.
            if (bundle == null)
            {
                Show(new MvxViewModelRequest(typeof(HomeViewModel)));
            }
        }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            // Sync runs after the activity has restored its state, so the drawer indicator matches
            // whether the drawer is open.
            _drawerToggle.SyncState();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toggle gets the first chance at the item, for the home button; other items go to
            // the base class.
            if (_drawerToggle.OnOptionsItemSelected(item))
            {
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Shows a HomeViewModel request as the content inside the drawer, and marks its menu entry.
        /// </summary>
        public bool Show(MvxViewModelRequest request)
        {
            if (request.ViewModelType != typeof(HomeViewModel))
            {
                // Returning false tells the caller that this activity did not handle the request.
                return false;
            }

            var homeFragment = new HomeFragment
            {
                ViewModel = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request),
            };
            // The binding context is built from the fragment's data context, which was set through
            // ViewModel just above.
            homeFragment.BindingContext = new MvxAndroidBindingContext(this, new MvxSimpleLayoutInflater(LayoutInflater), homeFragment.DataContext);
            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.content_frame, homeFragment)
                .Commit();

            // The section is recorded before marking so later drawer taps can restore the mark to
            // it.
            _shownSection = ViewModel.GetSectionForViewModelType(request);
            MarkSection(_shownSection);
            return true;
        }

        private void MarkSection(AppContainerViewModel.Section section)
        {
            var index = ViewModel.MenuItemList.FindIndex(m => m.Section == section);
            // A section with no menu entry leaves the check and the title as they were.
            if (index < 0)
            {
                return;
            }
            _drawerList.SetItemChecked(index, true);
            _title = ViewModel.MenuItemList[index].Title;
            ActionBar.Title = _title;
        }
    }
}

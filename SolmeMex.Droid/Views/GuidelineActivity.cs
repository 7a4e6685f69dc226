/*
 * Shows the activity's view model through a GuidelineFragment placed in the fragment container,
 * under a custom action bar header. The fragment receives the activity's ViewModel at creation and
 * again on every new intent, so it displays the activity's current view model.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;

namespace SolmeMex.Droid.Views
{
    /// <summary>
    /// Hosts GuidelineFragment for a GuidelineViewModel. SingleTop: a summary requested while one is
    /// shown replaces it, as the new view model handed to the same fragment.
    /// </summary>
    [Activity(Label = "", LaunchMode = LaunchMode.SingleTop, ParentActivity = typeof(AppContainerActivity),
        ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme")]
    public class GuidelineActivity : MvxFragmentActivity
    {
        private GuidelineFragment _guidelineFragment;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.dialog_host_fragment);

            // The mask limits the change to the custom-view flag, leaving the other display
            // options as they were.
            ActionBar.SetDisplayOptions(ActionBarDisplayOptions.ShowCustom, ActionBarDisplayOptions.ShowCustom);
            ActionBar.SetCustomView(Resource.Layout.tool_type_header);

            _guidelineFragment = new GuidelineFragment
            {
                ViewModel = ViewModel,
            };
            // Bound to the fragment's data context after ViewModel was set above.
            _guidelineFragment.BindingContext = new MvxAndroidBindingContext(this, new MvxSimpleLayoutInflater(LayoutInflater), _guidelineFragment.DataContext);

            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.fragment_container, _guidelineFragment)
                .Commit();
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // base.OnNewIntent runs first. The ViewModel read afterwards is handed to the existing
            // fragment rather than to a new one.
            _guidelineFragment.ViewModel = ViewModel;
        }
    }
}

/*
 * Hosts GuidelineToolTypeFragment inside the fragment_container of dialog_host_fragment. It hands
 * the fragment the activity's view model and a binding context so the fragment's dialog elements
 * can bind to commands. Because the activity is SingleTop, a repeated launch reaches OnNewIntent,
 * which passes the activity's ViewModel to the existing fragment again.
 */
using Android.Support.V4.App;
using Android.App;
using Cirrious.MvvmCross.Droid.Fragging;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Android.Content.PM;
using Android.OS;

namespace SolmeMex.Droid.Views
{
	[Activity(Label = "", LaunchMode=LaunchMode.SingleTop, ParentActivity = typeof(AppContainerActivity),
			ScreenOrientation=ScreenOrientation.Portrait,
		    Theme="@style/AppTheme")]
    public class GuidelineToolTypeActivity : MvxFragmentActivity
    {
        private GuidelineToolTypeFragment _guidelineToolTypeFragment;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.dialog_host_fragment);

			ActionBar.SetDisplayOptions(Android.App.ActionBarDisplayOptions.ShowCustom, Android.App.ActionBarDisplayOptions.ShowCustom);
			ActionBar.SetCustomView(Resource.Layout.tool_type_header);

			_guidelineToolTypeFragment = new GuidelineToolTypeFragment
            {
                ViewModel = ViewModel,
            };
            // The context is built from the fragment's DataContext, so ViewModel must be assigned
            // to the fragment before this line runs.
            _guidelineToolTypeFragment.BindingContext = new MvxAndroidBindingContext(this, new Cirrious.MvvmCross.Droid.Fragging.Fragments.MvxSimpleLayoutInflater(this.LayoutInflater), _guidelineToolTypeFragment.DataContext);

            // Replace, not Add, so any fragment already in the container is swapped out rather
            // than stacked under the new one.
            SupportFragmentManager.BeginTransaction()
                            .Replace(Resource.Id.fragment_container, _guidelineToolTypeFragment)
                            .Commit();
             
        }
        protected override void OnNewIntent(Android.Content.Intent intent)
        {
            base.OnNewIntent(intent);
            _guidelineToolTypeFragment.ViewModel = this.ViewModel;
        }
    }
}

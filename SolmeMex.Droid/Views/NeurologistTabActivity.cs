/*
 * Shows a custom action-bar title and puts a NeurologistTabFragment into fragment_container, with
 * the fragment sharing this activity's view model.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;

namespace SolmeMex.Droid.Views
{
    /// <summary>
    /// Hosts NeurologistTabFragment, the map, list and search tabs, for a NeurologistTabViewModel.
    /// </summary>
    [Activity(Label = "", ParentActivity = typeof(AppContainerActivity),
        ScreenOrientation = ScreenOrientation.Portrait, Theme = "@style/AppTheme")]
    public class NeurologistTabActivity : MvxFragmentActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.dialog_host_fragment);

            // The mask limits the change to ShowCustom, so the other display options stay as they
            // were.
            ActionBar.SetDisplayOptions(ActionBarDisplayOptions.ShowCustom, ActionBarDisplayOptions.ShowCustom);
            ActionBar.SetCustomView(Resource.Layout.ActionBarTitle);

            var tabFragment = new NeurologistTabFragment
            {
                ViewModel = ViewModel,
            };
            // The fragment's binding context is made on this activity and its layout inflater and
            // is bound to the fragment's DataContext, so the fragment's binding inflation works
            // once it is attached.
            tabFragment.BindingContext = new MvxAndroidBindingContext(this, new MvxSimpleLayoutInflater(LayoutInflater), tabFragment.DataContext);

            SupportFragmentManager.BeginTransaction()
                .Replace(Resource.Id.fragment_container, tabFragment)
                .Commit();
        }
    }
}

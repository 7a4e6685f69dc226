/*
 * Shows a guideline page by loading the view model's Url into a WebView that fills the whole
 * screen. JavaScript is enabled, and the action bar shows the custom tool_type_header view.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using SolmeMex.Core.ViewModels;
using Cirrious.MvvmCross.Droid.Fragging;

namespace SolmeMex.Droid.Views
{
	[Activity(Label = "", LaunchMode=LaunchMode.SingleTop, ParentActivity = typeof(GuidelineActivity),
			ScreenOrientation=ScreenOrientation.Portrait,
            Theme = "@style/AppTheme")]
    public class GuidelineDetailActivity : MvxFragmentActivity
    {
        public new GuidelineDetailViewModel ViewModel
        {
            get { return (GuidelineDetailViewModel)base.ViewModel; }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

			// The second argument is a mask, so only the ShowCustom flag is switched on and the
			// other display flags stay as they are.
			ActionBar.SetDisplayOptions(Android.App.ActionBarDisplayOptions.ShowCustom, Android.App.ActionBarDisplayOptions.ShowCustom);
			ActionBar.SetCustomView(Resource.Layout.tool_type_header);


			
			var webview = new Android.Webkit.WebView(this);
			SetContentView(webview);

			webview.Settings.JavaScriptEnabled = true;
                      
			webview.LoadUrl(ViewModel.Url);
			

		}
	}
}

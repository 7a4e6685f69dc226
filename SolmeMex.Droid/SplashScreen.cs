using Android.App;
using Android.Content.PM;
using Cirrious.MvvmCross.Droid.Views;

namespace SolmeMex.Droid
{
    /// <summary>
    /// The launcher: shows the splash layout while MvvmCross starts, then the app's first view
    /// model. NoHistory keeps it off the back stack.
    /// </summary>
    [Activity(Label = "SolmeMex", MainLauncher = true, NoHistory = true, Icon = "@drawable/logo",
        Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SplashScreen : MvxSplashScreenActivity
    {
        public SplashScreen()
            : base(Resource.Layout.splash_screen)
        {
        }
    }
}

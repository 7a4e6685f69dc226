using Android.Content;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Droid.Platform;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using SolmeMex.Core;
using SolmeMex.Core.ViewModels;

namespace SolmeMex.Droid
{
    /// <summary>
    /// MvvmCross start for Android: the core App, DebugTrace as the trace, AndroidAppSettings as
    /// IAppSettings, and the presenter, also registered as ICustomPresenter. The base runs the
    /// plugin bootstraps of Bootstrap/PluginBootstrap.cs.
    /// </summary>
    public class Setup : MvxAndroidSetup
    {
        public Setup(Context applicationContext)
            : base(applicationContext)
        {
        }

        protected override MvxApplication CreateApp()
        {
            return new App();
        }

        protected override IMvxTrace CreateDebugTrace()
        {
            return new DebugTrace();
        }

        /// <summary>
        /// Registered before the app is created, since App.Initialize resolves IAppSettings.
        /// </summary>
        protected override void InitializeFirstChance()
        {
            Mvx.RegisterSingleton<IAppSettings>(new AndroidAppSettings());
            base.InitializeFirstChance();
        }

        protected override IMvxAndroidViewPresenter CreateViewPresenter()
        {
            var presenter = new CustomPresenter();
            Mvx.RegisterSingleton<ICustomPresenter>(presenter);
            return presenter;
        }
    }
}

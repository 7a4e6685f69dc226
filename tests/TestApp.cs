/*
 * Boots the core as the app does and implements the platform services itself, recording what would
 * reach the phone. The constructor resets the IoC container, points the database at a new temp
 * folder, clears tracked analytics and registers this instance for navigation, browser, calls,
 * alerts and location. Only then does it load the plugins and run App.Initialize, so the app
 * resolves these instances. Load turns a request into a view model, Gps feeds a fix to the
 * watcher's callback, and WaitFor polls for asynchronous results. The container and analytics list
 * are static, so the assembly attribute runs tests one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Chance.MvvmCross.Plugins.UserInteraction;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using Cirrious.MvvmCross.Plugins.Location;
using Cirrious.MvvmCross.Plugins.PhoneCall;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;
using SolmeMex.Core;
using SolmeMex.Core.ViewModels;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SolmeMex.Tests
{
    /// <summary>
    /// Starts the core as the app does (plugins, App.Initialize) on a fresh container and a
    /// temporary database, with recording stand-ins for what the phone does.
    /// </summary>
    public class TestApp : IMvxViewDispatcher, IMvxWebBrowserTask, IMvxPhoneCallTask, IUserInteraction, IMvxLocationWatcher
    {
        /// <summary>
        /// Requests and hints share one list, so tests can check which kind came first.
        /// </summary>
        public readonly List<object> Navigation = new List<object>();
        /// <summary>
        /// Each entry starts with "web", "call" or "alert" and then the arguments.
        /// </summary>
        public readonly List<string> Phone = new List<string>();
        Action<MvxGeoLocation> _onLocation;
        MvxGeoLocation _fix;

        public TestApp(double[] position = null)
        {
            MvxSimpleIoCContainer.Initialize();
            MvxSQLiteConnectionFactory.DataFolder = Path.Combine(Path.GetTempPath(), "solmemex-tests", Guid.NewGuid().ToString("N"));
            Xamarin.Insights.TrackedEvents.Clear();
            Mvx.RegisterSingleton<IMvxViewDispatcher>(this);
            Mvx.RegisterSingleton<IMvxWebBrowserTask>(this);
            Mvx.RegisterSingleton<IMvxPhoneCallTask>(this);
            Mvx.RegisterSingleton<IUserInteraction>(this);
            Mvx.RegisterSingleton<IMvxLocationWatcher>(this);
            Mvx.RegisterSingleton<IAppSettings>(new SolmeMex.Droid.AndroidAppSettings());
            new Cirrious.MvvmCross.Plugins.Messenger.PluginLoader().EnsureLoaded();
            new Cirrious.MvvmCross.Plugins.Json.PluginLoader().EnsureLoaded();
            new Cirrious.MvvmCross.Plugins.ResourceLoader.PluginLoader().EnsureLoaded();
            new Cirrious.MvvmCross.Community.Plugins.Sqlite.PluginLoader().EnsureLoaded();
            new App().Initialize();
            if (position != null)
                Gps(position[0], position[1]);
        }

        /// <summary>
        /// FindLast skips hints and returns null when no request has been recorded, so
        /// Load&lt;T&gt;() then fails.
        /// </summary>
        public MvxViewModelRequest LastRequest { get { return Navigation.FindLast(n => n is MvxViewModelRequest) as MvxViewModelRequest; } }

        public List<string> Events { get { return Xamarin.Insights.TrackedEvents.ConvertAll(e => e.Key); } }

        /// <summary>Loads the view model of the last request, as the view for it would.</summary>
        public T Load<T>() where T : IMvxViewModel
        {
            Assert.Equal(typeof(T), LastRequest.ViewModelType);
            return (T)new MvxViewModelLoader().LoadViewModel(LastRequest);
        }

        public T Load<T>(object parameters) where T : IMvxViewModel
        {
            return (T)new MvxViewModelLoader().LoadViewModel(new MvxViewModelRequest(typeof(T), MvxViewModelRequest.ToParameterValues(parameters)));
        }

        public void Gps(double latitude, double longitude)
        {
            _fix = new MvxGeoLocation { Coordinates = new MvxCoordinates { Latitude = latitude, Longitude = longitude } };
            _onLocation?.Invoke(_fix);
        }

        public static void WaitFor(Func<bool> condition)
        {
            // The loop fails the test after ten seconds rather than hanging, and rechecks every
            // ten milliseconds.
            var until = DateTime.UtcNow.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.UtcNow < until, "timed out");
                Thread.Sleep(10);
            }
        }

        public bool ShowViewModel(MvxViewModelRequest request) { Navigation.Add(request); return true; }
        public bool ChangePresentation(MvxPresentationHint hint) { Navigation.Add(hint); return true; }
        public void ShowWebPage(string url) { Phone.Add("web " + url); }
        public void MakePhoneCall(string name, string number) { Phone.Add("call " + name + " " + number); }
        public void Alert(string message, Action done = null, string title = "", string okButton = "OK") { Phone.Add("alert " + message); }
        public bool Started { get; private set; }
        /// <summary>
        /// The callback is kept for later fixes, and a fix set before watching is replayed at once,
        /// so Gps works either before or after Start.
        /// </summary>
        public void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error) { _onLocation = success; Started = true; if (_fix != null) success(_fix); }
        public void Stop() { Started = false; }
    }
}

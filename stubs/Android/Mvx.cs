// Stand-in for MvvmCross 3's Android layer as the app calls it: activities and fragments that own a
// binding context and a view model (loaded from the request an intent carries), binding inflation,
// the setup, the splash activity, the view presenter and the view dispatcher.
// Written from the app's calls; not the library's code.
using System;
using System.Linq;
using System.Reflection;
using AndroidStandIn;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Binding.BindingContext;
using Cirrious.MvvmCross.Binding.Droid.BindingContext;
using Cirrious.MvvmCross.Droid.Fragging.Fragments;
using Cirrious.MvvmCross.Droid.Fragging.Fragments.EventSource;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Binding.Droid.BindingContext
{
    public class MvxAndroidBindingContext : MvxBindingContext
    {
        public MvxAndroidBindingContext(Context droidContext, MvxSimpleLayoutInflater layoutInflater, object source) : base(source) { }
    }

    public static class MvxAndroidBindingContextHelpers
    {
        /// <summary>Inflates with the owner's own inflater, so a fragment's fragment tags become its children.</summary>
        public static View BindingInflate(this IMvxBindingContextOwner owner, int resourceId, ViewGroup viewGroup)
        {
            return ((Android.App.Fragment)owner).Inflater.Inflate(resourceId, viewGroup);
        }
    }
}

namespace Cirrious.MvvmCross.Droid.Fragging.Fragments.EventSource
{
    public class MvxEventSourceFragment : Android.Support.V4.App.Fragment
    {
        public override void OnDestroyView()
        {
            MvxFragmentExtensions.ViewDestroyed(this);
            base.OnDestroyView();
        }
    }

    public class MvxEventSourceListFragment : Android.Support.V4.App.ListFragment
    {
        public override void OnDestroyView()
        {
            MvxFragmentExtensions.ViewDestroyed(this);
            base.OnDestroyView();
        }
    }
}

namespace Cirrious.MvvmCross.Droid.Fragging.Fragments
{
    public interface IMvxFragmentView : IMvxBindingContextOwner
    {
        object DataContext { get; set; }
        IMvxViewModel ViewModel { get; set; }
    }

    public class MvxSimpleLayoutInflater
    {
        public MvxSimpleLayoutInflater(LayoutInflater layoutInflater) { }
    }

    /// <summary>With the listeners added, a fragment view's bindings are cleared when its view is destroyed.</summary>
    public static class MvxFragmentExtensions
    {
        public static void AddEventListeners(this Android.App.Fragment fragment) => fragment.BindingListeners = true;

        internal static void ViewDestroyed(Android.App.Fragment fragment)
        {
            if (fragment.BindingListeners && fragment is IMvxFragmentView view)
                view.BindingContext?.ClearAllBindings();
        }
    }

    public class MvxFragment : MvxEventSourceFragment, IMvxFragmentView
    {
        object _dataContext;

        public MvxFragment()
        {
            this.AddEventListeners();
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => _dataContext;
            set
            {
                _dataContext = value;
                if (BindingContext != null)
                    BindingContext.DataContext = value;
            }
        }

        public virtual IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set => DataContext = value;
        }
    }
}

namespace Cirrious.MvvmCross.Droid.Views
{
    /// <summary>An activity's view model is loaded from the request its intent carries (the presenter puts it there).</summary>
    internal static class MvxIntentRequest
    {
        internal const string Extra = "MvxLaunchData";

        internal static void Load(IMvxBindingContextOwner activity, Intent intent)
        {
            if (intent?.Extras[Extra] is MvxViewModelRequest request)
                activity.BindingContext.DataContext = Mvx.Resolve<IMvxViewModelLoader>().LoadViewModel(request);
        }
    }

    /// <summary>The same as MvxFragmentActivity: the stand-in's FragmentActivity adds no behaviour.</summary>
    public class MvxActivity : Fragging.MvxFragmentActivity { }

    /// <summary>Shows its layout, runs the app's setup (the MvxAndroidSetup class in its assembly) once, then starts the app.</summary>
    public abstract class MvxSplashScreenActivity : MvxActivity
    {
        readonly int _resourceId;

        protected MvxSplashScreenActivity(int resourceId)
        {
            _resourceId = resourceId;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(_resourceId);
            if (!Device.Current.SetupDone)
            {
                Device.Current.SetupDone = true;
                var setup = GetType().Assembly.GetTypes().Single(t => typeof(Platform.MvxAndroidSetup).IsAssignableFrom(t) && !t.IsAbstract);
                ((Platform.MvxAndroidSetup)Activator.CreateInstance(setup, ApplicationContext)).Initialize();
            }
            Mvx.Resolve<IMvxAppStart>().Start();
        }
    }

    public interface IMvxAndroidViewPresenter
    {
        void Show(MvxViewModelRequest request);
        void ChangePresentation(MvxPresentationHint hint);
    }

    /// <summary>
    /// Starts the activity of a request's view model: the app's activity that declares a ViewModel
    /// property of that type, or else the one named after it (XViewModel: XActivity).
    /// </summary>
    public class MvxAndroidViewPresenter : IMvxAndroidViewPresenter
    {
        public Activity Activity => Device.Current.TopActivity;

        public virtual void Show(MvxViewModelRequest request) => Show(CreateIntentForRequest(request));

        public virtual void ChangePresentation(MvxPresentationHint hint) { }

        protected virtual void Show(Intent intent) => Device.Current.StartActivity(intent);

        protected Intent CreateIntentForRequest(MvxViewModelRequest request)
        {
            var types = Device.Current.App.GetTypes().Where(t => typeof(Activity).IsAssignableFrom(t) && !t.IsAbstract).ToList();
            var name = request.ViewModelType.Name;
            var viewType = types.FirstOrDefault(t => t.GetProperty("ViewModel", BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)?.PropertyType == request.ViewModelType)
                ?? types.FirstOrDefault(t => t.Name == name.Substring(0, name.Length - "ViewModel".Length) + "Activity");
            if (viewType == null)
                throw new InvalidOperationException("No view for " + request.ViewModelType.FullName);
            var intent = new Intent(Activity, viewType);
            intent.Extras[MvxIntentRequest.Extra] = request;
            return intent;
        }
    }

    /// <summary>Runs navigation on the UI thread; work from other threads is posted there.</summary>
    public class MvxAndroidViewDispatcher : IMvxViewDispatcher, IMvxMainThreadDispatcher
    {
        readonly IMvxAndroidViewPresenter _presenter;

        public MvxAndroidViewDispatcher(IMvxAndroidViewPresenter presenter)
        {
            _presenter = presenter;
        }

        public bool RequestMainThreadAction(Action action)
        {
            Device.Current.RunOnUi(action);
            return true;
        }

        public bool ShowViewModel(MvxViewModelRequest request) => RequestMainThreadAction(() => _presenter.Show(request));

        public bool ChangePresentation(MvxPresentationHint hint) => RequestMainThreadAction(() => _presenter.ChangePresentation(hint));
    }
}

namespace Cirrious.MvvmCross.Droid.Fragging
{
    public class MvxFragmentActivity : Android.Support.V4.App.FragmentActivity, IMvxBindingContextOwner
    {
        public IMvxBindingContext BindingContext { get; set; } = new MvxBindingContext();

        public IMvxViewModel ViewModel => BindingContext.DataContext as IMvxViewModel;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            MvxIntentRequest.Load(this, Intent);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            MvxIntentRequest.Load(this, intent);
        }
    }
}

namespace Cirrious.MvvmCross.Droid.Platform
{
    public abstract class MvxAndroidSetup
    {
        protected MvxAndroidSetup(Context applicationContext) { }

        protected abstract MvxApplication CreateApp();

        protected abstract IMvxTrace CreateDebugTrace();

        protected virtual void InitializeFirstChance() { }

        protected abstract IMvxAndroidViewPresenter CreateViewPresenter();

        /// <summary>
        /// A new container; the trace; the phone's part of the plugins; the view model loader; first
        /// chance; each IMvxBootstrapAction of the setup's assembly; presenter and dispatcher; the app
        /// and its Initialize.
        /// </summary>
        public void Initialize()
        {
            MvxSimpleIoCContainer.Initialize();
            Mvx.RegisterSingleton<IMvxTrace>(CreateDebugTrace());
            Device.Current.RegisterPlugins();
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            InitializeFirstChance();
            foreach (var type in GetType().Assembly.GetTypes().Where(t => typeof(IMvxBootstrapAction).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract))
                ((IMvxBootstrapAction)Activator.CreateInstance(type)).Run();
            var dispatcher = new MvxAndroidViewDispatcher(CreateViewPresenter());
            Mvx.RegisterSingleton<IMvxViewDispatcher>(dispatcher);
            Mvx.RegisterSingleton<IMvxMainThreadDispatcher>(dispatcher);
            CreateApp().Initialize();
        }
    }
}

// Stand-in for the MvvmCross 3 plugins this app loads (Messenger, Json, ResourceLoader, File,
// DownloadCache, Location, PhoneCall, WebBrowser) and Chance's UserInteraction plugin. The phone's
// own part of Location, PhoneCall, WebBrowser and UserInteraction comes from the host through
// MvxPlatformPlugins. Written from this app's calls; not the libraries' own code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; private set; }
    }

    /// <summary>Keeps its subscription alive: once the token is collected or disposed, delivery stops.</summary>
    public sealed class MvxSubscriptionToken : IDisposable
    {
        internal MvxSubscriptionToken(Type messageType, Action<object> deliver, Action<MvxSubscriptionToken> unsubscribe)
        {
            MessageType = messageType;
            Deliver = deliver;
            _unsubscribe = unsubscribe;
        }

        readonly Action<MvxSubscriptionToken> _unsubscribe;
        internal Type MessageType { get; private set; }
        internal Action<object> Deliver { get; private set; }

        public void Dispose()
        {
            _unsubscribe(this);
        }
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        readonly List<WeakReference<MvxSubscriptionToken>> _subscriptions = new List<WeakReference<MvxSubscriptionToken>>();

        public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
        {
            return Add(typeof(TMessage), m => MvxMainThread.Run(() => deliveryAction((TMessage)m)));
        }

        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<MvxSubscriptionToken> alive;
            lock (_subscriptions)
            {
                _subscriptions.RemoveAll(w => { MvxSubscriptionToken t; return !w.TryGetTarget(out t); });
                alive = _subscriptions.Select(w => { MvxSubscriptionToken t; w.TryGetTarget(out t); return t; })
                    .Where(t => t != null && t.MessageType.IsAssignableFrom(message.GetType())).ToList();
            }
            foreach (var token in alive)
                token.Deliver(message);
        }

        MvxSubscriptionToken Add(Type messageType, Action<object> deliver)
        {
            var token = new MvxSubscriptionToken(messageType, deliver, Remove);
            lock (_subscriptions)
                _subscriptions.Add(new WeakReference<MvxSubscriptionToken>(token));
            return token;
        }

        void Remove(MvxSubscriptionToken token)
        {
            lock (_subscriptions)
                _subscriptions.RemoveAll(w => { MvxSubscriptionToken t; return !w.TryGetTarget(out t) || t == token; });
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            if (!Mvx.CanResolve<IMvxMessenger>())
                Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Json
{
    public class MvxJsonConverter : IMvxJsonConverter
    {
        public T DeserializeObject<T>(string inputText)
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(inputText);
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            if (!Mvx.CanResolve<IMvxJsonConverter>())
                Mvx.RegisterSingleton<IMvxJsonConverter>(new MvxJsonConverter());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.ResourceLoader
{
    /// <summary>Reads the app's bundled asset files, by path relative to the assets folder.</summary>
    public class MvxResourceLoader : IMvxResourceLoader
    {
        /// <summary>Where the assets lie: the Assets folder beside the program, unless set.</summary>
        public static string AssetsFolder = Path.Combine(AppContext.BaseDirectory, "Assets");

        public string GetTextResource(string resourcePath)
        {
            return System.IO.File.ReadAllText(Path.Combine(AssetsFolder, resourcePath));
        }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            if (!Mvx.CanResolve<IMvxResourceLoader>())
                Mvx.RegisterSingleton<IMvxResourceLoader>(new MvxResourceLoader());
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.File
{
    /// <summary>Nothing in the app calls the file store, so loading it registers nothing.</summary>
    public class PluginLoader : IMvxPluginLoader
    {
        /// <summary>
        /// MvvmCross's File plugin registers IMvxFileStore here, so
        /// Mvx.Resolve&lt;IMvxFileStore&gt; fails under this stub.
        /// </summary>
        public void EnsureLoaded()
        {
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.DownloadCache
{
    /// <summary>Nothing in the app calls the download cache, so loading it registers nothing.</summary>
    public class PluginLoader : IMvxPluginLoader
    {
        /// <summary>
        /// MvvmCross's DownloadCache plugin registers its downloader and cache services here, so
        /// resolving them fails under this stub.
        /// </summary>
        public void EnsureLoaded()
        {
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.Location
{
    public class MvxCoordinates
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    public class MvxGeoLocation
    {
        public MvxCoordinates Coordinates { get; set; }
    }

    /// <summary>
    /// This class carries no settings here; MvvmCross's options carry at least an Accuracy setting
    /// for the watcher.
    /// </summary>
    public class MvxLocationOptions
    {
    }

    /// <summary>
    /// This class is empty here, while MvvmCross's error carries a Code saying why the location
    /// failed.
    /// </summary>
    public class MvxLocationError
    {
    }

    public interface IMvxLocationWatcher
    {
        void Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error);
        void Stop();
        bool Started { get; }
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            MvxPlatformPlugins.EnsureLoaded<PluginLoader, IMvxLocationWatcher>();
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.PhoneCall
{
    public interface IMvxPhoneCallTask
    {
        void MakePhoneCall(string name, string number);
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            MvxPlatformPlugins.EnsureLoaded<PluginLoader, IMvxPhoneCallTask>();
        }
    }
}

namespace Cirrious.MvvmCross.Plugins.WebBrowser
{
    public interface IMvxWebBrowserTask
    {
        void ShowWebPage(string url);
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            MvxPlatformPlugins.EnsureLoaded<PluginLoader, IMvxWebBrowserTask>();
        }
    }
}

namespace Chance.MvvmCross.Plugins.UserInteraction
{
    public interface IUserInteraction
    {
        void Alert(string message, Action done = null, string title = "", string okButton = "OK");
    }

    public class PluginLoader : IMvxPluginLoader
    {
        public void EnsureLoaded()
        {
            MvxPlatformPlugins.EnsureLoaded<PluginLoader, IUserInteraction>();
        }
    }
}

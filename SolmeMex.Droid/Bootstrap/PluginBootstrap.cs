/*
 * Registers MvvmCross plugins for the Android app. Each class is an empty subclass of
 * MvxPluginBootstrapAction for one plugin's PluginLoader. MvvmCross's Android setup runs the
 * bootstrap actions it finds in the app assembly, so each type here makes its plugin load at
 * startup, and removing one leaves that plugin unloaded.
 */
using Cirrious.CrossCore.Plugins;

namespace SolmeMex.Droid.Bootstrap
{
	public class SqlitePluginBootstrap
		: MvxPluginBootstrapAction<Cirrious.MvvmCross.Community.Plugins.Sqlite.PluginLoader>
	{
	}
    public class DownloadCachePluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.DownloadCache.PluginLoader>
    {
    }
    public class FilePluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.File.PluginLoader>
    {
    }
    public class JsonPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Json.PluginLoader>
    {
    }
    public class LocationPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Location.PluginLoader>
    {

    }
    public class MessengerPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.Messenger.PluginLoader>
    {
    }
    public class PhoneCallPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.PhoneCall.PluginLoader>
    {
    }
    public class ResourceLoaderPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.ResourceLoader.PluginLoader>
    {
    }
    /// <summary>
    /// Same pattern as the others, with the base class written fully qualified and the loader taken
    /// from a separate UserInteraction plugin namespace.
    /// </summary>
    public class UserInteractionPluginBootstrap :
        Cirrious.CrossCore.Plugins.MvxPluginBootstrapAction<Chance.MvvmCross.Plugins.UserInteraction.PluginLoader>
    {
    }
    public class WebBrowserPluginBootstrap
        : MvxPluginBootstrapAction<Cirrious.MvvmCross.Plugins.WebBrowser.PluginLoader>
    {
    }
}

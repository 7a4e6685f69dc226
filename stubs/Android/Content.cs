// Stand-in for Android.Content (+ .PM, .Res), Android.OS and Android.Net as the app calls them:
// contexts, intents with extras, bundles, the app's assets and resources read from the files beside
// the program. Written from the app's calls; not the library's code.
using System;
using System.Collections.Generic;
using System.IO;
using AndroidStandIn;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public AssetManager Assets => Device.Current.AssetManager;

        public Resources Resources => Device.Current.Resources;

        public Context ApplicationContext => Device.Current.ApplicationContext;

        public string PackageName => Device.Current.App.GetName().Name;

        public void StartActivity(Intent intent) => Device.Current.StartActivity(intent);
    }

    public class DialogClickEventArgs : EventArgs { }

    [Flags]
    public enum ActivityFlags
    {
        ClearTop = 0x4000000,
        SingleTop = 0x20000000,
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionDial = "android.intent.action.DIAL";

        /// <summary>
        /// packageContext is ignored in this stub, whereas Android's Intent takes the component's
        /// package from it.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        internal Type Component { get; private set; }

        public string Action { get; private set; }

        public Android.Net.Uri Data { get; private set; }

        public ActivityFlags Flags { get; set; }

        public Bundle Extras { get; } = new Bundle();

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            Extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => Extras[name] as string;
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode { SingleTop = 1 }

    public enum ScreenOrientation { Portrait = 1 }
}

namespace Android.Content.Res
{
    /// <summary>Opens the files under Assets/ beside the program.</summary>
    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => File.OpenRead(Device.Current.Res.AssetPath(fileName));
    }

    public class Resources : Java.Lang.Object
    {
        /// <summary>0 when the app has no such resource, as on a phone.</summary>
        public int GetIdentifier(string name, string defType, string defPackage) => Device.Current.Res.Find(defType, name) ?? 0;
    }
}

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        internal object this[string key]
        {
            get => _values.TryGetValue(key, out var value) ? value : null;
            set => _values[key] = value;
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string _text;

        Uri(string text)
        {
            _text = text;
        }

        public static Uri Parse(string uriString) => new Uri(uriString);

        /// <summary>
        /// Text with no colon gives the whole text as the scheme in this stub, unlike Android's
        /// Uri, which gives null when there is no scheme.
        /// </summary>
        public string Scheme => _text.Split(':')[0];

        public override string ToString() => _text;
    }
}

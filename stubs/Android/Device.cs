// Stand-in for the phone itself: the UI thread, the activity back stack, the app's resource files,
// the phone's part of the plugins (GPS, dialer, browser, alert) and the screen, read as text and
// worked by commands (tap, type, pick, back, menu, gps, quit). Not part of the Android API.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Gms.Maps;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;
using Chance.MvvmCross.Plugins.UserInteraction;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.Plugins.Location;
using Cirrious.MvvmCross.Plugins.PhoneCall;
using Cirrious.MvvmCross.Plugins.ResourceLoader;
using Cirrious.MvvmCross.Plugins.WebBrowser;

namespace AndroidStandIn
{
    /// <summary>A command the screen cannot carry out (nothing to tap, no such field).</summary>
    public class DeviceException : Exception
    {
        public DeviceException(string message) : base(message) { }
    }

    /// <summary>
    /// The phone running one app: Start launches its MainLauncher activity; each command runs on the
    /// UI thread, which is then run until idle, so the screen is complete when it returns.
    /// </summary>
    public class Device : IMvxLocationWatcher, IMvxPhoneCallTask, IMvxWebBrowserTask, IUserInteraction
    {
        readonly UiLoop _loop = new UiLoop();
        readonly List<Activity> _stack = new List<Activity>();
        internal readonly List<Dialog> Dialogs = new List<Dialog>();
        internal readonly Assembly App;
        internal readonly ResourceTable Res;
        internal readonly Context ApplicationContext = new Application();
        internal readonly AssetManager AssetManager = new AssetManager();
        internal readonly Resources Resources = new Resources();
        internal bool SetupDone;
        Action<MvxGeoLocation> _onLocation;
        MvxGeoLocation _location;

        Device(Assembly app)
        {
            App = app;
            Res = new ResourceTable(app, Path.GetDirectoryName(app.Location));
        }

        public static Device Current { get; private set; }

        /// <summary>What the app handed to other apps: "browser: URL", "call: tel:N", "map: geo:...", "alert: TEXT".</summary>
        public List<string> HandedOut { get; } = new List<string>();

        public bool Closed { get; private set; }

        public Activity TopActivity => _stack.LastOrDefault();

        /// <summary>The back stack, bottom first.</summary>
        public IReadOnlyList<Activity> Activities => _stack;

        /// <summary>Resources/ and Assets/ are read from the app assembly's folder.</summary>
        public static Device Start(Assembly app)
        {
            var device = Current = new Device(app);
            MvxResourceLoader.AssetsFolder = device.Res.AssetPath("");
            var main = app.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            device.Run(() => device.StartActivity(new Intent(device.ApplicationContext, main)));
            return device;
        }

        /// <summary>Starts the app, then runs one command a line until quit or the end of input, printing the screen after each.</summary>
        public static void Run(Assembly app, TextReader input, TextWriter output)
        {
            var device = Start(app);
            output.Write(device.Output(0));
            string line;
            while (!device.Closed && (line = input.ReadLine()) != null)
            {
                if (line.Trim().Length == 0)
                    continue;
                output.WriteLine("> " + line.Trim());
                var mark = device.HandedOut.Count;
                try
                {
                    device.Do(line);
                }
                catch (Exception e)
                {
                    output.WriteLine("error: " + e.Message);
                }
                if (!device.Closed)
                    output.Write(device.Output(mark));
            }
        }

        /// <summary>Runs one command line; returns what it handed out ("-> ..." lines) and the screen.</summary>
        public string Execute(string line)
        {
            var mark = HandedOut.Count;
            Do(line);
            return Closed ? "" : Output(mark);
        }

        void Do(string line)
        {
            var words = line.Trim().Split(new[] { ' ' }, 2);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            var args = rest.Split(new[] { ' ' }, 2);
            var second = args.Length > 1 ? args[1] : "";
            switch (words[0])
            {
                case "tap": Tap(rest); break;
                case "type": Type(args[0], second); break;
                case "pick": Pick(args[0], second); break;
                case "back": Back(); break;
                case "menu": Menu(); break;
                case "gps": Gps(double.Parse(args[0], CultureInfo.InvariantCulture), double.Parse(second, CultureInfo.InvariantCulture)); break;
                case "quit": Quit(); break;
                default: throw new DeviceException("unknown command: " + words[0]);
            }
        }

        string Output(int mark) => string.Concat(HandedOut.Skip(mark).Select(h => "-> " + h + "\n")) + Screen();

        /// <summary>Taps what shows the text or has the id name (a view, list row, menu entry, dialog button, pin, "home"); whole text first, then part.</summary>
        public void Tap(string what) => Run(() =>
        {
            var targets = Draw().Targets.OrderByDescending(t => t.Layer).ToList();
            var target = targets.FirstOrDefault(t => t.Names.Any(n => string.Equals(n, what, StringComparison.OrdinalIgnoreCase)))
                ?? targets.FirstOrDefault(t => t.Names.Any(n => n?.IndexOf(what, StringComparison.OrdinalIgnoreCase) >= 0));
            if (target == null)
                throw new DeviceException("nothing to tap: " + what);
            target.Act();
        });

        public void Type(string id, string text) => Run(() => Shown<EditText>(id).Text = text);

        public void Pick(string id, string text) => Run(() =>
        {
            var spinner = Shown<Spinner>(id);
            var items = Enumerable.Range(0, spinner.Adapter.Count).Select(spinner.ItemText).ToList();
            var position = items.FindIndex(i => string.Equals(i, text, StringComparison.OrdinalIgnoreCase));
            if (position < 0)
                position = items.FindIndex(i => i.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
            if (position < 0)
                throw new DeviceException("no " + text + " in " + id);
            spinner.SetSelection(position);
        });

        /// <summary>Closes a dialog, else the open drawer, else presses back on the top activity.</summary>
        public void Back() => Run(() =>
        {
            var drawer = Draw().Views.OfType<DrawerLayout>().FirstOrDefault(d => d.IsOpen);
            // A dialog is taken off the list here without Dismiss or any cancel handler being
            // called, unlike Android, where back cancels and dismisses the top dialog.
            if (Dialogs.Count > 0)
                Dialogs.RemoveAt(Dialogs.Count - 1);
            else if (drawer != null)
                drawer.Toggle();
            else
                TopActivity?.OnBackPressed();
        });

        /// <summary>Opens or closes the side drawer of the screen.</summary>
        public void Menu() => Run(() =>
        {
            var drawer = Draw().Views.OfType<DrawerLayout>().FirstOrDefault();
            if (drawer == null)
                throw new DeviceException("no side menu on this screen");
            drawer.Toggle();
        });

        /// <summary>The phone's position from now on; a started location watcher hears of it.</summary>
        public void Gps(double latitude, double longitude) => Run(() =>
        {
            _location = new MvxGeoLocation { Coordinates = new MvxCoordinates { Latitude = latitude, Longitude = longitude } };
            _onLocation?.Invoke(_location);
        });

        public void Quit()
        {
            Closed = true;
            _loop.Stop();
        }

        public string Screen()
        {
            string text = null;
            Run(() => text = TopActivity == null ? "(the app is closed)\n" : string.Concat(Draw().Lines.Select(l => l + "\n")));
            return text;
        }

        void Run(Action action)
        {
            if (Closed)
                throw new DeviceException("the device is off");
            Post(action);
            _loop.WaitIdle();
        }

        internal void Post(Action action) => _loop.Post(_ => action(), null);

        internal void RunOnUi(Action action)
        {
            if (_loop.OnUiThread)
                action();
            else
                Post(action);
        }

        T Shown<T>(string id) where T : View
        {
            return Draw().Views.OfType<T>().FirstOrDefault(v => string.Equals(Res.IdName(v.Id), id, StringComparison.OrdinalIgnoreCase))
                ?? throw new DeviceException("no " + typeof(T).Name + " " + id + " on this screen");
        }

        Screen Draw()
        {
            var top = TopActivity;
            var screen = new Screen();
            if (top == null)
                return screen;
            screen.Line("== " + top.GetType().Name + " ==");
            var bar = top.ActionBar;
            var home = (bar.DisplayOptions & ActionBarDisplayOptions.HomeAsUp) != 0 || bar.HomeButtonEnabled;
            var title = (bar.DisplayOptions & ActionBarDisplayOptions.ShowCustom) != 0 && bar.CustomView != null ? AndroidStandIn.Screen.TextOf(bar.CustomView) : bar.Title;
            if (bar.IsShowing && (home || !string.IsNullOrEmpty(title)))
                screen.Line("bar: " + (home ? "(home) " : "") + title);
            if (bar.IsShowing && home)
                screen.Tap(() => top.OnOptionsItemSelected(new MenuItem()), "home");
            screen.Add(top.Content);
            foreach (var dialog in Dialogs.OfType<AlertDialog>().ToList())
            {
                screen.Section(("dialog: " + dialog.TitleText).Trim(), 2, () =>
                {
                    if (dialog.ButtonText == null)
                        return;
                    screen.Line(dialog.MessageText);
                    screen.Line("[" + dialog.ButtonText + "]");
                    screen.Tap(() =>
                    {
                        dialog.Dismiss();
                        dialog.ButtonClick?.Invoke(dialog, new DialogClickEventArgs());
                    }, dialog.ButtonText);
                });
            }
            return screen;
        }

        /// <summary>An intent for an app's activity starts it on the next turn; any other is handed out.</summary>
        internal void StartActivity(Intent intent)
        {
            if (intent.Component != null)
            {
                Post(() => Launch(intent));
                return;
            }
            var scheme = intent.Data?.Scheme;
            // Intents for other apps are only recorded as text in HandedOut, whereas Android would
            // start a matching activity of another app.
            HandedOut.Add((scheme == "http" || scheme == "https" ? "browser: " : scheme == "geo" ? "map: " : scheme == "tel" ? "call: " : intent.Action + ": ") + intent.Data);
        }

        /// <summary>ClearTop finishes the activities above one of the type; SingleTop hands the intent to it (OnNewIntent).</summary>
        void Launch(Intent intent)
        {
            var type = intent.Component;
            var singleTop = type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode == LaunchMode.SingleTop || (intent.Flags & ActivityFlags.SingleTop) != 0;
            var existing = (intent.Flags & ActivityFlags.ClearTop) != 0 ? _stack.FindLastIndex(a => a.GetType() == type) : -1;
            if (existing >= 0)
            {
                TopActivity.MoveTo(Math.Min(TopActivity.Level, 2));
                foreach (var above in _stack.Skip(existing + 1).Reverse().ToList())
                    Destroy(above);
            }
            var previous = TopActivity;
            if (previous != null && previous.GetType() == type && singleTop)
            {
                previous.MoveTo(2);
                previous.NewIntent(intent);
                previous.MoveTo(3);
                return;
            }
            if (existing >= 0)
            {
                Destroy(previous);
                previous = TopActivity;
            }
            previous?.MoveTo(Math.Min(previous.Level, 2));
            var created = (Activity)Activator.CreateInstance(type);
            created.Intent = intent;
            _stack.Add(created);
            created.MoveTo(3);
            if (previous == null || !_stack.Contains(previous))
                return;
            previous.MoveTo(1);
            if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                Destroy(previous);
        }

        void Destroy(Activity activity)
        {
            activity.MoveTo(0);
            _stack.Remove(activity);
        }

        /// <summary>A finished activity leaves; the one below comes back.</summary>
        internal void Remove(Activity activity)
        {
            if (!_stack.Contains(activity))
                return;
            activity.MoveTo(Math.Min(activity.Level, 2));
            var wasTop = activity == TopActivity;
            _stack.Remove(activity);
            if (wasTop)
                TopActivity?.MoveTo(3);
            activity.MoveTo(0);
        }

        internal void RegisterPlugins()
        {
            MvxPlatformPlugins.Register<Cirrious.MvvmCross.Plugins.Location.PluginLoader>(() => Mvx.RegisterSingleton<IMvxLocationWatcher>(this));
            MvxPlatformPlugins.Register<Cirrious.MvvmCross.Plugins.PhoneCall.PluginLoader>(() => Mvx.RegisterSingleton<IMvxPhoneCallTask>(this));
            MvxPlatformPlugins.Register<Cirrious.MvvmCross.Plugins.WebBrowser.PluginLoader>(() => Mvx.RegisterSingleton<IMvxWebBrowserTask>(this));
            MvxPlatformPlugins.Register<Chance.MvvmCross.Plugins.UserInteraction.PluginLoader>(() => Mvx.RegisterSingleton<IUserInteraction>(this));
        }

        /// <summary>The GPS: no position until the device gets one; a started watcher hears of each.</summary>
        bool IMvxLocationWatcher.Started => _onLocation != null;

        /// <summary>
        /// The options and the error callback are ignored, and positions come only from the gps
        /// command. The MvvmCross Android watcher instead reads positions from the phone's location
        /// providers.
        /// </summary>
        void IMvxLocationWatcher.Start(MvxLocationOptions options, Action<MvxGeoLocation> success, Action<MvxLocationError> error)
        {
            _onLocation = success;
            if (_location != null)
                Post(() => success(_location));
        }

        void IMvxLocationWatcher.Stop() => _onLocation = null;

        void IMvxPhoneCallTask.MakePhoneCall(string name, string number) => StartActivity(new Intent(Intent.ActionDial, Android.Net.Uri.Parse("tel:" + number)));

        void IMvxWebBrowserTask.ShowWebPage(string url) => StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse(url)));

        void IUserInteraction.Alert(string message, Action done, string title, string okButton) => RunOnUi(() =>
        {
            // Besides showing the dialog, this stub also records the message in HandedOut, which
            // the plugin's Android version does not do.
            HandedOut.Add("alert: " + message);
            new AlertDialog.Builder(TopActivity).SetTitle(title).SetMessage(message).SetPositiveButton(okButton, (s, e) => done?.Invoke()).Show();
        });

        sealed class MenuItem : Java.Lang.Object, IMenuItem
        {
            public int ItemId => Android.Resource.Id.Home;
        }
    }

    /// <summary>
    /// The UI thread: runs posted work in order. Idle means nothing posted, nothing running and no
    /// async void method still awaiting, for a short quiet period.
    /// </summary>
    sealed class UiLoop : SynchronizationContext
    {
        readonly Queue<Action> _queue = new Queue<Action>();
        readonly Thread _thread;
        int _operations;
        bool _busy, _stopped;
        Exception _error;

        public UiLoop()
        {
            _thread = new Thread(Loop) { IsBackground = true, Name = "UI" };
            _thread.Start();
        }

        public bool OnUiThread => Thread.CurrentThread == _thread;

        bool Idle => _queue.Count == 0 && !_busy && _operations == 0;

        void Loop()
        {
            SetSynchronizationContext(this);
            while (true)
            {
                Action action;
                lock (_queue)
                {
                    while (_queue.Count == 0 && !_stopped)
                        Monitor.Wait(_queue);
                    if (_stopped)
                        return;
                    action = _queue.Dequeue();
                    _busy = true;
                }
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    lock (_queue)
                        _error = _error ?? e;
                }
                Signal(() => _busy = false);
            }
        }

        void Signal(Action change)
        {
            lock (_queue)
            {
                change();
                Monitor.PulseAll(_queue);
            }
        }

        /// <summary>
        /// Send is not overridden, so the base class runs it at once on the caller's thread, unlike
        /// Android's UI context, which runs it on the UI thread.
        /// </summary>
        public override void Post(SendOrPostCallback d, object state) => Signal(() => _queue.Enqueue(() => d(state)));

        public override void OperationStarted() => Signal(() => _operations++);

        public override void OperationCompleted() => Signal(() => _operations--);

        public void Stop() => Signal(() => _stopped = true);

        /// <summary>Waits until idle, then throws what the UI thread threw meanwhile.</summary>
        public void WaitIdle()
        {
            var deadline = DateTime.UtcNow.AddSeconds(120);
            lock (_queue)
            {
                while (!(Idle && !Monitor.Wait(_queue, 20) && Idle))
                {
                    if (!Idle)
                        Monitor.Wait(_queue, 500);
                    if (DateTime.UtcNow > deadline)
                        throw new TimeoutException("the app did not settle");
                }
                var error = _error;
                _error = null;
                if (error != null)
                    ExceptionDispatchInfo.Capture(error).Throw();
            }
        }
    }

    /// <summary>
    /// The screen as text lines, and what can be tapped on it by text or id name (dialogs over the
    /// open drawer over the rest). Each row of a list is drawn on one line.
    /// </summary>
    sealed class Screen
    {
        internal sealed class Target
        {
            internal string[] Names;
            internal int Layer;
            internal Action Act;
        }

        internal readonly List<string> Lines = new List<string>();
        internal readonly List<Target> Targets = new List<Target>();
        internal readonly List<View> Views = new List<View>();
        string _indent = "";
        int _layer;
        List<string> _parts;

        internal static string TextOf(View view)
        {
            var screen = new Screen { _parts = new List<string>() };
            screen.Add(view);
            return string.Join(" | ", screen._parts);
        }

        internal void Add(View view)
        {
            if (view == null || view.Visibility != ViewStates.Visible)
                return;
            Views.Add(view);
            var map = (view as MapView)?.Map;
            if (map == null)
            {
                view.Render(this);
                return;
            }
            Line("map: " + (map.CameraBounds == null ? "no camera" : "camera " + map.CameraBounds + " padding " + map.CameraPadding));
            foreach (var pin in map.Markers.Where(m => m.Visible).ToList())
            {
                Line("  pin: " + pin.Title + " (" + pin.Position + ")");
                Tap(() => map.ClickInfoWindow(pin), pin.Title, pin.Snippet);
            }
        }

        internal void Line(string text)
        {
            if (_parts != null)
                _parts.Add(text);
            else
                Lines.Add(_indent + text);
        }

        internal void Tap(Action act, params string[] names) => Targets.Add(new Target { Names = names, Layer = _layer, Act = act });

        internal void Show(View view, string shown, Action tap = null, string label = null)
        {
            var name = Device.Current.Res.IdName(view.Id);
            Line(_parts == null && name != null ? name + ": " + shown : shown);
            if (tap != null)
                Tap(tap, label ?? shown, name);
        }

        internal void Row(View row, Action tap, string mark)
        {
            var outer = _parts;
            _parts = new List<string>();
            Add(row);
            var parts = _parts;
            _parts = outer;
            Line(mark + string.Join(" | ", parts));
            Tap(tap, parts.Append(string.Join(" | ", parts)).ToArray());
        }

        internal void Section(string title, int layer, Action body)
        {
            Line(title);
            var indent = _indent;
            var layerBefore = _layer;
            _indent += "  ";
            _layer = layer;
            body();
            _indent = indent;
            _layer = layerBefore;
        }
    }

    /// <summary>The app's resources: constants of its Resource class, and the files under Resources/ and Assets/.</summary>
    sealed class ResourceTable
    {
        readonly string _base;
        readonly Type _resource;
        readonly Assembly _app;
        readonly Dictionary<int, XDocument> _layouts = new Dictionary<int, XDocument>();

        internal ResourceTable(Assembly app, string baseDirectory)
        {
            _app = app;
            _base = baseDirectory;
            _resource = app.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
        }

        static IEnumerable<FieldInfo> Fields(Type resource, string kind)
        {
            var nested = resource.GetNestedTypes().FirstOrDefault(n => string.Equals(n.Name, kind, StringComparison.OrdinalIgnoreCase));
            return nested == null ? Enumerable.Empty<FieldInfo>() : nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.IsLiteral);
        }

        static string NameIn(Type resource, string kind, int value) => Fields(resource, kind).FirstOrDefault(f => (int)f.GetRawConstantValue() == value)?.Name;

        internal int? Find(string kind, string name) => (int?)Fields(_resource, kind).FirstOrDefault(f => f.Name == name)?.GetRawConstantValue();

        internal int Value(string kind, string name) => Find(kind, name) ?? throw new InvalidOperationException("The app has no resource " + kind + "/" + name);

        internal string Name(string kind, int value) => NameIn(_resource, kind, value) ?? throw new InvalidOperationException("The app has no " + kind + " resource " + value);

        internal string IdName(int id) => NameIn(_resource, "Id", id);

        /// <summary>"@+id/name", "@id/name" or "@android:id/name".</summary>
        internal int IdOf(string reference)
        {
            var name = reference.Substring(reference.IndexOf('/') + 1);
            if (!reference.StartsWith("@android:"))
                return Value("id", name);
            return (int)(Fields(typeof(Android.Resource), "Id").FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))?.GetRawConstantValue()
                ?? throw new InvalidOperationException("No framework id " + name));
        }

        internal XDocument Layout(int id)
        {
            if (!_layouts.TryGetValue(id, out var layout))
            {
                // Layouts are parsed from the .axml text files beside the program, whereas Android
                // inflates compiled layout resources from the app package.
                var path = Path.Combine(_base, "Resources", "layout", Name("layout", id) + ".axml");
                if (!File.Exists(path))
                    throw new FileNotFoundException("No layout file " + path);
                _layouts[id] = layout = XDocument.Load(path);
            }
            return layout;
        }

        internal string DrawablePath(string name)
        {
            var folder = Path.Combine(_base, "Resources");
            return (Directory.Exists(folder) ? Directory.GetDirectories(folder, "drawable*").SelectMany(d => Directory.GetFiles(d, name + ".*")).FirstOrDefault() : null)
                ?? throw new FileNotFoundException("No drawable " + name + " under " + folder);
        }

        internal string AssetPath(string file) => Path.Combine(_base, "Assets", file);

        /// <summary>A layout tag: a widget's short name, or a full class name (any letter case) of the app or the stand-in.</summary>
        internal Type Type(string name)
        {
            var types = typeof(View).Assembly.GetTypes();
            return (name.Contains('.')
                ? _app.GetTypes().Concat(types).FirstOrDefault(t => string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase))
                : types.FirstOrDefault(t => t.Name == name && t.Namespace == "Android.Widget"))
                ?? throw new InvalidOperationException("No view class " + name);
        }
    }
}

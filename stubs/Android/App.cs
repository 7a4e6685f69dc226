// Stand-in for Android.App: activities and their lifecycle (the device keeps the back stack), the
// action bar, fragments with their manager and transactions, and the dialogs the app shows.
// Written from the app's calls; not the library's code.
using System;
using System.Collections.Generic;
using System.Linq;
using AndroidStandIn;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public Type ParentActivity { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    public class Application : Context { }

    /// <summary>Level: 0 not created or destroyed, 1 created, 2 started, 3 resumed.</summary>
    public class Activity : Context
    {
        internal int Level;
        FrameLayout _content;
        ActionBar _actionBar;
        Window _window;
        LayoutInflater _inflater;
        FragmentManager _fragments;

        public Intent Intent { get; set; }

        internal FrameLayout Content => _content ?? (_content = new FrameLayout(this));

        public ActionBar ActionBar => _actionBar ?? (_actionBar = new ActionBar(this));

        public Window Window => _window ?? (_window = new Window());

        public LayoutInflater LayoutInflater => _inflater ?? (_inflater = new LayoutInflater(this, FragmentManager));

        public FragmentManager FragmentManager => _fragments ?? (_fragments = new FragmentManager(this, null));

        public void SetContentView(int layoutResID)
        {
            Content.RemoveAllViews();
            LayoutInflater.Inflate(layoutResID, Content);
        }

        public void SetContentView(View view)
        {
            Content.RemoveAllViews();
            Content.AddView(view);
        }

        public T FindViewById<T>(int id) where T : View => Content.FindViewById<T>(id);

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }

        public virtual void OnBackPressed() => Finish();

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public void Finish() => Device.Current.Post(() => Device.Current.Remove(this));

        internal void NewIntent(Intent intent) => OnNewIntent(intent);

        /// <summary>Runs the lifecycle calls from the current level to the given one; fragments follow.</summary>
        internal void MoveTo(int level)
        {
            while (Level < level)
            {
                Level++;
                if (Level == 1)
                {
                    FragmentManager.Level = 1;
                    // OnCreate always gets a null bundle in this stub, so no saved state is
                    // restored, whereas Android passes the saved bundle when it recreates an
                    // activity.
                    OnCreate(null);
                    FragmentManager.MoveTo(2);
                    OnPostCreate(null);
                }
                else if (Level == 3)
                    FragmentManager.MoveTo(3);
            }
            while (Level > level)
            {
                Level--;
                if (Level == 2)
                    FragmentManager.MoveTo(2);
                else if (Level == 1)
                    OnStop();
                else
                {
                    FragmentManager.MoveTo(0);
                    OnDestroy();
                }
            }
        }
    }

    [Flags]
    public enum ActionBarDisplayOptions
    {
        HomeAsUp = 4,
        ShowCustom = 16,
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly Activity _activity;

        internal ActionBar(Activity activity)
        {
            _activity = activity;
            Title = ((ActivityAttribute)Attribute.GetCustomAttribute(activity.GetType(), typeof(ActivityAttribute)))?.Label;
        }

        public string Title { get; set; }

        internal View CustomView { get; private set; }

        internal ActionBarDisplayOptions DisplayOptions { get; private set; }

        internal bool IsShowing { get; private set; } = true;

        internal bool HomeButtonEnabled { get; private set; }

        public void Hide() => IsShowing = false;

        public void SetDisplayOptions(ActionBarDisplayOptions options, ActionBarDisplayOptions mask) => DisplayOptions = (DisplayOptions & ~mask) | (options & mask);

        public void SetCustomView(int resId) => CustomView = _activity.LayoutInflater.Inflate(resId, null);

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) => SetDisplayOptions(showHomeAsUp ? ActionBarDisplayOptions.HomeAsUp : 0, ActionBarDisplayOptions.HomeAsUp);

        public void SetHomeButtonEnabled(bool enabled) => HomeButtonEnabled = enabled;
    }

    /// <summary>Level: 0 none, 1 created, 2 view made and activity created, 3 resumed.</summary>
    public class Fragment : Java.Lang.Object
    {
        internal int Level, ContainerId;
        internal bool InLayout, BindingListeners;
        internal FragmentManager Manager, Child;
        LayoutInflater _inflater;

        public Activity Activity => Manager?.Host;

        public FragmentManager ChildFragmentManager => Child ?? (Child = new FragmentManager(Activity, this) { Level = Level });

        internal LayoutInflater Inflater => _inflater ?? (_inflater = new LayoutInflater(Activity, ChildFragmentManager));

        public View View { get; internal set; }

        internal bool IsHidden { get; set; }

        public Bundle Arguments { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnResume() { }
        public virtual void OnDestroyView() { }

        internal virtual void AfterViewCreated() { }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal readonly Activity Host;
        internal readonly Fragment Parent;
        internal readonly List<Fragment> Fragments = new List<Fragment>();
        internal int Level;

        internal FragmentManager(Activity host, Fragment parent)
        {
            Host = host;
            Parent = parent;
        }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public Fragment FindFragmentById(int id) => Fragments.LastOrDefault(f => f.ContainerId == id);

        /// <summary>Adds ('a'), replaces ('p'), hides ('h') or shows ('s') a fragment.</summary>
        internal void Run(char kind, Fragment f, int containerId)
        {
            if (kind == 'p')
            {
                foreach (var old in Fragments.Where(o => o.ContainerId == containerId && o != f).ToList())
                {
                    Fragments.Remove(old);
                    Move(old, 0);
                }
            }
            if (kind == 'a' || kind == 'p')
            {
                f.ContainerId = containerId;
                Fragments.Add(f);
                Move(f, Level);
                return;
            }
            f.IsHidden = kind == 'h';
            if (f.View != null)
                f.View.Visibility = f.IsHidden ? ViewStates.Gone : ViewStates.Visible;
        }

        /// <summary>A fragment from a layout's fragment tag: created with its view at once.</summary>
        internal View AddInLayout(Fragment f, int id, ViewGroup parent)
        {
            f.ContainerId = id;
            f.InLayout = true;
            Fragments.Add(f);
            Move(f, Math.Max(Level, 1));
            CreateView(f, parent);
            return f.View;
        }

        internal void MoveTo(int level)
        {
            Level = level;
            foreach (var f in Fragments.ToList())
                Move(f, level);
        }

        void Move(Fragment f, int target)
        {
            while (f.Level < target)
            {
                f.Level++;
                if (f.Level == 1)
                {
                    f.Manager = this;
                    f.OnCreate(null);
                }
                else if (f.Level == 2)
                {
                    CreateView(f, (Parent == null ? Host.Content : Parent.View).Find(f.ContainerId) as ViewGroup);
                    f.OnActivityCreated(null);
                }
                else
                    f.OnResume();
                f.Child?.MoveTo(f.Level);
            }
            // Taking a fragment down calls only OnDestroyView here, when it drops to level 1,
            // whereas Android also calls OnPause and OnStop and, when the fragment is removed,
            // OnDestroy and OnDetach.
            while (f.Level > target)
            {
                f.Child?.MoveTo(f.Level - 1);
                f.Level--;
                if (f.Level == 1)
                {
                    f.OnDestroyView();
                    f.View?.Parent?.RemoveView(f.View);
                    f.View = null;
                }
            }
        }

        void CreateView(Fragment f, ViewGroup container)
        {
            if (f.View != null)
                return;
            f.View = f.OnCreateView(f.Inflater, container, null);
            if (f.View == null)
                return;
            if (container != null && !f.InLayout)
                container.AddView(f.View);
            if (f.IsHidden)
                f.View.Visibility = ViewStates.Gone;
            f.AfterViewCreated();
        }
    }

    /// <summary>Commit runs the steps at once (a phone runs them on the next turn of the UI loop).</summary>
    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager _manager;
        readonly List<Action> _steps = new List<Action>();

        internal FragmentTransaction(FragmentManager manager)
        {
            _manager = manager;
        }

        FragmentTransaction Step(char kind, Fragment fragment, int containerId = 0)
        {
            _steps.Add(() => _manager.Run(kind, fragment, containerId));
            return this;
        }

        /// <summary>
        /// The tag is ignored in this stub, whereas Android stores it so that FindFragmentByTag can
        /// find the fragment.
        /// </summary>
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Step('a', fragment, containerViewId);

        public FragmentTransaction Replace(int containerViewId, Fragment fragment) => Step('p', fragment, containerViewId);

        public FragmentTransaction Hide(Fragment fragment) => Step('h', fragment);

        public FragmentTransaction Show(Fragment fragment) => Step('s', fragment);

        public int Commit()
        {
            _steps.ForEach(s => s());
            // Always 0 here, whereas Android returns the back stack entry's id, or a negative
            // number when the transaction was not added to the back stack.
            return 0;
        }
    }

    public class Dialog : Java.Lang.Object
    {
        /// <summary>
        /// The context is ignored in this stub, whereas Android builds the dialog's window from it.
        /// </summary>
        public Dialog(Context context) { }

        internal string TitleText { get; private set; }

        public void SetTitle(string title) => TitleText = title;

        public void Show()
        {
            if (!Device.Current.Dialogs.Contains(this))
                Device.Current.Dialogs.Add(this);
        }

        public void Dismiss() => Device.Current.Dialogs.Remove(this);
    }

    public class AlertDialog : Dialog
    {
        internal string MessageText, ButtonText;
        internal EventHandler<DialogClickEventArgs> ButtonClick;

        protected AlertDialog(Context context) : base(context) { }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context)
            {
                _dialog = new AlertDialog(context);
            }

            Builder With(Action set)
            {
                set();
                return this;
            }

            public Builder SetTitle(string title) => With(() => _dialog.SetTitle(title));

            public Builder SetMessage(string message) => With(() => _dialog.MessageText = message);

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => With(() =>
            {
                _dialog.ButtonText = text;
                _dialog.ButtonClick = handler;
            });

            /// <summary>
            /// Every call shows the one dialog the builder made when it was constructed, whereas
            /// Android's builder creates a new dialog on each Show.
            /// </summary>
            public AlertDialog Show()
            {
                _dialog.Show();
                return _dialog;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }
    }
}

// Stand-in for Android.Views and the framework's own ids (Android.Resource): views and view groups,
// and the layout inflater that builds a view tree from the app's Resources/layout/NAME.axml files.
// Written from the app's calls; not the library's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using AndroidStandIn;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Widget;

namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
            public const int List = 16908298;
        }
    }
}

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Gone = 8 }

    public enum WindowFeatures { ActionBar = 8 }

    public class Window : Java.Lang.Object
    {
        public bool RequestFeature(WindowFeatures featureId) => true;
    }

    public interface IMenuItem
    {
        int ItemId { get; }
    }

    public class MotionEvent : Java.Lang.Object { }

    /// <summary>The device makes no touch gestures, so no scale is ever detected.</summary>
    public class ScaleGestureDetector : Java.Lang.Object
    {
        public ScaleGestureDetector(Context context, SimpleOnScaleGestureListener listener) { }

        public float ScaleFactor => 1f;

        public bool OnTouchEvent(MotionEvent e) => false;

        public class SimpleOnScaleGestureListener : Java.Lang.Object
        {
            public virtual bool OnScale(ScaleGestureDetector detector) => false;
        }
    }

    public class View : Java.Lang.Object
    {
        IOnClickListener _clickListener;

        public View(Context context) { }

        public View(Context context, IAttributeSet attrs) { }

        public interface IOnClickListener
        {
            void OnClick(View v);
        }

        public event EventHandler Click;

        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public ViewGroup Parent { get; internal set; }

        public float ScaleX { get; set; } = 1f;

        public float ScaleY { get; set; } = 1f;

        internal string LayoutGravity;

        internal bool Clickable => Click != null || _clickListener != null;

        public void SetOnClickListener(IOnClickListener l) => _clickListener = l;

        public virtual bool PerformClick()
        {
            if (!Clickable)
                return false;
            _clickListener?.OnClick(this);
            Click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public virtual bool OnTouchEvent(MotionEvent e) => false;

        public bool Post(Action action)
        {
            Device.Current.Post(action);
            return true;
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;

        /// <summary>
        /// These three ignore their arguments, so a view's colour, background and padding never
        /// change, unlike on a phone.
        /// </summary>
        public void SetBackgroundColor(Color color) { }

        public void SetBackgroundDrawable(Drawable d) { }

        public void SetPadding(int left, int top, int right, int bottom) { }

        internal virtual void Render(Screen screen) { }
    }

    public class ViewGroup : View
    {
        readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context) { }
        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal IEnumerable<View> Children => _children.ToList();

        public void AddView(View child)
        {
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent.");
            _children.Add(child);
            child.Parent = this;
        }

        public void RemoveView(View view)
        {
            if (_children.Remove(view))
                view.Parent = null;
        }

        public void RemoveAllViews()
        {
            foreach (var child in _children)
                child.Parent = null;
            _children.Clear();
        }

        internal override View Find(int id) => base.Find(id) ?? _children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);

        internal override void Render(Screen screen)
        {
            foreach (var child in Children)
                screen.Add(child);
        }
    }

    /// <summary>Builds views from the app's layout files; fragment tags go to the inflater's fragment manager.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        static readonly XNamespace Ns = "http://schemas.android.com/apk/res/android";
        readonly Context _context;
        readonly FragmentManager _fragments;

        internal LayoutInflater(Context context, FragmentManager fragments)
        {
            _context = context;
            _fragments = fragments;
        }

        /// <summary>
        /// Only an Activity works as the context, since any other fails the cast, while the library
        /// takes any Context.
        /// </summary>
        public static LayoutInflater From(Context context) => ((Activity)context).LayoutInflater;

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(Device.Current.Res.Layout(resource).Root, root);
            if (root == null || !attachToRoot)
                return view;
            root.AddView(view);
            return root;
        }

        View Build(XElement e, ViewGroup parent)
        {
            var res = Device.Current.Res;
            Func<string, string> attr = name => (string)e.Attribute(Ns + name);
            var id = attr("id") == null ? 0 : res.IdOf(attr("id"));
            if (e.Name.LocalName == "fragment")
                return _fragments.AddInLayout((Fragment)Activator.CreateInstance(res.Type(attr("name"))), id, parent);
            // Each view gets null attributes, and only id, layout_gravity, text and src are read
            // from the element, while the library hands every attribute to the view.
            var view = (View)Activator.CreateInstance(res.Type(e.Name.LocalName), _context, null);
            view.Id = id;
            view.LayoutGravity = attr("layout_gravity");
            if (view is TextView && attr("text") != null)
                ((TextView)view).Text = attr("text");
            if (view is ImageView && attr("src") != null)
                ((ImageView)view).SetImageResource(res.Value("drawable", attr("src").Split('/')[1]));
            foreach (var child in e.Elements())
            {
                var group = view as ViewGroup;
                if (group == null)
                    throw new InvalidOperationException(e.Name.LocalName + " cannot hold child views");
                var childView = Build(child, group);
                if (childView.Parent == null)
                    group.AddView(childView);
            }
            return view;
        }
    }
}

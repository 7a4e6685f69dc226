// Stand-in for Android.Widget, Android.Webkit, Android.Text (+ .Method, .Util) and Android.Graphics
// (+ .Drawables, .Drawables.Shapes) as the app calls them: text, buttons, edits, check boxes,
// images, lists and spinners with their adapters, the web view, colours, fonts and bitmaps read
// from the app's files. Written from the app's calls; not the library's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using AndroidStandIn;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class TextView : View
    {
        string _text = "";

        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public string Text
        {
            get => _text;
            set
            {
                var old = _text;
                _text = value ?? "";
                // TextChanged is raised only when the text differs, while on a phone setting any
                // text notifies listeners.
                if (old != _text)
                    TextChanged?.Invoke(this, new TextChangedEventArgs());
            }
        }

        public float TextSize { get; set; }

        /// <summary>
        /// The typeface and style are dropped, so text looks the same whatever font is set.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style) { }

        internal override void Render(Screen screen)
        {
            if (Text.Length > 0)
                screen.Show(this, Text, Clickable ? () => PerformClick() : (Action)null);
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal override void Render(Screen screen) => screen.Show(this, "[" + Text + "]", () => PerformClick(), Text);
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal override void Render(Screen screen) => screen.Show(this, "\"" + Text + "\"");
    }

    public class CheckBox : Button
    {
        bool _checked;

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; private set; }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        /// <summary>CheckedChange is raised only when the value changes.</summary>
        public bool Checked
        {
            get => _checked;
            set
            {
                if (value == _checked)
                    return;
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public override bool PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
            // Always true, while on a phone the result says whether a click listener ran.
            return true;
        }

        internal override void Render(Screen screen) => screen.Show(this, (Checked ? "[x] " : "[ ] ") + Text, () => PerformClick(), Text);
    }

    public class ImageView : View
    {
        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        internal string Image { get; private set; }

        /// <summary>The drawable must exist under Resources/drawable.</summary>
        public void SetImageResource(int resId)
        {
            var name = Device.Current.Res.Name("drawable", resId);
            Device.Current.Res.DrawablePath(name);
            Image = name;
        }

        public void SetImageBitmap(Bitmap bm) => Image = bm?.Name;

        public void SetColorFilter(Color color) { }

        internal override void Render(Screen screen)
        {
            if (Image != null || Clickable)
                screen.Show(this, "<" + Image + ">", Clickable ? () => PerformClick() : (Action)null, Image);
        }
    }

    public enum ChoiceMode { Single = 1 }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
    }

    /// <summary>Rows from a layout whose root is a TextView showing the item's ToString().</summary>
    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context _context;
        readonly int _resource;
        readonly IList<T> _objects;

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects)
        {
            _context = context;
            _resource = textViewResourceId;
            _objects = objects;
        }

        public override T this[int position] => _objects[position];

        public override int Count => _objects.Count;

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = (TextView)(convertView ?? LayoutInflater.From(_context).Inflate(_resource, parent, false));
            view.Text = Convert.ToString(_objects[position]);
            return view;
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(View view, int position, long id)
            {
                View = view;
                Position = position;
                Id = id;
            }

            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(View view, int position, long id) : base(view, position, id) { }
        }
    }

    public class ListView : AdapterView
    {
        BaseAdapter _adapter;
        List<View> _rows;

        public ListView(Context context) : base(context, null) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public BaseAdapter Adapter
        {
            get => _adapter;
            set
            {
                if (_adapter != null)
                    _adapter.Changed -= Reset;
                _adapter = value;
                if (value != null)
                    value.Changed += Reset;
                _rows = null;
            }
        }

        public Drawable Divider { get; set; }

        public int DividerHeight { get; set; }

        public ChoiceMode ChoiceMode { get; set; }

        int _checked = -1;

        void Reset() => _rows = null;

        public void SetItemChecked(int position, bool value) => _checked = value ? position : _checked == position ? -1 : _checked;

        /// <summary>
        /// Ignored, so the list neither scrolls nor moves its selection.
        /// </summary>
        public void SetSelection(int position) { }

        /// <summary>A single choice list marks the tapped row, as on a phone.</summary>
        internal void PerformItemClick(View view, int position, long id)
        {
            if (ChoiceMode == ChoiceMode.Single)
                SetItemChecked(position, true);
            ItemClick?.Invoke(this, new ItemClickEventArgs(view, position, id));
        }

        /// <summary>Rows are made by the adapter once laid out, and again after it reports a change.</summary>
        internal override void Render(Screen screen)
        {
            if (_adapter == null)
                return;
            var adapter = _adapter;
            var rows = _rows ?? (_rows = Enumerable.Range(0, adapter.Count).Select(i => adapter.GetView(i, null, this)).ToList());
            for (var i = 0; i < rows.Count; i++)
            {
                var position = i;
                screen.Row(rows[i], () => PerformItemClick(rows[position], position, adapter.GetItemId(position)), i == _checked ? "* " : "- ");
            }
        }
    }

    public class Spinner : AdapterView
    {
        BaseAdapter _adapter;

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public BaseAdapter Adapter
        {
            get => _adapter;
            set
            {
                _adapter = value;
                // Selection moves to the first item without raising ItemSelected, while a phone
                // reports that first selection once the spinner is laid out.
                SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1;
            }
        }

        public int SelectedItemPosition { get; private set; } = -1;

        /// <summary>Raises ItemSelected when the position changes.</summary>
        public void SetSelection(int position)
        {
            if (position == SelectedItemPosition)
                return;
            SelectedItemPosition = position;
            // The event carries no view and uses the position as the id, where the library passes
            // the row view and the adapter's item id.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(null, position, position));
        }

        internal string ItemText(int position) => Screen.TextOf(_adapter.GetView(position, null, this));

        internal override void Render(Screen screen) => screen.Show(this, "{" + (SelectedItemPosition < 0 ? "" : ItemText(SelectedItemPosition)) + "}");
    }
}

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
    }

    public class WebView : Android.Widget.FrameLayout
    {
        public WebView(Context context) : base(context) { }

        public WebSettings Settings { get; } = new WebSettings();

        public string Url { get; private set; }

        /// <summary>
        /// Only the address is kept and nothing is loaded, so JavaScriptEnabled has no effect.
        /// </summary>
        public void LoadUrl(string url) => Url = url;

        internal override void Render(Screen screen) => screen.Show(this, "web: " + Url);
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs { }
}

namespace Android.Text.Method
{
    public class LinkMovementMethod : Java.Lang.Object { }
}

namespace Android.Text.Util
{
    public enum MatchOptions { }
}

namespace Android.Graphics
{
    public struct Color
    {
        /// <summary>
        /// The components are dropped and every Color is the same default value, so this
        /// constructor, White and ParseColor cannot be told apart; ParseColor also accepts any
        /// string, where the library throws on one it cannot read.
        /// </summary>
        public Color(int r, int g, int b) { }

        public static Color White => new Color();

        public static Color ParseColor(string colorString) => new Color();
    }

    public enum TypefaceStyle { Bold = 1 }

    public class Typeface : Java.Lang.Object
    {
        /// <summary>Fails as on a phone when the font file is not among the assets.</summary>
        public static Typeface CreateFromAsset(AssetManager mgr, string path)
        {
            if (!File.Exists(Device.Current.Res.AssetPath(path)))
                throw new InvalidOperationException("native typeface cannot be made: " + path);
            return new Typeface();
        }
    }

    public class Paint : Java.Lang.Object
    {
        public Color Color { get; set; }

        public float StrokeWidth { get; set; }

        public void SetStyle(Style style) { }

        public sealed class Style : Java.Lang.Object
        {
            public static readonly Style Stroke = new Style();
        }
    }

    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(string name)
        {
            Name = name;
        }

        internal string Name { get; private set; }
    }

    /// <summary>The bitmap keeps the file's name.</summary>
    public static class BitmapFactory
    {
        /// <summary>
        /// The stream is never read, so any stream gives a bitmap, and one that is not a FileStream
        /// gives a bitmap with no name, while the library decodes the data and returns null when it
        /// cannot.
        /// </summary>
        public static Bitmap DecodeStream(Stream stream) => new Bitmap(System.IO.Path.GetFileName((stream as FileStream)?.Name));

        public static Task<Bitmap> DecodeStreamAsync(Stream stream) => Task.Run(() => DecodeStream(stream));
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object { }

    public class ShapeDrawable : Drawable
    {
        public ShapeDrawable(Shapes.RectShape s) { }

        public Paint Paint { get; } = new Paint();
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    public class RectShape : Java.Lang.Object { }
}

// Stand-in for CrossUI's Android dialog (CrossUI.Droid.Dialog): elements drawn from the app's own
// layouts (label and value found by the ids dialog_LabelField and dialog_ValueField), sections, the
// root, and the list adapter that shows them. Written from this app's calls; not the library's code.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Android.Content;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using CrossUI.Droid.Dialog.Elements;
using CrossUI.Droid.Dialog.Enums;

namespace CrossUI.Droid
{
    public static class DroidResources
    {
        public static View LoadStringElementLayout(Context context, ViewGroup parent, string layoutName)
        {
            var id = context.Resources.GetIdentifier(layoutName, "layout", context.PackageName);
            if (id == 0)
                throw new InvalidOperationException("No layout named " + layoutName);
            return LayoutInflater.From(context).Inflate(id, parent, false);
        }

        public static void DecodeStringElementLayout(Context context, View layout, out TextView label, out TextView value)
        {
            label = layout.FindViewById<TextView>(context.Resources.GetIdentifier("dialog_LabelField", "id", context.PackageName));
            value = layout.FindViewById<TextView>(context.Resources.GetIdentifier("dialog_ValueField", "id", context.PackageName));
        }
    }
}

namespace CrossUI.Droid.Dialog.Enums
{
    public enum UITableViewCellAccessory
    {
        None,
    }
}

namespace CrossUI.Droid.Dialog.Elements
{
    public abstract class Element
    {
        protected Element(string caption, string layoutName)
        {
            Caption = caption;
            LayoutName = layoutName;
        }

        public string Caption { get; set; }

        public string LayoutName { get; set; }

        public Context Context { get; set; }

        public View CurrentAttachedCell { get; private set; }

        public EventHandler Click { get; set; }

        public ICommand SelectedCommand { get; set; }

        public View GetView(Context context, ViewGroup parent)
        {
            Context = context;
            var cell = GetViewImpl(context, parent);
            CurrentAttachedCell = cell;
            UpdateCellDisplay(cell);
            return cell;
        }

        protected virtual View GetViewImpl(Context context, ViewGroup parent)
        {
            return DroidResources.LoadStringElementLayout(context, parent, LayoutName);
        }

        protected virtual void UpdateCellDisplay(View cell)
        {
            UpdateCaptionDisplay(cell);
        }

        protected virtual void UpdateCaptionDisplay(View cell)
        {
            SetText(cell, false, Caption);
        }

        internal void SetText(View cell, bool valueField, string text)
        {
            if (cell == null)
                return;
            TextView label;
            TextView value;
            DroidResources.DecodeStringElementLayout(Context, cell, out label, out value);
            var field = valueField ? value : label;
            if (field != null)
                field.Text = text;
        }

        public virtual void Selected()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
            if (SelectedCommand != null && SelectedCommand.CanExecute(null))
                SelectedCommand.Execute(null);
        }

        public virtual string Summary()
        {
            return Caption;
        }
    }

    public class StringElement : Element
    {
        public StringElement(string caption, string value, string layoutName)
            : base(caption, layoutName)
        {
            Value = value;
        }

        public string Value { get; set; }

        public float FontSize { get; set; }

        public UITableViewCellAccessory Accessory { get; set; }

        protected virtual string Format(string value)
        {
            return value;
        }

        protected override void UpdateCellDisplay(View cell)
        {
            base.UpdateCellDisplay(cell);
            UpdateDetailDisplay(cell);
        }

        protected virtual void UpdateDetailDisplay(View cell)
        {
            SetText(cell, true, Format(Value));
        }
    }

    public class StringMultilineElement : StringElement
    {
        public StringMultilineElement(string caption, string value)
            : base(caption, value, "dialog_multiline_labelfieldbelow")
        {
        }
    }

    public class StyledMultilineElement : StringElement
    {
        public StyledMultilineElement(string caption, string value = null, string layoutName = null)
            : base(caption, value, layoutName ?? "dialog_multiline_labelfieldbelow")
        {
        }
    }

    public class WebContentElement : Element
    {
        private readonly string _url;

        public WebContentElement(string url)
            : base(null, null)
        {
            _url = url;
        }

        protected override View GetViewImpl(Context context, ViewGroup parent)
        {
            var webView = new WebView(context);
            webView.LoadUrl(_url);
            return webView;
        }
    }

    public class ViewElement : Element
    {
        private readonly int _layoutId;

        public ViewElement(int layoutId)
            : base(null, null)
        {
            _layoutId = layoutId;
        }

        protected override View GetViewImpl(Context context, ViewGroup parent)
        {
            return LayoutInflater.From(context).Inflate(_layoutId, parent, false);
        }
    }

    public class Section
    {
        internal RootElement Parent;

        public List<Element> Elements { get; } = new List<Element>();

        public void Add(Element element)
        {
            Elements.Add(element);
            if (Parent != null)
                Parent.OnChanged();
        }
    }

    public class RootElement
    {
        internal event Action Changed;

        public bool UnevenRows { get; set; }

        public List<Section> Sections { get; } = new List<Section>();

        public void Add(Section section)
        {
            section.Parent = this;
            Sections.Add(section);
            OnChanged();
        }

        public void Clear()
        {
            Sections.Clear();
            OnChanged();
        }

        internal void OnChanged()
        {
            if (Changed != null)
                Changed();
        }
    }
}

namespace CrossUI.Droid.Dialog
{
    public class DialogAdapter : BaseAdapter
    {
        private readonly Context _context;
        private readonly RootElement _root;

        public DialogAdapter(Context context, RootElement root, ListView listView)
        {
            _context = context;
            _root = root;
            _root.Changed += NotifyDataSetChanged;
            listView.ItemClick += (sender, e) => ElementAt(e.Position).Selected();
        }

        public Element ElementAt(int position)
        {
            return _root.Sections.SelectMany(s => s.Elements).ElementAt(position);
        }

        public override int Count
        {
            get { return _root.Sections.Sum(s => s.Elements.Count); }
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // convertView is ignored here, so each row's element inflates a new view every time;
            // CrossUI's adapter passes convertView on to the element's GetView so that a row's
            // view can be reused.
            return ElementAt(position).GetView(_context, parent);
        }
    }
}

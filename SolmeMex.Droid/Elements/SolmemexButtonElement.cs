/*
 * A CrossUI dialog element drawn from the dialog_button layout, whose single Button shows the
 * element's caption and forwards its taps to this element.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using CrossUI.Droid;
using CrossUI.Droid.Dialog.Elements;

namespace SolmeMex.Droid.Elements
{
    /// <summary>
    /// Row with one button captioned with the element's caption; a tap on the button runs OnClick.
    /// </summary>
    public class SolmemexButtonElement : Element, View.IOnClickListener
    {
        public SolmemexButtonElement(string caption)
            : base(caption, "dialog_button")
        {
        }

        public virtual void OnClick(View v)
        {
            // Raises Click with empty arguments; does nothing while no handler is attached.
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        protected override View GetViewImpl(Context context, ViewGroup parent)
        {
            // A new row is inflated on each call, and the button's listener is set to this element
            // so that OnClick runs for every tap.
            var toReturn = DroidResources.LoadStringElementLayout(context, parent, LayoutName);
            var button = toReturn.FindViewById<Button>(Resource.Id.dialog_Button);
            button.Text = Caption;
            button.SetOnClickListener(this);
            return toReturn;
        }
    }
}

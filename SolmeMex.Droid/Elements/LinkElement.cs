/*
 * Link row on the "element_link" layout that handles its own taps. GetViewImpl registers the
 * element as click listener on the caption TextView, and OnClick raises Click, set from the
 * constructor, then SelectedCommand with a null parameter. UpdateCaptionDisplay refreshes the
 * caption in an attached cell.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using CrossUI.Droid;
using CrossUI.Droid.Dialog.Elements;
using Android.Text.Method;
using Android.Text;

namespace SolmeMex.Droid.Elements
{
	public class LinkElement : Element, View.IOnClickListener
	{

		public LinkElement  (string caption = null, EventHandler tapped = null)
		    : base(caption, "element_link")
		{
		    Click = tapped;
		}

		/// <summary>
		/// Click runs first and the command second; both fire on one tap when set, and CanExecute
		/// is asked with null because no model is carried.
		/// </summary>
		public virtual void OnClick(View v)
		{
		    if (Click != null)
		    {
		        Click(this, System.EventArgs.Empty);
		    }
		    if (SelectedCommand != null && SelectedCommand.CanExecute(null))
		    {
		        SelectedCommand.Execute(null);
            }

		}

		protected override View GetViewImpl(
		    Context context,
		    ViewGroup parent)
		{
		    var toReturn = DroidResources
		        .LoadStringElementLayout(context, parent, LayoutName);
		    if (toReturn != null)
		    {
		        TextView labelView;
		        TextView detailView;
		        DroidResources
		            .DecodeStringElementLayout(
		            Context, toReturn, out labelView, out detailView);

		        labelView.Text = Caption;
		        labelView.SetOnClickListener (this);
		    }

		    return toReturn;
		}

		public override string Summary ()
		{
			return Caption;
		}

		protected override void UpdateCaptionDisplay (View cell)
		{
			if (cell != null)
			{
		TextView labelView;
		TextView detailView;

		// The first out argument, named detailView here, is the view GetViewImpl names labelView,
		// so the refresh targets the caption TextView.
		DroidResources
		    .DecodeStringElementLayout(
		    Context, cell, out detailView, out labelView);

		detailView.Text = Caption;
		base.UpdateCaptionDisplay(cell);
			}
        }
	}
}

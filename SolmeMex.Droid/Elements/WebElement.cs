/*
 * Web-content row that loads the model's LinkReference through WebContentElement. GetViewImpl
 * builds the view once through the base and afterwards returns the attached cell, so the content
 * is not rebuilt on each request.
 */
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Util;
using Android.Views;
using Android.Widget;
using CrossUI.Droid.Dialog;
using CrossUI.Droid.Dialog.Elements;
using SolmeMex.Core.Model;

namespace SolmeMex.Droid.Elements
{
    public class WebElement : WebContentElement
    {
        private readonly ContentElementModel _contentElementModel;

        //no event constructor
        public WebElement(ContentElementModel contentElementModel)
            : base(contentElementModel.LinkReference)
        {
            _contentElementModel = contentElementModel;
        }

        protected override View GetViewImpl(Context context, ViewGroup parent)
        {
            // A null attached cell means no view has been kept yet, so the base builds one.
            if (CurrentAttachedCell == null)
                return base.GetViewImpl(context, parent);

            return CurrentAttachedCell;
        }
    }
}

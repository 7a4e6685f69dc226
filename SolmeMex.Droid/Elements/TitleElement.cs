/*
 * Shows a model's text as the caption on the "element_title" layout through
 * StyledMultilineElement, with a null value; the stored model is not read again here.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using CrossUI.Droid;
using CrossUI.Droid.Dialog.Elements;
using Android.Text.Method;
using Android.Text;
using SolmeMex.Core.Model;

namespace SolmeMex.Droid.Elements
{
    public class TitleElement : StyledMultilineElement
    {
        private readonly ContentElementModel _contentElementModel;

        //no event constructor
        public TitleElement(ContentElementModel contentElementModel)
            : base(contentElementModel.Text, null, "element_title")
        {
            _contentElementModel = contentElementModel;
        }
    }
}

/*
 * Shows a model's text in the value slot of a StringMultilineElement with a null caption, so the
 * row has text but no label; the stored model is not read again here.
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
    public class ParagraphElement : StringMultilineElement
    {
        private readonly ContentElementModel _contentElementModel;

        //no event constructor
        public ParagraphElement(ContentElementModel contentElementModel)
            : base(null, contentElementModel.Text)
        {
            _contentElementModel = contentElementModel;
        }
    }
}

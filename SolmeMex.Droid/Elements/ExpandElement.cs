/*
 * Shows a ContentElementModel's text as the caption of a StyledMultilineElement with the base's
 * default layout; the stored model is not read again in this class.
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
    public class ExpandElement : StyledMultilineElement
    {
        private readonly ContentElementModel _contentElementModel;

        //no event constructor
        public ExpandElement(ContentElementModel contentElementModel)
            : base(contentElementModel.Text)
        {
            _contentElementModel = contentElementModel;
        }
    }
}

/*
 * Shows a ContentElementModel's text as a plain Element using the "element_directions_phone"
 * layout; no click handler is wired, and nothing in this class reads the stored model again.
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
    public class DetailDirectionPhoneElement : Element
    {
        private readonly ContentElementModel _contentElementModel;

        //no event constructor
        public DetailDirectionPhoneElement(ContentElementModel contentElementModel)
            : base(contentElementModel.Text, "element_directions_phone")
        {
            _contentElementModel = contentElementModel;
        }
    }
}

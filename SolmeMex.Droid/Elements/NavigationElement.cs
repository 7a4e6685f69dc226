/*
 * Button row showing a content model's text. A tap raises any Click handler, then passes the
 * stored model to SelectedCommand when CanExecute accepts it. The constructor attaches no handler,
 * so Click fires only if other code sets it.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using CrossUI.Droid;
using CrossUI.Droid.Dialog.Elements;
using Android.Text.Method;
using Android.Text;
using SolmeMex.Core.Model;
using Android.Graphics;

namespace SolmeMex.Droid.Elements
{
    public class NavigationElement : SolmemexButtonElement
    {
        private readonly ContentElementModel _contentElementModel;

        //no event constructor
        public NavigationElement(ContentElementModel contentElementModel)
            : base(contentElementModel.Text)
        {
            _contentElementModel = contentElementModel;
        }

        /// <summary>
        /// Click runs before the command; either may be absent.
        /// </summary>
        public override void OnClick(View v)
        {
            if (Click != null)
            {
                Click(this, System.EventArgs.Empty);
            }
            if (SelectedCommand != null && SelectedCommand.CanExecute(_contentElementModel))
            {
                SelectedCommand.Execute(_contentElementModel);
            }
        }
    }

}

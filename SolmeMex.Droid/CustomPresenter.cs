using System;
using System.Collections.Generic;
using Android.Content;
using Cirrious.MvvmCross.Droid.Views;
using Cirrious.MvvmCross.ViewModels;
using SolmeMex.Core.ViewModels;
using SolmeMex.Droid.Views;
using SolmeMex.Droid.Views.Base;

namespace SolmeMex.Droid
{
    /// <summary>
    /// Shows a request in the fragment host registered for its view model type, and otherwise
    /// starts its activity. RootPresentationHint goes back to the container, clearing the screens
    /// above it; ReplacePresentationHint makes the next summary take the place of the shown one.
    /// </summary>
    public class CustomPresenter : MvxAndroidViewPresenter, ICustomPresenter
    {
        private readonly Dictionary<Type, IFragmentHost> _fragmentHostDictionary = new Dictionary<Type, IFragmentHost>();
        private bool _replaceNextGuideline;

        public void Register(Type viewModelType, IFragmentHost host)
        {
            _fragmentHostDictionary[viewModelType] = host;
        }

        public override void Show(MvxViewModelRequest request)
        {
            IFragmentHost host;
            if (_fragmentHostDictionary.TryGetValue(request.ViewModelType, out host) && host.Show(request))
            {
                return;
            }

            var intent = CreateIntentForRequest(request);
            if (_replaceNextGuideline && request.ViewModelType == typeof(GuidelineViewModel))
            {
                // The summary on top takes the new request instead of a new one stacking on it.
                _replaceNextGuideline = false;
                intent.AddFlags(ActivityFlags.SingleTop);
            }
            Show(intent);
        }

        public override void ChangePresentation(MvxPresentationHint hint)
        {
            if (hint is RootPresentationHint)
            {
                var intent = new Intent(Activity, typeof(AppContainerActivity));
                intent.AddFlags(ActivityFlags.ClearTop | ActivityFlags.SingleTop);
                Show(intent);
                return;
            }

            if (hint is ReplacePresentationHint)
            {
                _replaceNextGuideline = true;
                return;
            }

            base.ChangePresentation(hint);
        }
    }
}

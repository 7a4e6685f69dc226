/*
 * Side menu commands, plus the two presentation hint types used across the view models. The three
 * guideline commands each reset the presentation to the root, report the family to analytics, and
 * open GuidelineToolTypeViewModel with the Congenital, Limb or Fsh key. The other commands open
 * the home screen, the neurologist search tabs, or the guides web address in the browser. The hint
 * classes carry no data, so only their type tells them apart.
 */
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;
using System.Windows.Input;

namespace SolmeMex.Core.ViewModels
{
    public class LeftPanelViewModel : BaseViewModel
    {
        private IAnalyticsService _analyticsService;
        private MvxCommand _navigateCMDGuidelineCommand;
        private MvxCommand _navigateHomeCommand;
        private MvxCommand _navigateListCommand;
        private MvxCommand _navigateLGGuidelineCommand;
	    private MvxCommand _navigateFSHGuidelineCommand;

        /// <summary>
        /// A new command is built on every read, unlike the cached commands below. It uses the
        /// webBrowser field set in the constructor.
        /// </summary>
        public ICommand NavigateAllGuidesOnline
        {
            get { return new MvxCommand(() => { webBrowser.ShowWebPage(App.GuidlinesWebAddress);
                                      });}
        }

        public ICommand NavigateCMDGuideline
        {
            get
            {
                _navigateCMDGuidelineCommand = _navigateCMDGuidelineCommand ?? new MvxCommand(() =>
                {
                    // The root hint is sent before ShowViewModel, and every menu command except
                    // the web link keeps this order.
                    var presentationHint = new RootPresentationHint();
                    ChangePresentation(presentationHint);
	                // Analytics gets the literal "Congenital", which is the same text as
	                // GuidelineToolTypeViewModel.Congenital.
	                _analyticsService.GuidelineToolTypesView("Congenital");
                    var package = new GuidelineToolTypeViewModel.InitPackage(GuidelineToolTypeViewModel.Congenital);
                    ShowViewModel<GuidelineToolTypeViewModel>(package);
                });
                return _navigateCMDGuidelineCommand;
            }
        }

        public ICommand NavigateHomeCommand
        {
            get
            {
                _navigateHomeCommand = _navigateHomeCommand ?? new MvxCommand(() =>
                {
                    ChangePresentation(new RootPresentationHint());
                    ShowViewModel<HomeViewModel>();
                });
                return _navigateHomeCommand;
            }
        }

        public ICommand NavigateListCommand
        {
            get
            {
                // Navigates to the neurologist tab view model, which lives in an external
                // namespace whose assembly App also scans for services.
                _navigateListCommand =_navigateListCommand?? new MvxCommand(() =>
                                {
                                    ChangePresentation(new RootPresentationHint());
                                    _analyticsService.NeurologistSearchView();
                                    ShowViewModel<JALTATO.FindNeurologistApi.ViewModels.NeurologistTabViewModel>();
                                });
                return _navigateListCommand;
            }
        }

        public ICommand NavigateLGGuidelineCommand
        {
            get
            {
                _navigateLGGuidelineCommand = _navigateLGGuidelineCommand ?? new MvxCommand(() =>
                {
                    var presentationHint = new RootPresentationHint();
                    ChangePresentation(presentationHint);
	                _analyticsService.GuidelineToolTypesView("Limb");
                    var package = new GuidelineToolTypeViewModel.InitPackage(GuidelineToolTypeViewModel.Limb);
                    ShowViewModel<GuidelineToolTypeViewModel>(package);
                });
                return _navigateLGGuidelineCommand;
            }
        }

		public ICommand NavigateFSHGuidelineCommand
		{
			get
			{
				_navigateFSHGuidelineCommand = _navigateFSHGuidelineCommand ?? new MvxCommand(() =>
				{
					var presentationHint = new RootPresentationHint();
					ChangePresentation(presentationHint);
					// Analytics gets "Fsh", which matches the key passed to the tool type view
					// model.
					_analyticsService.GuidelineToolTypesView("Fsh");
					var package = new GuidelineToolTypeViewModel.InitPackage(GuidelineToolTypeViewModel.Fsh);
					ShowViewModel<GuidelineToolTypeViewModel>(package);
				});
				return _navigateFSHGuidelineCommand;
			}
		}

	    /// <summary>
	    /// Set once in the constructor and read when NavigateAllGuidesOnline runs.
	    /// </summary>
	    readonly IMvxWebBrowserTask webBrowser;

        public LeftPanelViewModel(IMvxWebBrowserTask webBrowser, IAnalyticsService analyticsService)
        {
	        this.webBrowser = webBrowser;
            _analyticsService = analyticsService;
        }
    }

    /// <summary>
    /// Marker hints with no members. GuidelineToolTypeViewModel, GuidelineViewModel and this class
    /// send them through ChangePresentation.
    /// </summary>
    public class RootPresentationHint : MvxPresentationHint
    {
    }
    public class ReplacePresentationHint : MvxPresentationHint
    {
    }
}

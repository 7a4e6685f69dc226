/*
 * View model for the home screen. It exposes commands that open the three disease guideline tool
 * pages, the neurologist tab and the online guidelines site, together with title constants that
 * the side menu also uses. Each command is built on its first get and cached in its field. The
 * constructor takes a web browser task and a location service and starts the location service
 * immediately.
 */
using System.Windows.Input;
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.Services.Location;
using JALTATO.FindNeurologistApi.ViewModels;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;
using SolmeMex.Core.Model;

namespace SolmeMex.Core.ViewModels
{
    public class HomeViewModel : BaseViewModel
    {
        /// <summary>
        /// AppContainerViewModel uses these constants as menu titles.
        /// TextForCongenitalMuscleDiseaseNavigation also serves as the navigation value
        /// "Congenital", which GetSectionForViewModelType matches.
        /// </summary>
        public const string TextForFshNavigation = "FSHD";
        public const string TextForCongenitalMuscleDiseaseNavigation = "Congenital";
        public const string TextForLimbGirdleNavigation = "Limb-Girdle";
        public const string TextForNeurologistSearchNavigation = "Find a Neurologist";
        public const string TextForOnlineGuidesNavigation = "All Guidelines";
        public const string TextForOnlineGuidesNavigationHome = "Search JALTATO Guidelines";
        private ICommand _navigateAllGuidesOnlineCommand;
        private MvxCommand _navigateFshCommand;
        private MvxCommand _navigateCongenitalMuscleDiseaseCommand;
        private MvxCommand _navigateLimbGirldeCommand;
        private MvxCommand _navigateListCommand;
        private MvxCommand _navigateTabCommand;
        private readonly IMvxWebBrowserTask _webBrowser;
        private readonly ILocationService _locationService;

        public ICommand NavigateAllGuidesOnline
        {
            get
            {
                // The null-coalescing assignment keeps one command instance across gets, so
                // bindings see a stable object.
                _navigateAllGuidesOnlineCommand = _navigateAllGuidesOnlineCommand ??
                                                  new MvxCommand(() =>
                                                  {
                                                      _webBrowser.ShowWebPage("https://www.jaltato.com/guidelines");
                                                  });

                return _navigateAllGuidesOnlineCommand;
            }
        }

        public ICommand NavigateCongenitalMuscleDiseaseCommand
        {
            get
            {
                _navigateCongenitalMuscleDiseaseCommand = _navigateCongenitalMuscleDiseaseCommand ??
                                                          new MvxCommand(() =>
                                                          {

                                                              // This is the same root hint the side menu sends
                                                              // before its navigations, and it is sent before the
                                                              // target is shown.
                                                              ChangePresentation(new RootPresentationHint());
                                                              ShowViewModel<GuidelineToolTypeViewModel>(
                                                                  new GuidelineToolTypeViewModel.InitPackage(
                                                                      TextForCongenitalMuscleDiseaseNavigation));
                                                          });

                return _navigateCongenitalMuscleDiseaseCommand;
            }
        }

        public ICommand NavigateLimbGirldeCommand
        {
            get
            {
                _navigateLimbGirldeCommand = _navigateLimbGirldeCommand ??
                                             new MvxCommand(() =>
                                             {

                                                 ChangePresentation(new RootPresentationHint());
                                                 ShowViewModel<GuidelineToolTypeViewModel>(
                                                     new GuidelineToolTypeViewModel.InitPackage("Limb"));
                                             });


                return _navigateLimbGirldeCommand;
            }
        }

        public ICommand NavigateFshCommand
        {
            get
            {
                _navigateFshCommand = _navigateFshCommand ??
                                      new MvxCommand(() =>
                                      {

                                          ChangePresentation(new RootPresentationHint());
                                          // "Fsh" must stay equal to the Id that
                                          // AppContainerViewModel maps to Section.Fsh, or the
                                          // matching menu entry is not recognised.
                                          ShowViewModel<GuidelineToolTypeViewModel>(new GuidelineToolTypeViewModel.InitPackage("Fsh"));
                                      });

                return _navigateFshCommand;
            }
        }

        public ICommand ShowTabsCommand
        {
            get
            {
                _navigateTabCommand = _navigateTabCommand ??
                                      new MvxCommand(() => { ShowViewModel<NeurologistTabViewModel>(); });

                return _navigateTabCommand;
            }
        }


        /// <summary>
        /// locationService must be non-null, since Start is called on it directly. Every new
        /// HomeViewModel calls Start again.
        /// </summary>
        public HomeViewModel(IMvxWebBrowserTask webBrowser, ILocationService locationService)
        {
            _webBrowser = webBrowser;
            _locationService = locationService;
            _locationService.Start();
        }
    }
}

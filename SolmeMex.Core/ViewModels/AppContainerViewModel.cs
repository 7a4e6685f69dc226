/*
 * Drives the app's side menu. The constructor builds a fixed list of six entries, each pairing a
 * Section with a title taken from HomeViewModel's constants. Binding SelectMenuItemCommand maps a
 * chosen entry's Section to a navigation: it usually sends a RootPresentationHint and then shows
 * the target view model, and for one entry it opens the online guidelines page in a browser.
 * GetSectionForViewModelType works in the other direction, turning a navigation request (its view
 * model type plus its "Id" parameter) back into a Section.
 */
using System.Collections.Generic;
using System.Windows.Input;
using JALTATO.FindNeurologistApi.ViewModels;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;

namespace SolmeMex.Core.ViewModels
{
    public class AppContainerViewModel : BaseViewModel
    {
        #region Properties

        private List<MenuViewModel> _menuItemList;

        /// <summary>
        /// The setter raises change notification so a bound menu refreshes when the list is
        /// replaced. The constructor writes the field directly and raises nothing.
        /// </summary>
        public List<MenuViewModel> MenuItemList
        {
            get { return _menuItemList; }
            set
            {
                _menuItemList = value;
                RaisePropertyChanged(() => MenuItemList);
            }
        }

        /// <summary>
        /// The menu uses only six of these values. Unknown and the Clinician/Patient variants are
        /// produced only by GetSectionForViewModelType, and the command switch also accepts
        /// GuidelinesClinician and GuidelinesPatient.
        /// </summary>
        public enum Section
        {
            Unknown,
            Home,
            Fsh,
            FshClinician,
            FshPatient,
            CongenitalMuscleDisease,
            CongenitalMuscleDiseaseClinician,
            CongenitalMuscleDiseasePatient,
            LimbGirdle,
            GuidelinesClinician,
            GuidelinesPatient,
            Search,
            AllGuides,
        };
        #endregion

        #region Ctro
        public AppContainerViewModel()
        {
            // List order is the order the menu shows its entries.
            _menuItemList = new List<MenuViewModel>()
            {
                new MenuViewModel(){Section = Section.Home,Title = "Home"},
                new MenuViewModel(){Section = Section.CongenitalMuscleDisease,Title = HomeViewModel.TextForCongenitalMuscleDiseaseNavigation},
                new MenuViewModel(){Section = Section.LimbGirdle,Title = HomeViewModel.TextForLimbGirdleNavigation},
                new MenuViewModel(){Section = Section.Fsh,Title = HomeViewModel.TextForFshNavigation},
                new MenuViewModel(){Section = Section.Search,Title = HomeViewModel.TextForNeurologistSearchNavigation},
                new MenuViewModel(){Section = Section.AllGuides,Title = HomeViewModel.TextForOnlineGuidesNavigation},
            };
        }
        #endregion

        #region Command for Side Menu
        private MvxCommand<MenuViewModel> _selectMenuItemCommand;

        public ICommand SelectMenuItemCommand
        {
            get
            {
                // The command is created on the first get and cached, so every later get returns
                // the same instance.
                return _selectMenuItemCommand ??
                       (_selectMenuItemCommand = new MvxCommand<MenuViewModel>(ExecuteSelectMenuItemCommand));
            }
        }

        void ExecuteSelectMenuItemCommand(MenuViewModel menuViewModel)
        {
            // menuViewModel must be non-null. A Section with no case here, such as Unknown or
            // FshClinician, does nothing.
            switch (menuViewModel.Section)
            {
                case Section.Home:
                    ChangePresentation(new RootPresentationHint());
                    // The entry's Id is passed to the new view model as an anonymous-object
                    // navigation parameter.
                    ShowViewModel<HomeViewModel>(new { Id = menuViewModel.Id });
                    break;
                case Section.CongenitalMuscleDisease:
                    ChangePresentation(new RootPresentationHint());
                    // The strings passed for Congenital, Limb and Fsh are the same ones
                    // GetSectionForViewModelType compares against the "Id" parameter for this view
                    // model type.
                    ShowViewModel<GuidelineToolTypeViewModel>(
                        new GuidelineToolTypeViewModel.InitPackage(HomeViewModel.TextForCongenitalMuscleDiseaseNavigation));
                    break;
                case Section.LimbGirdle:
                    ChangePresentation(new RootPresentationHint());
                    ShowViewModel<GuidelineToolTypeViewModel>(
                        new GuidelineToolTypeViewModel.InitPackage("Limb"));
                    break;
                case Section.Fsh:
                    ChangePresentation(new RootPresentationHint());
                    ShowViewModel<GuidelineToolTypeViewModel>(
                        new GuidelineToolTypeViewModel.InitPackage("Fsh"));
                    break;
                case Section.GuidelinesClinician:
                    ChangePresentation(new RootPresentationHint());
                    ShowViewModel<GuidelineViewModel>(
                        new GuidelineViewModel.InitPackage("ClinicianGuideline"));
                    break;
                case Section.GuidelinesPatient:
                    ChangePresentation(new RootPresentationHint());
                    ShowViewModel<GuidelineViewModel>(
                        new GuidelineViewModel.InitPackage("PatientGuideline"));
                    break;
                case Section.Search:
                    ChangePresentation(new RootPresentationHint());
                    ShowViewModel<NeurologistTabViewModel>(
                        new { menuViewModel.Id });
                    break;
                case Section.AllGuides:
                    // The browser task is resolved at call time and no root hint is sent, so the
                    // current screen stays in place beneath the browser.
                    var task = Mvx.Resolve<IMvxWebBrowserTask>();
                    task.ShowWebPage("https://www.jaltato.com/guidelines");
                    break;
            }
        }
        #endregion


        #region Shared Members

        public Section GetSectionForViewModelType(MvxViewModelRequest request)
        {

            // Checks run in order and the first match wins.
            if (request.ViewModelType == typeof(HomeViewModel))
                return Section.Home;

            // The "Id" comparisons run only when ParameterValues is non-null and contains "Id";
            // otherwise control falls through to the later checks. For example, Id
            // "CmdPatientGuideline" returns CongenitalMuscleDiseasePatient, while Id "Other"
            // matches nothing and ends at Unknown.
            if (request.ViewModelType == typeof(GuidelineViewModel) && request.ParameterValues != null &&
                request.ParameterValues.ContainsKey("Id"))
            {
                var id = request.ParameterValues["Id"];

                if (id == "ClinicianGuideline")
                {
                    return Section.GuidelinesClinician;
                }

                if (id == "PatientGuideline")
                {
                    return Section.GuidelinesPatient;
                }

                if (id == "CmdClinicianGuideline")
                {
                    return Section.CongenitalMuscleDiseaseClinician;
                }

                if (id == "CmdPatientGuideline")
                {
                    return Section.CongenitalMuscleDiseasePatient;
                }

                if (id == "FshClinicianGuideline")
                {
                    return Section.FshClinician;
                }

                if (id == "FshPatientGuideline")
                {
                    return Section.FshPatient;
                }
            }

            // String == is an ordinal, case-sensitive comparison, so Id "limb" does not match
            // "Limb" and yields Unknown.
            if (request.ViewModelType == typeof(GuidelineToolTypeViewModel) && request.ParameterValues != null &&
                request.ParameterValues.ContainsKey("Id"))
            {
                var id = request.ParameterValues["Id"];

                if (id == "Congenital")
                {
                    return Section.CongenitalMuscleDisease;
                }

                if (id == "Limb")
                {
                    return Section.LimbGirdle;
                }

                if (id == "Fsh")
                {
                    return Section.Fsh;
                }
            }

            // Any NeurologistTabViewModel request maps to Search, whatever its parameters.
            if (request.ViewModelType == typeof(NeurologistTabViewModel))
                return Section.Search;

           

            // Reached for every other view model type, and for an unmatched Id.
            return Section.Unknown;
        }
        #endregion

    }
}

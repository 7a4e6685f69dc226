/*
 * Shows the choice between the clinician and patient summaries for one guideline family. Init
 * stores the family key from the package. HeaderText and the two commands map that key
 * (Congenital, Limb or Fsh) to a header and to GuidelineViewModel content ids. Each command resets
 * the presentation to the root, reports to analytics, and then opens GuidelineViewModel with the
 * mapped id.
 */
using System.Windows.Input;
using Cirrious.MvvmCross.ViewModels;

namespace SolmeMex.Core.ViewModels
{
    public class GuidelineToolTypeViewModel : MvxViewModel
    {
        /// <summary>
        /// These are the keys carried in InitPackage.Id. LeftPanelViewModel sends them, and the
        /// three switches below match on them.
        /// </summary>
        public const string Congenital = "Congenital";
        public const string Limb = "Limb";
	    public const string Fsh = "Fsh";
        public const string CongenitalHeader = "Congenital";
        public const string LimbHeader = "Limb-Girdle";
	    public const string FshHeader = "FSHD";
        public const string TextForGuidelineClinicianNavigation = "Clinician Summary";
        public const string TextForGuidelinePatientNavigation = "Patient Summary";
        private MvxCommand _navigateClinicianGuidelineCommand;
        private MvxCommand _navigatePatientGuidelineCommand;
		private IAnalyticsService _analyticsService;

        public string CurrentGuideline { get; set; }
        /// <summary>
        /// It has a public parameterless constructor and a settable Id, so it can be built from
        /// navigation parameters; Id becomes CurrentGuideline.
        /// </summary>
        public class InitPackage
        {
            public string Id { get; set; }

            public InitPackage() { }

            public InitPackage(string id)
            {
                this.Id = id;
            }
        }

        public ICommand NavigateClinicianGuidelineCommand
        {
            get
            {
                // The command is created once and cached, so repeated reads of the property share
                // one instance. It reads CurrentGuideline when it runs, not when it is built.
                _navigateClinicianGuidelineCommand = _navigateClinicianGuidelineCommand ?? new MvxCommand(() =>
                {
                    ChangePresentation(new RootPresentationHint());
                    _analyticsService.ClinicianSummaryView(CurrentGuideline);
                    var package = new GuidelineViewModel.InitPackage(GetCurrentClinicianGuidelineId());
                    ShowViewModel<GuidelineViewModel>(package);
                });
                return _navigateClinicianGuidelineCommand;
            }
        }

        public ICommand NavigatePatientGuidelineCommand
        {
            get
            {
                _navigatePatientGuidelineCommand = _navigatePatientGuidelineCommand ?? new MvxCommand(() =>
                {
                    ChangePresentation(new RootPresentationHint());
                    _analyticsService.PatientSummaryView(CurrentGuideline);
                    var package = new GuidelineViewModel.InitPackage(GetCurrentPatientGuidelineId());
                    ShowViewModel<GuidelineViewModel>(package);
                });
                return _navigatePatientGuidelineCommand;
            }
        }

        /// <summary>
        /// Maps the family key to a patient content id; for example, Limb gives PatientGuideline.
        /// Any other key, including null, gives null, and LoadGuidlineContent then leaves the
        /// content as it is.
        /// </summary>
        private string GetCurrentPatientGuidelineId()
        {
            switch (CurrentGuideline)
            {
                case Congenital:
                    return GuidelineViewModel.CongenitalMuscleDiseaseIdPatient;
                case Limb:
                    return GuidelineViewModel.GuidelineIdPatient;
				case Fsh:
					return GuidelineViewModel.FshIdPatient;
            }
            return null;
        }

        private string GetCurrentClinicianGuidelineId()
        {
            switch (CurrentGuideline)
            {
                case Congenital:
                    return GuidelineViewModel.CongenitalMuscleDiseaseIdClinician;
                case Limb:
                    return GuidelineViewModel.GuidlineIdClinician;
				case Fsh:
					return GuidelineViewModel.FshIdClinician;
            }
            return null;
        }

        /// <summary>
        /// Computed on each read from CurrentGuideline; for example, Fsh gives FSHD and an unknown
        /// key gives null.
        /// </summary>
        public string HeaderText { get { return GetHeaderText(); } }

        private string GetHeaderText()
        {
            switch (CurrentGuideline)
            {
                case Congenital:
                    return CongenitalHeader;
                case Limb:
                    return LimbHeader;
				case Fsh:
					return FshHeader;
            }
            return null;
        }

		public GuidelineToolTypeViewModel(IAnalyticsService analyticsService)
		{
			_analyticsService = analyticsService;
		}

        /// <summary>
        /// Sets the key that every mapping here depends on. A null package throws when Id is read.
        /// </summary>
        public void Init(InitPackage initPackage)
        {
            CurrentGuideline = initPackage.Id;
        }
    }
}

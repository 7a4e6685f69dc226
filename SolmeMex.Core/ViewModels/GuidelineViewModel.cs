/*
 * Shows one guideline's content tree and routes taps on its elements. Init has the guideline
 * service load every list from the Json folder. LoadGuidlineContent then picks one of the six
 * static lists by id and assigns it to ContentElementModelList, which raises a change notification
 * for the view. The element commands take a ContentElementModel and use its LinkReference, Text,
 * ImageReference or Description. With these they open a browser page, another guideline, a detail
 * page or a figure, reporting each one to analytics first.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows.Input;

using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.WebBrowser;
using Cirrious.MvvmCross.ViewModels;
using Cirrious.CrossCore.UI;

using SolmeMex.Core.Model;
using SolmeMex.Core.Services.DataStore;

namespace SolmeMex.Core.ViewModels
{
    public class GuidelineViewModel : MvxViewModel
    {
        /// <summary>
        /// These are the content ids that LoadGuidlineContent matches. GuidelineToolTypeViewModel
        /// and element LinkReference values for internal navigation pass these values.
        /// </summary>
        public const string GuidelineIdPatient = "PatientGuideline";
        public const string GuidlineIdClinician= "ClinicianGuideline";
        public const string CongenitalMuscleDiseaseIdPatient = "CmdPatientGuideline";
        public const string CongenitalMuscleDiseaseIdClinician = "CmdClinicianGuideline";
		public const string FshIdPatient = "FshPatientGuideline";
		public const string FshIdClinician = "FshClinicianGuideline";

        private MvxCommand<ContentElementModel> _navigateExternalCommand;
        private MvxCommand<ContentElementModel> _navigateInternalCommand;
        private MvxCommand<ContentElementModel> _changeContentCommand;
        private MvxCommand<ContentElementModel> _navigateDetailViewCommand;
    	private MvxCommand<ContentElementModel> _navigateFigureViewCommand;
        private IAnalyticsService _analyticsService;
	    /// <summary>
	    /// It starts as an empty list, so the view can bind before Init runs. It is later replaced
	    /// by a reference to the shared static list, not a copy.
	    /// </summary>
	    private List<ContentElementModel> _contentElementModelList = new List<ContentElementModel>();
        private string _selectedGuidelineId;
	    private readonly IMvxWebBrowserTask webBrowser;

	    public GuidelineViewModel(IMvxWebBrowserTask webBrowser, IAnalyticsService analyticsService)
	    {
	        this.webBrowser = webBrowser;
	        _analyticsService = analyticsService;
	    }

		public ICommand ChangeContentCommand
		{
			get
			{
				// The command is created once and cached, and its argument is the tapped element.
				_changeContentCommand = _changeContentCommand ?? new MvxCommand<ContentElementModel>(ChangeContent);
				return _changeContentCommand;
			}
		}

        public List<ContentElementModel> ContentElementModelList
		{
			get { return _contentElementModelList; }
			set
			{
			    _contentElementModelList = value;
				RaisePropertyChanged(() => ContentElementModelList);
			}
		}

        public ICommand NavigateExternalCommand
		{
			get
			{
				_navigateExternalCommand = _navigateExternalCommand ?? new MvxCommand<ContentElementModel>(NavigateExternal);
				return _navigateExternalCommand;
			}
		}

        public ICommand NavigateInternalCommand
		{
			get
			{
				_navigateInternalCommand = _navigateInternalCommand ?? new MvxCommand<ContentElementModel>(NavigateInternal);
				return _navigateInternalCommand;
			}
		}

        public ICommand NavigateDetailViewCommand
        {
            get
            {
                _navigateDetailViewCommand = _navigateDetailViewCommand ?? new MvxCommand<ContentElementModel>(NavigateDetailView);
                return _navigateDetailViewCommand;
            }
        }

		public ICommand NavigateFigureViewCommand
		{
			get
			{
				_navigateFigureViewCommand = _navigateFigureViewCommand ?? new MvxCommand<ContentElementModel>(NavigateFigureView);
				return _navigateFigureViewCommand;
			}
		}

        public class InitPackage
        {
            public string Id { get; set; }

            public InitPackage() { }

            public InitPackage(string id)
            {
                this.Id = id;
            }
        }

		/// <summary>
		/// Reuses the element's LinkReference as a guideline id, swapping the shown list in place
		/// without navigating.
		/// </summary>
		private void ChangeContent(ContentElementModel contentElementModel)
		{
			LoadGuidlineContent(contentElementModel.LinkReference);
		}

    	/// <summary>
    	/// Every Init rereads and reparses all six JSON files, replacing the shared static lists,
    	/// before it selects the content. A null package throws when Id is read.
    	/// </summary>
    	public void Init (InitPackage initPackage)
        {
            var guidelineDataStore = Mvx.Resolve<IGuidelineService>();
            guidelineDataStore.LoadGuidelinesList("Json");
            LoadGuidlineContent(initPackage.Id);
        }

        /// <summary>
        /// An id that matches none of the six constants leaves the current list unchanged. For
        /// example, CmdPatientGuideline assigns GuidelineService.CmdPatientGuidelines.
        /// </summary>
        public void LoadGuidlineContent(string guidelineId)
        {
            // A null id equals the initial null value here, so it returns without changing the
            // content.
            if (_selectedGuidelineId == guidelineId)
                return;

            if (guidelineId == GuidlineIdClinician)
                LoadClinicianGuidlineContent();
            else if (guidelineId == GuidelineIdPatient)
                LoadPatientGuidlineContent();
            else if (guidelineId == CongenitalMuscleDiseaseIdClinician)
                LoadCmdClinicianGuidlineContent();
            else if (guidelineId == CongenitalMuscleDiseaseIdPatient)
                LoadCmdPatientGuidlineContent();
			else if(guidelineId == FshIdClinician)
				LoadFshClinicianGuidelineContent();
			else if(guidelineId == FshIdPatient)
				LoadFshPatientGuidelineContent();
        }

	    /// <summary>
	    /// If the service has not loaded yet, the static property is null and the view receives a
	    /// null list.
	    /// </summary>
	    private void LoadFshPatientGuidelineContent()
	    {
			ContentElementModelList = GuidelineService.FshPatientGuidelines;
	    }

        private void LoadPatientGuidlineContent()
	    {
            ContentElementModelList = GuidelineService.PatientGuidelines;
	    }

        private void LoadCmdPatientGuidlineContent()
        {
            ContentElementModelList = GuidelineService.CmdPatientGuidelines;
        }

		private void LoadFshClinicianGuidelineContent()
		{
			ContentElementModelList = GuidelineService.FshCliniciansGuidelines;
		}

        private void LoadClinicianGuidlineContent()
        {
            ContentElementModelList = GuidelineService.CliniciansGuidelines;
        }

        private void LoadCmdClinicianGuidlineContent()
        {
            ContentElementModelList = GuidelineService.CmdCliniciansGuidelines;
        }

        /// <summary>
        /// Opens LinkReference in the platform browser after reporting it to analytics.
        /// </summary>
        private void NavigateExternal(ContentElementModel navigationElementModel)
        {
            _analyticsService.WebLinkView(navigationElementModel.LinkReference);
			webBrowser.ShowWebPage(navigationElementModel.LinkReference);
        }

		/// <summary>
		/// The replace hint is sent before a new GuidelineViewModel is shown. That new view model's
		/// Init reloads the JSON and loads the linked id.
		/// </summary>
		private void NavigateInternal(ContentElementModel navigationElementModel)
		{
			var presentationHint = new ReplacePresentationHint();
			ChangePresentation(presentationHint);
			var guidelineId = navigationElementModel.LinkReference;
            var package = new GuidelineViewModel.InitPackage(guidelineId);
            _analyticsService.SwitchSummaryView(guidelineId);
			ShowViewModel<GuidelineViewModel>(package);
		}

        private void NavigateDetailView(ContentElementModel navigationElementModel)
        {
            _analyticsService.GuidelineDetailView(navigationElementModel.LinkReference);
            // The anonymous object's properties become navigation parameters, and guidelineId
            // matches the parameter name of GuidelineDetailViewModel.Init.
            ShowViewModel<GuidelineDetailViewModel>(new { guidelineId = navigationElementModel.LinkReference });
        }

		private void NavigateFigureView(ContentElementModel navigationElementModel)
		{
		    // Analytics receives the figure's Text, not its link.
		    _analyticsService.GuidelineFigureView(navigationElementModel.Text);
			// These property names must match the parameter names of FigureViewModel.Init. The
			// element's LinkReference is passed as the figure header.
			ShowViewModel<FigureViewModel>(new { text = navigationElementModel.Text, image = navigationElementModel.ImageReference, header = navigationElementModel.LinkReference, description = navigationElementModel.Description });
		}
    }
}

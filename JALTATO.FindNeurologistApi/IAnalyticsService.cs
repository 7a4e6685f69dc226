/*
 * Declares the analytics hooks that view models call as screens and links are shown: results views
 * receive the full search criteria, and detail views receive the neurologist's id.
 */
using JALTATO.FindNeurologistApi.Model;

namespace JALTATO.FindNeurologistApi
{
	public interface IAnalyticsService
	{
		void ClinicianSummaryView (string guideline);
		void PatientSummaryView (string guideline);
		void GuidelineDetailView(string guidelineId);
		void GuidelineFigureView(string header);
		void SwitchSummaryView(string reference);
		void WebLinkView(string link);
		
		void NeurologistSearchView();
		void NeurologistResultsView (SearchCriteria criteria);
		void NeurologistDetailView (int id);

		void HomeView();
	}
}

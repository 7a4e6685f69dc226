/*
 * Screen-view tracking contract with one method per screen, each taking the value that tells views
 * apart, such as a guideline name, web link, search criteria or neurologist id.
 */
using JALTATO.FindNeurologistApi.Model;

namespace SolmeMex.Core
{
    public interface IAnalyticsService
    {
        void ClinicianSummaryView(string guideline);

        void PatientSummaryView(string guideline);

        void GuidelineDetailView(string guidelineId);

        void GuidelineFigureView(string header);

        void SwitchSummaryView(string reference);

        void WebLinkView(string link);

        void NeurologistSearchView();

        void NeurologistResultsView(SearchCriteria criteria);

        void NeurologistDetailView(int id);

        void HomeView();

        void GuidelineToolTypesView(string guideline);
    }
}

/*
 * Sends screen-view events to Xamarin Insights through the static Insights.Track call. Each method
 * fixes an event name and, when it takes an argument, wraps that value in a small string
 * dictionary of properties; the two argument-less views pass null instead. The class holds no
 * state, so its methods can be called in any order and from any screen.
 */
using System.Collections.Generic;
using JALTATO.FindNeurologistApi.Model;
using Xamarin;

namespace SolmeMex.Core
{
    /// <summary>
    /// One class satisfies both this namespace's IAnalyticsService and the neurologist API's
    /// interface of the same name, so code that depends on either interface can be given this same
    /// tracker.
    /// </summary>
    public class AnalyticsService : IAnalyticsService, JALTATO.FindNeurologistApi.IAnalyticsService
    {
        public AnalyticsService()
        {
        }

        public void ClinicianSummaryView(string guideline)
        {
            var methodName = "ClinicianSummary";
            // Property keys are case-sensitive strings and their casing differs between methods
            // ("Guideline" here, "guideline" in GuidelineToolTypeView), so renaming a key changes
            // the property name that gets sent.
            Dictionary<string, string> dic = new Dictionary<string, string>() { { "Guideline", guideline } };
            Insights.Track(methodName, dic);
        }

        public void PatientSummaryView(string guideline)
        {
            var methodName = "PatientSummary";
            Dictionary<string, string> dic = new Dictionary<string, string>() { { "Guideline", guideline } };
            Insights.Track(methodName, dic);
        }

        public void GuidelineDetailView(string guidelineId)
        {
            var methodName = "GuidelineDetail";
            Dictionary<string, string> dic = new Dictionary<string, string>() { { "GuidelineId", guidelineId } };
            Insights.Track(methodName, dic);
        }

        public void GuidelineFigureView(string header)
        {
            var methodName = "GuidelineFigure";
            Dictionary<string, string> dic = new Dictionary<string, string>() { { "header", header } };
            Insights.Track(methodName, dic);
        }

        public void SwitchSummaryView(string reference)
        {
            var methodName = "SwitchSummaryView";
            Dictionary<string, string> dic = new Dictionary<string, string>() { { "reference", reference } };
            Insights.Track(methodName, dic);
        }

        public void WebLinkView(string link)
        {
            var methodName = "WebLinkView";
            Dictionary<string, string> dic = new Dictionary<string, string>() { { "link", link } };
            Insights.Track(methodName, dic);
        }

        public void NeurologistSearchView()
        {
            var methodName = "NeurologistSearchView";
            // Null rather than an empty dictionary is passed, so the event is tracked with no
            // properties at all.
            Insights.Track(methodName, null);
        }

        public void NeurologistResultsView(SearchCriteria criteria)
        {
            var methodName = "NeurologistResultsView";
            // Criteria must be non-null, or this throws before anything is tracked; null City,
            // CityOrZip or Zip values are still allowed as dictionary values.
            Dictionary<string, string> dic = new Dictionary<string, string>() {
                { "City", criteria.City} ,
                { "CityOrZip", criteria.CityOrZip} ,
                { "Zip", criteria.Zip}
            };
            Insights.Track(methodName, dic);
        }

        public void NeurologistDetailView(int id)
        {
            var methodName = "NeurologistDetailView";
            // Insights properties are strings, so the id is converted with ToString; for example,
            // 42 is sent as "42".
            Dictionary<string, string> dic = new Dictionary<string, string>() { { "memberId", id.ToString() } };
            Insights.Track(methodName, dic);
        }

        public void HomeView()
        {
            var methodName = "HomeView";
            Insights.Track(methodName, null);
        }

        public void GuidelineToolTypesView(string guideline)
        {
            var methodName = "GuidelineToolTypesView";
            Dictionary<string, string> dic = new Dictionary<string, string>() { { "guideline", guideline } };
            Insights.Track(methodName, dic);
        }
    }
}

/*
 * Exercises the core view models directly, with no screens. Each test builds a fresh TestApp,
 * loads view models from requests and executes their commands. TestApp records navigation requests
 * and presentation hints in Navigation, browser, call and alert actions in Phone, and tracked
 * analytics in Events, and the tests assert on those lists. Every TestApp replaces the container's
 * registrations and clears the tracked events, so a test must build its TestApp before it resolves
 * anything.
 */
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.MvvmCross.ViewModels;
using SolmeMex.Core;
using SolmeMex.Core.Model;
using SolmeMex.Core.Services.DataStore;
using SolmeMex.Core.ViewModels;
using Xunit;
using Section = SolmeMex.Core.ViewModels.AppContainerViewModel.Section;

namespace SolmeMex.Tests
{
    public class CoreTests
    {
        [Fact]
        public void StartShowsTheContainerWithOneAnalyticsServiceForBothParts()
        {
            // App.Initialize registers the IMvxAppStart resolved below, and its Start is expected
            // to show the container, which ShowViewModel records as the last request.
            var app = new TestApp();
            Mvx.Resolve<IMvxAppStart>().Start();
            Assert.Equal(typeof(AppContainerViewModel), app.LastRequest.ViewModelType);
            // Assert.Same requires both interfaces to resolve to one instance, so events from the
            // finder and from the core reach the same analytics service.
            Assert.Same(Mvx.Resolve<IAnalyticsService>(), Mvx.Resolve<JALTATO.FindNeurologistApi.IAnalyticsService>());
        }

        [Theory]
        [InlineData(Section.Home, typeof(HomeViewModel))]
        [InlineData(Section.CongenitalMuscleDisease, typeof(GuidelineToolTypeViewModel))]
        [InlineData(Section.LimbGirdle, typeof(GuidelineToolTypeViewModel))]
        [InlineData(Section.Fsh, typeof(GuidelineToolTypeViewModel))]
        [InlineData(Section.Search, typeof(JALTATO.FindNeurologistApi.ViewModels.NeurologistTabViewModel))]
        public void EachMenuEntryOpensItsSectionFromTheRootAndIsMarkedAgain(Section section, System.Type viewModelType)
        {
            var app = new TestApp();
            // A null parameter object gives a request with no parameter values, as when the view
            // model opens with no arguments.
            var container = app.Load<AppContainerViewModel>(null);
            // The menu item is found by its Section, and Single fails if a section appears twice
            // or not at all in MenuItemList.
            container.SelectMenuItemCommand.Execute(container.MenuItemList.Single(m => m.Section == section));
            // A RootPresentationHint must be recorded before the request, so each menu entry
            // clears the stack down to the container before it shows its section.
            Assert.IsType<RootPresentationHint>(app.Navigation[0]);
            Assert.Equal(viewModelType, app.LastRequest.ViewModelType);
            // Three sections open the same GuidelineToolTypeViewModel, so
            // GetSectionForViewModelType must tell them apart by the request's parameter values,
            // not by its type alone.
            Assert.Equal(section, container.GetSectionForViewModelType(app.LastRequest));
        }

        [Fact]
        public void MenuOrderAndAllGuidelinesInTheBrowser()
        {
            var app = new TestApp();
            var container = app.Load<AppContainerViewModel>(null);
            // The titles are compared in order, so inserting or moving a menu entry breaks this
            // line and the test that takes the last entry as the browser one.
            Assert.Equal(new[] { "Home", "Congenital", "Limb-Girdle", "FSHD", "Find a Neurologist", "All Guidelines" }, container.MenuItemList.Select(m => m.Title));
            container.SelectMenuItemCommand.Execute(container.MenuItemList.Last());
            // The browser entry records neither a hint nor a request; the only trace is the single
            // web entry in Phone.
            Assert.Empty(app.Navigation);
            Assert.Equal("web https://www.jaltato.com/guidelines", app.Phone.Single());
        }

        [Theory]
        [InlineData("ClinicianGuideline", Section.GuidelinesClinician)]
        [InlineData("CmdPatientGuideline", Section.CongenitalMuscleDiseasePatient)]
        [InlineData("FshClinicianGuideline", Section.FshClinician)]
        [InlineData("Other", Section.Unknown)]
        public void GuidelineRequestsMapToTheirSection(string id, Section section)
        {
            // The instance is discarded and is built only so the container is reset and
            // initialized before the view model is constructed.
            new TestApp();
            var container = new AppContainerViewModel();
            // ToParameterValues turns the InitPackage's properties into the request's string
            // dictionary, as real navigation does, so this request matches what the guideline
            // screen receives.
            var request = new MvxViewModelRequest(typeof(GuidelineViewModel), MvxViewModelRequest.ToParameterValues(new GuidelineViewModel.InitPackage(id)));
            Assert.Equal(section, container.GetSectionForViewModelType(request));
            // A GuidelineViewModel request with no parameters at all maps to Unknown rather than
            // failing, as an id with no section does.
            Assert.Equal(Section.Unknown, container.GetSectionForViewModelType(new MvxViewModelRequest(typeof(GuidelineViewModel))));
        }

        [Fact]
        public void HomeOpensEachToolTheFinderAndTheLibrary()
        {
            var app = new TestApp();
            var home = app.Load<HomeViewModel>(null);
            // Started becomes true only through TestApp's IMvxLocationWatcher.Start, so loading
            // HomeViewModel must start watching the location.
            Assert.True(app.Started);
            home.NavigateCongenitalMuscleDiseaseCommand.Execute(null);
            home.NavigateLimbGirldeCommand.Execute(null);
            home.NavigateFshCommand.Execute(null);
            home.ShowTabsCommand.Execute(null);
            home.NavigateAllGuidesOnline.Execute(null);
            // Five commands run, but the library command only opens the browser, so four view
            // model requests are recorded among the hints.
            var requests = app.Navigation.OfType<MvxViewModelRequest>().ToList();
            // The three tool commands pass the ids Congenital, Limb and Fsh in that order through
            // GuidelineToolTypeViewModel's parameters.
            Assert.Equal(new[] { "Congenital", "Limb", "Fsh" }, requests.Take(3).Select(r => r.ParameterValues["Id"]));
            Assert.Equal(typeof(JALTATO.FindNeurologistApi.ViewModels.NeurologistTabViewModel), requests[3].ViewModelType);
            // Only three root hints are recorded among the four navigations, so not every command
            // from Home resets the stack.
            Assert.Equal(3, app.Navigation.OfType<RootPresentationHint>().Count());
            Assert.Equal("web https://www.jaltato.com/guidelines", app.Phone.Single());
        }

        [Theory]
        [InlineData("Congenital", "Congenital", "CmdClinicianGuideline", "CmdPatientGuideline")]
        [InlineData("Limb", "Limb-Girdle", "ClinicianGuideline", "PatientGuideline")]
        [InlineData("Fsh", "FSHD", "FshClinicianGuideline", "FshPatientGuideline")]
        public void ToolTypeShowsTheHeaderAndOpensBothSummaries(string id, string header, string clinician, string patient)
        {
            var app = new TestApp();
            // The id chooses both the header and the two guideline ids. For example, Limb gives
            // the header Limb-Girdle and the ids ClinicianGuideline and PatientGuideline.
            var toolType = app.Load<GuidelineToolTypeViewModel>(new GuidelineToolTypeViewModel.InitPackage(id));
            Assert.Equal(header, toolType.HeaderText);
            toolType.NavigateClinicianGuidelineCommand.Execute(null);
            Assert.Equal(clinician, app.LastRequest.ParameterValues["Id"]);
            toolType.NavigatePatientGuidelineCommand.Execute(null);
            Assert.Equal(patient, app.LastRequest.ParameterValues["Id"]);
            // Loading the tool type tracks nothing. Each summary command tracks exactly one event,
            // in the order executed.
            Assert.Equal(new[] { "ClinicianSummary", "PatientSummary" }, app.Events);
            // The first recorded navigation is a root hint, so opening a summary from a tool type
            // also clears the stack first.
            Assert.IsType<RootPresentationHint>(app.Navigation[0]);
        }

        [Fact]
        public void AllSixGuidelinesLoadAndTogetherDrawEveryElementType()
        {
            var app = new TestApp();
            var ids = new[] { "ClinicianGuideline", "PatientGuideline", "CmdClinicianGuideline", "CmdPatientGuideline", "FshClinicianGuideline", "FshPatientGuideline" };
            // The six guideline ids are loaded in turn, and the element types of all their lists
            // are merged into one distinct set.
            var types = ids.SelectMany(id => app.Load<GuidelineViewModel>(new GuidelineViewModel.InitPackage(id)).ContentElementModelList)
                .Select(e => e.ElementType).Distinct();
            // The expected set is every const field on ContentElementModel, read by reflection and
            // cast to string. A new element-type constant therefore fails this test until some
            // guideline uses it, and a non-string const would make the cast throw.
            var expected = typeof(ContentElementModel).GetFields().Where(f => f.IsLiteral).Select(f => (string)f.GetValue(null));
            Assert.Equal(expected.OrderBy(t => t), types.OrderBy(t => t));
        }

        [Fact]
        public void InternalNavigationSwitchesBetweenTheTwoSummaries()
        {
            var app = new TestApp();
            var guideline = app.Load<GuidelineViewModel>(new GuidelineViewModel.InitPackage("FshClinicianGuideline"));
            // The FSH clinician summary's internal navigation element carries the patient
            // summary's id as LinkReference.
            var navigation = guideline.ContentElementModelList.First(e => e.ElementType == ContentElementModel.ElementTypeNavigationInternal);
            Assert.Equal("FshPatientGuideline", navigation.LinkReference);
            guideline.ChangeContentCommand.Execute(navigation);
            // Assert.Same shows that ChangeContentCommand makes the view model's list the static
            // FshPatientGuidelines instance itself and records no navigation.
            Assert.Same(GuidelineService.FshPatientGuidelines, guideline.ContentElementModelList);
            Assert.Empty(app.Navigation);
            guideline.NavigateInternalCommand.Execute(navigation);
            // NavigateInternalCommand instead records a ReplacePresentationHint before its
            // request, so the new summary takes the current screen's place rather than stacking on
            // it.
            Assert.IsType<ReplacePresentationHint>(app.Navigation[0]);
            Assert.Equal("FshPatientGuideline", app.LastRequest.ParameterValues["Id"]);
            // Only the navigating switch is tracked; the in-place content change logs no event.
            Assert.Equal(new[] { "SwitchSummaryView" }, app.Events);
        }

        [Fact]
        public void LinksOpenTheDetailPageTheBrowserAndTheFigure()
        {
            var app = new TestApp();
            var guideline = app.Load<GuidelineViewModel>(new GuidelineViewModel.InitPackage("ClinicianGuideline"));
            var link = guideline.ContentElementModelList.First(e => e.ElementType == ContentElementModel.ElementTypeLink);
            guideline.NavigateDetailViewCommand.Execute(link);
            // Load<T>() with no argument loads the view model of the request just recorded and
            // checks its type, so Url must come from the link's LinkReference through the request
            // parameters.
            Assert.Equal(link.LinkReference, app.Load<GuidelineDetailViewModel>().Url);
            // The external link is the first sub-element of the first multi-link element, not a
            // top-level element.
            var fullGuideline = guideline.ContentElementModelList.First(e => e.ElementType == ContentElementModel.ElementTypeMultiLink).SubContentElementModelList[0];
            guideline.NavigateExternalCommand.Execute(fullGuideline);
            Assert.Equal("web " + fullGuideline.LinkReference, app.Phone.Single());
            var figureElement = guideline.ContentElementModelList.First(e => e.ElementType == ContentElementModel.ElementFigureLink);
            guideline.NavigateFigureViewCommand.Execute(figureElement);
            var figure = app.Load<FigureViewModel>();
            // The figure view model maps LinkReference to Header and ImageReference to Image,
            // while Text and Description keep their names.
            Assert.Equal(new[] { figureElement.LinkReference, figureElement.Text, figureElement.ImageReference, figureElement.Description },
                new[] { figure.Header, figure.Text, figure.Image, figure.Description });
            // One event is tracked per command, in execution order, including the browser link.
            Assert.Equal(new[] { "GuidelineDetail", "WebLinkView", "GuidelineFigure" }, app.Events);
        }

        [Fact]
        public void LeftPanelNavigatesAndReportsAsWritten()
        {
            var app = new TestApp();
            var panel = app.Load<LeftPanelViewModel>(null);
            panel.NavigateCMDGuideline.Execute(null);
            panel.NavigateLGGuidelineCommand.Execute(null);
            panel.NavigateFSHGuidelineCommand.Execute(null);
            panel.NavigateListCommand.Execute(null);
            // Home is opened through a request like the others but tracks no event, so only four
            // events are recorded for six commands.
            panel.NavigateHomeCommand.Execute(null);
            panel.NavigateAllGuidesOnline.Execute(null);
            var requests = app.Navigation.OfType<MvxViewModelRequest>().ToList();
            Assert.Equal(new[] { "Congenital", "Limb", "Fsh" }, requests.Take(3).Select(r => r.ParameterValues["Id"]));
            Assert.Equal(new[] { "NeurologistTabViewModel", "HomeViewModel" }, requests.Skip(3).Select(r => r.ViewModelType.Name));
            // All five view model navigations from the panel are preceded by a root hint, unlike
            // those from Home.
            Assert.Equal(5, app.Navigation.OfType<RootPresentationHint>().Count());
            // All three guideline commands track the same GuidelineToolTypesView event, so the
            // events cannot tell which tool was opened.
            Assert.Equal(new[] { "GuidelineToolTypesView", "GuidelineToolTypesView", "GuidelineToolTypesView", "NeurologistSearchView" }, app.Events);
            // The browser address is read from App.GuidlinesWebAddress, so this test follows
            // whatever that constant holds.
            Assert.Equal("web " + App.GuidlinesWebAddress, app.Phone.Single());
        }

        [Fact]
        public void EachAnalyticsEventIsNamedAfterItsMethod()
        {
            new TestApp();
            var analytics = Mvx.Resolve<IAnalyticsService>();
            analytics.HomeView();
            analytics.NeurologistSearchView();
            analytics.NeurologistResultsView(new JALTATO.FindNeurologistApi.Model.SearchCriteria { City = "Springfield" });
            analytics.NeurologistDetailView(7);
            // TrackedEvents holds key/value pairs whose value is a dictionary of string
            // properties, cleared by each new TestApp.
            var events = Xamarin.Insights.TrackedEvents;
            Assert.Equal(new[] { "HomeView", "NeurologistSearchView", "NeurologistResultsView", "NeurologistDetailView" }, events.Select(e => e.Key));
            // The results event carries the search criteria's City as a property.
            Assert.Equal("Springfield", events[2].Value["City"]);
            // The detail event stores the integer member id as its string form, so 7 becomes "7"
            // under the key memberId.
            Assert.Equal("7", events[3].Value["memberId"]);
        }
    }
}

/*
 * Tests the neurologist finder's view models against the bundled data. Tabs loads
 * NeurologistTabViewModel, which holds the search, results and map view models. Search fills the
 * form, selects the search tab and runs SearchCommand, as a user would. Searches complete
 * asynchronously, so tests poll with TestApp.WaitFor, and the tab a search lands on shows which
 * kind of search ran. Position comes only through TestApp.Gps, either from the constructor
 * argument or later. The last two tests check the single data load and the distance formula on
 * their own.
 */
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Platform;
using Cirrious.MvvmCross.Plugins.ResourceLoader;
using JALTATO.FindNeurologistApi.Helper;
using JALTATO.FindNeurologistApi.Services.DataAccess;
using JALTATO.FindNeurologistApi.Model;
using JALTATO.FindNeurologistApi.ViewModels;
using Xunit;

namespace SolmeMex.Tests
{
    public class FinderTests
    {
        /// <summary>
        /// A latitude, longitude pair passed to TestApp, so a fix exists before anything starts
        /// watching.
        /// </summary>
        static readonly double[] Chicago = { 41.88, -87.63 };

        static NeurologistTabViewModel Tabs(TestApp app)
        {
            return app.Load<NeurologistTabViewModel>(null);
        }

        static List<string> Names(NeurologistTabViewModel tabs)
        {
            return tabs.SearchResultsViewModel.NeurologistList.Select(n => n.LastName).ToList();
        }

        static void Search(NeurologistTabViewModel tabs, string cityOrZip = null, string lastName = null, bool useCurrentLocation = false)
        {
            // All three fields are set, even to null or false, so one call fully describes the
            // search regardless of the defaults.
            tabs.SearchViewModel.CityOrZip = cityOrZip;
            tabs.SearchViewModel.LastName = lastName;
            tabs.SearchViewModel.UseCurrentLocation = useCurrentLocation;
            tabs.SelectedTabIndex = NeurologistTabViewModel.TabIndex2Search;
            tabs.SearchViewModel.SearchCommand.Execute(null);
        }

        [Fact]
        public void WithoutAPositionTheSearchTabOpensWithNoResults()
        {
            var tabs = Tabs(new TestApp());
            // SetInitialTab with no fix selects the search tab and leaves UseCurrentLocation off.
            tabs.SetInitialTab();
            Assert.Equal(NeurologistTabViewModel.TabIndex2Search, tabs.SelectedTabIndex);
            Assert.False(tabs.SearchViewModel.UseCurrentLocation);
            Assert.Equal("0 results", tabs.SearchResultsViewModel.NeurologistCountText);
        }

        [Fact]
        public void WithAPositionTheTabsStartWithASearchAroundIt()
        {
            var app = new TestApp(Chicago);
            var tabs = Tabs(app);
            tabs.SetInitialTab();
            // With a fix, SetInitialTab starts a search, so the test waits until the list exists
            // and the tabs are no longer busy.
            TestApp.WaitFor(() => tabs.SearchResultsViewModel.NeurologistList != null && !tabs.IsBusy);
            Assert.Equal(new[] { "Varkony", "Renwick" }, Names(tabs));
            Assert.Equal("2 results", tabs.SearchResultsViewModel.NeurologistCountText);
            Assert.True(tabs.SearchResultsViewModel.MapArea.HasCurrentLocation);
            app.Gps(41.95, -87.65);
            // A later fix still reaches the map, because TestApp keeps the success callback it was
            // given when watching started.
            Assert.Equal(41.95, tabs.SearchResultsViewModel.MapArea.CurrentLocationCoordinates.Latitude);
        }

        [Fact]
        public void ACitySearchLandsOnTheListByName()
        {
            var tabs = Tabs(new TestApp());
            Search(tabs, "springfield");
            TestApp.WaitFor(() => tabs.SelectedTabIndex == NeurologistTabViewModel.TabIndex1List);
            Assert.Equal(new[] { "Feld", "Halvorsen" }, Names(tabs));
            // After a city search with no position, the distance sort option, with id "D", is
            // disabled.
            Assert.False(tabs.SearchResultsViewModel.SortOrderList.Single(s => s.Id == "D").Enabled);
        }

        [Fact]
        public void ARadiusSearchLandsOnTheMapByDistance()
        {
            var app = new TestApp(Chicago);
            var tabs = Tabs(app);
            Search(tabs, useCurrentLocation: true);
            TestApp.WaitFor(() => tabs.SelectedTabIndex == NeurologistTabViewModel.TabIndex0Map);
            Assert.Equal("D", tabs.SearchResultsViewModel.SelectedSortOrder.Id);
            Assert.Equal(new[] { "Varkony", "Renwick" }, Names(tabs));
            // A radius search lands on the map tab sorted by distance, and the results event is
            // the last one tracked.
            Assert.Equal("NeurologistResultsView", app.Events.Last());
        }

        [Theory]
        [InlineData("99999", null)]
        [InlineData(null, "Nobody")]
        public void NoMatchGivesTheAlert(string cityOrZip, string lastName)
        {
            var app = new TestApp();
            var tabs = Tabs(app);
            Search(tabs, cityOrZip, lastName);
            // The no-match alert goes through IUserInteraction, which TestApp records in Phone, so
            // the test waits for that entry.
            TestApp.WaitFor(() => app.Phone.Count > 0);
            Assert.StartsWith("alert No results", app.Phone.Single());
        }

        [Fact]
        public void AZipSearchFindsThoseWithinTheRadiusOfItsCentre()
        {
            var tabs = Tabs(new TestApp());
            Search(tabs, "60611");
            TestApp.WaitFor(() => tabs.SelectedTabIndex == NeurologistTabViewModel.TabIndex1List);
            // A zip search returns those within the radius of the zip's centre, still listed by
            // last name, so Renwick precedes Varkony.
            Assert.Equal(new[] { "Renwick", "Varkony" }, Names(tabs));
        }

        [Fact]
        public void SortingByNameAndByDistance()
        {
            var tabs = Tabs(new TestApp(Chicago));
            tabs.SearchViewModel.State = tabs.SearchViewModel.StateList.Single(s => s.Abbreviation == "IL");
            Search(tabs);
            TestApp.WaitFor(() => tabs.SelectedTabIndex == NeurologistTabViewModel.TabIndex1List);
            // A state-only search lands on the list by name even with a position, returning all
            // four Illinois entries.
            Assert.Equal(new[] { "Feld", "Halvorsen", "Renwick", "Varkony" }, Names(tabs));
            var results = tabs.SearchResultsViewModel;
            // Setting SelectedSortOrder re-sorts the list at once, without running a command.
            results.SelectedSortOrder = results.SortOrderList.Single(s => s.Id == "D");
            Assert.Equal(new[] { "Varkony", "Renwick" }, Names(tabs).Take(2));
            // DistanceText shows one decimal followed by "miles".
            Assert.Equal("1.0 miles", results.NeurologistList[0].DistanceText);
        }

        [Fact]
        public void TheDetailShowsSubspecialtiesAndCalls()
        {
            var app = new TestApp();
            var tabs = Tabs(app);
            Search(tabs, "springfield");
            TestApp.WaitFor(() => tabs.SelectedTabIndex == NeurologistTabViewModel.TabIndex1List);
            tabs.SearchResultsViewModel.NavigateDetailCommand.Execute(tabs.SearchResultsViewModel.NeurologistList[1]);
            var detail = app.Load<NeurologistDetailViewModel>();
            Assert.Equal("Lena Halvorsen", detail.CurrentNeurologist.Name);
            Assert.True(detail.CurrentNeurologist.HasSubSpecialtyList);
            detail.CallNeurologistCommand.Execute(null);
            Assert.Equal("call Lena Halvorsen 2175550110", app.Phone.Single());
            Assert.Equal("NeurologistDetailView", app.Events.Last());
        }

        /// <summary>
        /// Wraps the real MvxResourceLoader and records every path read, so the test can count file
        /// loads.
        /// </summary>
        class CountingResourceLoader : IMvxResourceLoader
        {
            public readonly List<string> Reads = new List<string>();

            public string GetTextResource(string resourcePath)
            {
                Reads.Add(resourcePath);
                return new MvxResourceLoader().GetTextResource(resourcePath);
            }
        }

        [Fact]
        public void TheBundledDataIsLoadedOnce()
        {
            new TestApp();
            var loader = new CountingResourceLoader();
            // Registered after TestApp so it replaces the plugin's loader before the data service
            // is resolved.
            Mvx.RegisterSingleton<IMvxResourceLoader>(loader);
            var dataService = Mvx.Resolve<IDataService>();
            // Empty criteria match everything, so all eight bundled neurologists come back.
            Assert.Equal(8, dataService.SearchNeurologist(new SearchCriteria()).NeurologistByNameList.Count);
            dataService.AllStates();
            // Both the search and AllStates run, yet the neurologist file is read only once, so
            // the data service keeps the parsed file after the first read.
            Assert.Single(loader.Reads, "Json/neurologists.json");
        }

        [Fact]
        public void DistancesAreStatuteMilesAndZeroForTheSamePoint()
        {
            // The same point must give exactly zero.
            Assert.Equal(0, DistanceHelper.CalculateDistance(24.56, -81.8, 24.56, -81.8));
            // One degree of latitude is about 69.1 statute miles, and the comparison keeps one
            // decimal place.
            Assert.Equal(69.1, DistanceHelper.CalculateDistance(40, -90, 41, -90), 1);
        }
    }
}

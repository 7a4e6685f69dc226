/*
 * Drives the Android screens end to end through Device, starting from the launcher of the Droid
 * assembly, so layouts, element renderers and bindings are covered along with the view models.
 * Start gives each test a fresh database folder before booting. Each test then taps, types or goes
 * back, and reads what the app shows and does. Screen returns the top activity rendered as text,
 * Activities the back stack, and HandedOut the strings for browser, call and map requests and
 * alerts passed to the system, in the order they happened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AndroidStandIn;
using Cirrious.MvvmCross.Community.Plugins.Sqlite;
using SolmeMex.Core.Model;
using SolmeMex.Droid.Elements;
using Xunit;

namespace SolmeMex.Tests
{
    /// <summary>The screens, driven from the launcher through the device as the start program does.</summary>
    public class DeviceTests
    {
        static Device Start()
        {
            // Each start gets its own folder named by a new GUID, so no database written by one
            // test is read by another. The folder is set before Device.Start so startup already
            // uses it.
            MvxSQLiteConnectionFactory.DataFolder = Path.Combine(Path.GetTempPath(), "solmemex-tests", Guid.NewGuid().ToString("N"));
            // The Resource type only locates the app assembly whose launcher and activities the
            // device runs.
            return Device.Start(typeof(SolmeMex.Droid.Resource).Assembly);
        }

        static string Top(Device device)
        {
            // Screens are identified by activity class name, so renaming an activity breaks these
            // assertions.
            return device.TopActivity.GetType().Name;
        }

        [Fact]
        public void StartShowsTheContainerWithHomeAndTheMenu()
        {
            var device = Start();
            Assert.Equal("AppContainerActivity", Top(device));
            // Startup leaves exactly one activity on the stack; home is shown inside the
            // container, not as a separate activity.
            Assert.Single(device.Activities);
            device.Menu();
            var screen = device.Screen();
            // The selected menu entry is rendered with a leading "* ", so this checks that Home is
            // marked at start.
            Assert.Contains("* Home", screen);
            foreach (var entry in new[] { "Congenital", "Limb-Girdle", "FSHD", "Find a Neurologist", "All Guidelines", "Search JALTATO Guidelines" })
                Assert.Contains(entry, screen);
        }

        [Fact]
        public void HomeOpensAToolScreenAndTheLibrary()
        {
            var device = Start();
            device.Tap("Search JALTATO Guidelines");
            // The library button leaves exactly one browser entry in HandedOut.
            Assert.Equal("browser: https://www.jaltato.com/guidelines", device.HandedOut.Single());
            device.Tap("Congenital");
            Assert.Equal("GuidelineToolTypeActivity", Top(device));
            // The tool screen renders its header prefixed with "- ".
            Assert.Contains("- Congenital", device.Screen());
        }

        [Fact]
        public void TheMenuOpensEachSectionFromTheRoot()
        {
            var device = Start();
            device.Menu();
            device.Tap("FSHD");
            device.Back();
            device.Menu();
            device.Tap("Find a Neurologist");
            // After going back from FSHD, the finder opened from the menu sits directly above the
            // container, leaving a stack of exactly two.
            Assert.Equal(new[] { "AppContainerActivity", "NeurologistTabActivity" }, device.Activities.Select(a => a.GetType().Name));
            device.Back();
            device.Menu();
            // After returning from the finder, the menu again marks Home as the selected entry.
            Assert.Contains("* Home", device.Screen());
            device.Tap("All Guidelines");
            Assert.Equal("browser: https://www.jaltato.com/guidelines", device.HandedOut.Single());
        }

        [Fact]
        public void ASummaryDrawsItsElementsAndSwitchesInPlace()
        {
            var device = Start();
            device.Tap("Limb-Girdle");
            device.Tap("Clinician Summary");
            var screen = device.Screen();
            // These strings come from the different element renderers, such as the bracketed
            // internal switch, the multi-link joined with " | ", the figure caption and the web
            // view's "web:" prefix.
            foreach (var text in new[] { "Clinician Summary", "[Switch to Patient Summary]", "Full guideline | Summary", "Recommendations", "Figure 1 Diagnostic approach", "web: https://", "<home_banner>", "do not replace" })
                Assert.Contains(text, screen);
            var depth = device.Activities.Count;
            device.Tap("Switch to Patient Summary");
            Assert.Contains("Patient Summary", device.Screen());
            // Switching summaries replaces the content in place, so the back stack keeps the same
            // depth.
            Assert.Equal(depth, device.Activities.Count);
            device.Tap("Full guideline");
            // A tap on a multi-link's sub-link leaves one browser entry in HandedOut.
            Assert.Equal("browser: https://www.neurologyguides.example/guidelines/lgmd", device.HandedOut.Single());
            var oneLink = new ContentElementModel { Text = "Links", SubContentElementModelList = new List<ContentElementModel> { new ContentElementModel { Text = "Full guideline" } } };
            // A multi-link with a single sub-element must still build a view when GetView is
            // called directly with a null view to reuse.
            Assert.NotNull(new MultiLinkElement(oneLink).GetView(device.TopActivity, null));
        }

        [Fact]
        public void ALinkOpensItsDetailPage()
        {
            var device = Start();
            device.Tap("Limb-Girdle");
            device.Tap("Clinician Summary");
            device.Tap("Cardiac and respiratory monitoring");
            Assert.Equal("GuidelineDetailActivity", Top(device));
            // The detail page's web view is rendered with the link's address.
            Assert.Contains("web: https://www.neurologyguides.example/details/lgmd-monitoring", device.Screen());
        }

        [Fact]
        public void AFigureOpensAndZooms()
        {
            var device = Start();
            device.Tap("Limb-Girdle");
            device.Tap("Clinician Summary");
            device.Tap("Figure 1 Diagnostic approach");
            Assert.Equal("FigureAction", Top(device));
            Assert.Contains("Diagnostic approach", device.Screen());
            // Taps here are by view id, not text: the small image opens the zoom activity and the
            // close button returns to the figure.
            device.Tap("figureImageSmall");
            Assert.Equal("ZoomAction", Top(device));
            device.Tap("figureClose");
            Assert.Equal("FigureAction", Top(device));
        }

        [Fact]
        public void WithoutAPositionTheFinderOpensOnTheSearchTab()
        {
            var device = Start();
            device.Tap("Find a Neurologist");
            // With no fix the current-location box renders unchecked, and the list tab starts
            // empty.
            Assert.Contains("current_location_checkbox: [ ]", device.Screen());
            device.Tap("List");
            Assert.Contains("resultscount: 0 results", device.Screen());
        }

        [Fact]
        public void ASearchAroundThePositionShowsPinsAndOpensTheDetail()
        {
            var device = Start();
            // The fix is set before the finder opens, so its first search runs around this
            // position.
            device.Gps(41.88, -87.63);
            device.Tap("Find a Neurologist");
            var screen = device.Screen();
            // The map shows a pin for the current location and one per result, and its camera has
            // been moved.
            Assert.Contains("pin: Current location (41.88,-87.63)", screen);
            Assert.Contains("pin: Adela Varkony", screen);
            Assert.Contains("map: camera", screen);
            // Tapping a pin's name opens the detail activity.
            device.Tap("Adela Varkony");
            Assert.Equal("NeurologistDetailActivity", Top(device));
        }

        [Fact]
        public void ACitySearchListsAndSortsAndNoMatchAlerts()
        {
            var device = Start();
            device.Tap("Find a Neurologist");
            device.Type("citysearchtextbox", "Springfield");
            device.Tap("Find");
            var screen = device.Screen();
            Assert.Contains("resultscount: 2 results", screen);
            // Results are listed by last name, so Feld comes before Halvorsen.
            Assert.True(screen.IndexOf("Marcus Feld") < screen.IndexOf("Lena Halvorsen"));
            device.Tap("Search");
            // The city box is cleared before the name search, so only the last name is searched.
            device.Type("citysearchtextbox", "");
            device.Type("lastnamesearchtextbox", "Nobody");
            device.Tap("Find");
            // A search with no match surfaces an alert instead of a list.
            Assert.StartsWith("alert: No results", device.HandedOut.Single());
        }

        [Fact]
        public void TheDetailCallsAndHandsTheMapQueryOn()
        {
            var device = Start();
            device.Tap("Find a Neurologist");
            device.Type("citysearchtextbox", "Springfield");
            device.Tap("Find");
            device.Tap("Lena Halvorsen");
            Assert.Contains("subpecialty_text_view: Child Neurology", device.Screen());
            device.Tap("Call");
            device.Tap("Map and directions");
            // Call and map requests are handed out in tap order, and the map query puts the
            // coordinates before the name in parentheses.
            Assert.Equal(new[] { "call: tel:2175550110", "map: geo:0,0?q=39.8,-89.65(Lena Halvorsen)" }, device.HandedOut);
            device.Back();
            // Back from the detail returns to the tab activity, not to the container.
            Assert.Equal("NeurologistTabActivity", Top(device));
        }
    }
}

/*
 * Drives the iOS planner screens end to end. PlanTrip types into both place fields, picks the
 * first suggestion of each, sets the date and hour through alert date pickers and taps Go, then
 * waits until itineraries are listed; the other tests build on it. UI reads and taps go through
 * MainLoop.Invoke, and AppHost.Until blocks until the screen reaches the expected state, so no
 * step relies on a fixed sleep. The constructor sets the device location before the home is built,
 * and Dispose stops the main loop, so each test runs against a fresh app. The tests then check the
 * listed rows, open the first itinerary, save and delete it, or follow the detail map and a later
 * location change.
 */
using System;
using System.IO;
using System.Linq;
using Foundation;
using MvvmCross;
using MvvmCross.Navigation;
using Renbevio.IOS.Views;
using Renbevio.Presentation;
using Renbevio.Presentation.ViewModels;
using UIKit;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The trip planner, the trip details and the saved trips, driven on the screens of the program
    /// started as iOS starts it, against the transit server stand-in.
    /// </summary>
    public class PlannerScreensTests : IClassFixture<TransitServerFixture>, IDisposable
    {
        /// <summary>
        /// Upper bound for every wait on a shown controller and for stopping the loop; a screen
        /// that never appears fails the test after this time instead of hanging it.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        /// <summary>
        /// A fixed departure moment keeps the returned itineraries the same on every run; the date
        /// and hour button titles are checked against it.
        /// </summary>
        static readonly DateTime MondayMorning = new DateTime(2026, 3, 2, 8, 0, 0);

        /// <summary>
        /// Root container created once per test; the menu and every Show call that reaches the
        /// planner, saved trips or search screen start from it.
        /// </summary>
        readonly HomeContainerViewController _home;

        public PlannerScreensTests(TransitServerFixture server)
        {
            // The rider starts at Market Square; the home's map follows the rider.
            CoreLocation.CLLocationManager.SetDeviceLocation(46.2030, 6.1450);
            // The location has to be set before the home is built, because the home's map follows
            // the rider from the start.
            _home = AppHost.Home();
        }

        public void Dispose()
        {
            // Stops the per-test app run, allowing up to Wait for pending main-loop work to
            // finish.
            MainLoop.Stop(Wait);
        }

        static string Text(NSObject owner, string label)
        {
            // The outlet lookup and the Text read run together on the main loop, where the UIKit
            // label is read.
            return MainLoop.Invoke(() => Outlets.Get<UILabel>(owner, label).Text);
        }

        /// <summary>
        /// The rider types the first letters into the field and picks the first suggestion.
        /// </summary>
        static void ChoosePlace(HomePlannerViewController planner, string field, string table, string letters)
        {
            // The table is fetched once; the waits below reread its Hidden and Cells on every
            // check.
            var suggestions = Outlets.Get<UITableView>(planner, table);
            MainLoop.Invoke(() => Outlets.Get<UITextField>(planner, field).TypeText(letters));
            // Suggestions arrive asynchronously, so the pick waits until the table is visible with
            // at least one row; selecting row 0 earlier would find nothing.
            AppHost.Until(() => !suggestions.Hidden && suggestions.Cells.Count > 0);
            // SelectRow reports whether a row was selected, so a missing row fails here rather
            // than as a timeout in the next wait.
            Assert.True(MainLoop.Invoke(() => suggestions.SelectRow(NSIndexPath.FromRowSection(0, 0))));
            // The field shows the place's name once its details have come back.
            AppHost.Until(() => suggestions.Hidden && Outlets.Get<UITextField>(planner, field).Text != letters);
        }

        /// <summary>
        /// The rider taps the date or hour button and turns the picker to the moment.
        /// </summary>
        static void PickDate(HomePlannerViewController planner, string button, DateTime moment)
        {
            // Recording the last shown controller lets the wait below skip an alert that was
            // already shown, such as the date alert when the hour button is tapped next.
            var shownBefore = MainLoop.Invoke(() => UIWindow.LastShownController);
            MainLoop.Invoke(() => Outlets.Get<UIButton>(planner, button).Tap());
            // The predicate accepts only a UIAlertController that differs from the recorded one,
            // so the cast always holds.
            var alert = (UIAlertController)UIWindow.WaitForShown(c => c is UIAlertController && c != shownBefore, Wait);
            MainLoop.Invoke(() =>
            {
                // Single throws if the alert holds no date picker or more than one, which fails
                // the test at this point.
                alert.View.Subviews.OfType<UIDatePicker>().Single().SelectDate((NSDate)moment);
                // Ok commits the moment; callers then wait for the button title to change.
                alert.TapAction("Ok");
            });
        }

        /// <summary>
        /// Plans the trip from the fish market to the botanical garden on Monday morning.
        /// </summary>
        HomePlannerViewController PlanTrip()
        {
            // Both place fields are filled before the date and hour, so Go sends a complete
            // request.
            var planner = AppHost.Show<HomePlannerViewController>(_home, "btnHomePlan");
            ChoosePlace(planner, "txtStart", "tableViewStartPlaces", "fish");
            ChoosePlace(planner, "txtEnd", "tableViewEndPlaces", "bota");
            PickDate(planner, "btnDate", MondayMorning);
            // Waiting on the title confirms the date reached the screen before the hour alert is
            // opened.
            AppHost.Until(() => Outlets.Get<UIButton>(planner, "btnDate").TitleLabel.Text == "02/03/2026");
            PickDate(planner, "btnHour", MondayMorning);
            AppHost.Until(() => Outlets.Get<UIButton>(planner, "btnHour").TitleLabel.Text == "08:00");
            MainLoop.Invoke(() => Outlets.Get<UIButton>(planner, "btnGo").Tap());
            var itineraries = Outlets.Get<UITableView>(planner, "tabelViewItinerary");
            // The result table counts as ready only when it is visible and holds at least one row;
            // the tests read row 0 afterwards.
            AppHost.Until(() => !itineraries.Hidden && itineraries.Cells.Count > 0);
            return planner;
        }

        static TripDetailViewController OpenFirstTrip(HomePlannerViewController planner)
        {
            var itineraries = Outlets.Get<UITableView>(planner, "tabelViewItinerary");
            Assert.True(MainLoop.Invoke(() => itineraries.SelectRow(NSIndexPath.FromRowSection(0, 0))));
            var detail = UIWindow.WaitForShown<TripDetailViewController>(Wait);
            // The first itinerary is walk, ride, walk, so the list is complete at three rows; the
            // tests index legs 0 to 2 on that basis.
            AppHost.Until(() => Outlets.Get<UITableView>(detail, "tableViewList").Cells.Count == 3);
            return detail;
        }

        [Fact]
        public void TypedAndPickedPlacesListItinerariesWithDurationAndWalk()
        {
            var planner = PlanTrip();

            var itineraries = Outlets.Get<UITableView>(planner, "tabelViewItinerary");
            var first = MainLoop.Invoke(() => itineraries.Cells[0]);
            // The row's DataContext is its view model, so the expected texts come from the row's
            // own duration, walk and arrival rather than from fixed values.
            var trip = ((ItineraryViewModel)((ItineraryCell)first).DataContext);
            Assert.Equal(("Fish Market", "Botanical Garden"), MainLoop.Invoke(() => (Outlets.Get<UITextField>(planner, "txtStart").Text, Outlets.Get<UITextField>(planner, "txtEnd").Text)));
            // Hours without padding and two-digit minutes: a duration of 1 hour 5 minutes must
            // read 1:05.
            Assert.Equal(trip.Duration.ToString("h\\:mm"), Text(first, "lblDurition"));
            // A positive whole number of metres with no leading zero, so a zero or fractional walk
            // fails.
            Assert.Matches("^[1-9][0-9]* m$", Text(first, "lblWalk"));
            // Math.Round uses banker's rounding by default, so 230.5 gives 230 and 231.5 gives
            // 232; the label must round the same way.
            Assert.Equal(Math.Round(trip.Walking) + " m", Text(first, "lblWalk"));
            Assert.Equal(trip.Itinerary.endTime.ToString("HH:mm"), Text(first, "lblArrival"));
            Assert.Equal("Walk", Text(planner, "lblWalk"));
            // Exceptions raised on the main loop do not fail a test on their own, so each test
            // asserts that none were collected.
            Assert.Empty(MainLoop.UnhandledExceptions);
        }

        [Fact]
        public void OpenedItineraryShowsItsLegsWalkRideWalk()
        {
            var detail = OpenFirstTrip(PlanTrip());

            var legs = MainLoop.Invoke(() => Outlets.Get<UITableView>(detail, "tableViewList").Cells.ToArray());
            Assert.Equal("Fish Market - Botanical Garden", Text(detail, "lblTitle"));
            Assert.Matches("^Walk [0-9]+ m to Harbour$", Text(legs[0], "lblWalk"));
            Assert.Equal("12 Hill Park: Harbour - Hill Park", Text(legs[1], "lblStepInfos"));
            Assert.Matches("^Walk [0-9]+ m to Botanical Garden$", Text(legs[2], "lblWalk"));
            Assert.Empty(MainLoop.UnhandledExceptions);
        }

        [Fact]
        public void SavedTripIsListedInSavedTripsAndDeletingItRemovesIt()
        {
            var detail = OpenFirstTrip(PlanTrip());
            var save = Outlets.Get<UIButton>(detail, "btnSave");
            MainLoop.Invoke(() => save.Tap());
            // The save button hides once the trip is stored; waiting for that keeps the menu
            // navigation from racing the save.
            AppHost.Until(() => save.Hidden);

            AppHost.Menu(_home, "Saved trips");
            var saved = UIWindow.WaitForShown<SavedTripsViewController>(Wait);
            var trips = Outlets.Get<UITableView>(saved, "tableViewTrips");
            // Exactly one saved row, which shows that this test's save produced a single entry.
            AppHost.Until(() => trips.Cells.Count == 1);
            var row = MainLoop.Invoke(() => trips.Cells[0]);
            Assert.Equal(("Fish Market", "Botanical Garden"), (Text(row, "lblFrom"), Text(row, "lblTo")));
            Assert.Matches("^[0-9]{2}:[0-9]{2}$", Text(row, "lblHour"));

            MainLoop.Invoke(() => Outlets.Get<UIButton>(row, "btnDelete").Tap());
            // Deleting removes the row from the open list without leaving the screen.
            AppHost.Until(() => trips.Cells.Count == 0);

            AppHost.Menu(_home, "Saved trips");
            // Opening the menu again creates a new controller; the predicate excludes the first
            // one so its table is not read twice.
            var again = (SavedTripsViewController)UIWindow.WaitForShown(c => c is SavedTripsViewController && c != saved, Wait);
            // HasLoadedData keeps an empty table from passing before the saved trips have been
            // read back.
            AppHost.Until(() => Outlets.Get<UITableView>(again, "tableViewTrips").HasLoadedData);
            Assert.Empty(MainLoop.Invoke(() => Outlets.Get<UITableView>(again, "tableViewTrips").Cells));
            Assert.Empty(MainLoop.UnhandledExceptions);
        }

        [Fact]
        public void OpenedItineraryDrawsItsPathOnTheDetailScreensOwnMapAndTheHomeFollowsAMoveMadeMeanwhile()
        {
            var detail = OpenFirstTrip(PlanTrip());

            var map = Outlets.Get<MapKit.MKMapView>(detail, "mapview");
            // Exactly one polyline with at least two points must be drawn; overlays with a single
            // point are not counted.
            AppHost.Until(() => map.Overlays.OfType<MapKit.MKPolyline>().Count(p => p.Coordinates.Length > 1) == 1);

            // The rider walks to Lakeside meanwhile, goes back and taps Search: the home shows
            // the rows and stop markers around Lakeside.
            CoreLocation.CLLocationManager.SetDeviceLocation(46.2080, 6.1380);
            // Lets the location change run through the app before exceptions are checked and the
            // screen is left.
            MainLoop.RunUntilIdle(Wait);
            Assert.Empty(MainLoop.UnhandledExceptions);
            MainLoop.Invoke(() => detail.NavigationController.PopViewController(true));
            var home = AppHost.Show<Renbevio.IOS.HomeViewController>(_home, "btnHomeSearch");
            // Waits for both the expected rows and the end of the query, so the marker check below
            // does not read a half-updated map; the helpers are shared with HomeScreensTests.
            AppHost.Until(() => HomeScreensTests.Titles(Outlets.Get<UITableView>(home, "aroundTableView")).SequenceEqual(new[] { "7 Lakeside - Hospital", "Lakeside" }) && !home.ViewModel.IsQueryRunning);
            Assert.Equal(new[] { "Lakeside" }, MainLoop.Invoke(() => HomeScreensTests.StopMarkers(home)));
        }

        [Fact]
        public void ClearedDestinationIsNotPlannedTo()
        {
            var planner = PlanTrip();
            // Keeps the exact list object shown before the destination is cleared.
            var listed = MainLoop.Invoke(() => planner.ViewModel.Items);

            MainLoop.Invoke(() => Outlets.Get<UITextField>(planner, "txtEnd").TypeText(""));
            MainLoop.Invoke(() => Outlets.Get<UIButton>(planner, "btnGo").Tap());
            // Go may still start a request; the wait covers its end before the comparison.
            AppHost.Until(() => !planner.ViewModel.IsLoading);

            // Assert.Same compares references: Items was never replaced, so no new result was
            // published for the empty destination.
            Assert.Same(listed, MainLoop.Invoke(() => planner.ViewModel.Items));
        }
    }
}

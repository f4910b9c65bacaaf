/*
 * Drives the timetable screens through the running iOS program and checks what their tables and
 * labels show against the schedule data served by the in-process transit server. Helpers go from
 * the home screen to the timetable list, find a line's card by its title, step a card forward day
 * by day, and open a line's detail screen. Each test chains these helpers, then waits on outlets
 * or reads them. UI reads and taps are made inside MainLoop.Invoke or waited on through
 * AppHost.Until. Expected values that depend on the date are computed from DateTime.Today, so the
 * same asserts hold on any weekday.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MvvmCross;
using MvvmCross.Navigation;
using Renbevio.IOS.Views;
using Renbevio.Presentation.ViewModels;
using UIKit;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The timetables, driven on their screens in the program started as iOS starts it, against the
    /// transit server stand-in: the lines of the day, a search among them, one line's stops, and the
    /// hours at one stop on the day chosen.
    /// </summary>
    public class ScheduleScreensTests : IClassFixture<TransitServerFixture>, IDisposable
    {
        /// <summary>
        /// Upper bound for each wait on a screen to appear, and for stopping the main loop after a
        /// test.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        static readonly string[] LineTwelveStops = { "Harbour", "Central Station", "Market Square", "City Hall", "Hill Park" };

        /// <summary>
        /// The fixture is taken only so that xUnit starts the server and points the server setting
        /// at it before any test of the class runs; nothing here keeps it.
        /// </summary>
        public ScheduleScreensTests(TransitServerFixture server)
        {
        }

        /// <summary>
        /// xUnit disposes each test's instance after that test, so the main loop is stopped,
        /// waiting at most Wait, before the next test runs.
        /// </summary>
        public void Dispose()
        {
            MainLoop.Stop(Wait);
        }

        /// <summary>
        /// Reads the text of a named label outlet; Texts maps it over every cell of a table, in the
        /// table's cell order.
        /// </summary>
        static string Text(UIView cell, string label)
        {
            return Outlets.Get<UILabel>(cell, label).Text;
        }

        static string[] Texts(UITableView table, string label)
        {
            return table.Cells.Select(c => Text(c, label)).ToArray();
        }

        /// <summary>
        /// The first such day after today.
        /// </summary>
        static DateTime Next(DayOfWeek day)
        {
            // Today's weekday is subtracted from the target and 6 added so the sum stays
            // non-negative before the modulo, giving 1 to 7 days ahead: on a Wednesday (3), Monday
            // (1) gives (1 - 3 + 6) % 7 + 1 = 5, and on a Monday it gives 6 % 7 + 1 = 7, next
            // week's Monday, never today.
            return DateTime.Today.AddDays(((int)day - (int)DateTime.Today.DayOfWeek + 6) % 7 + 1);
        }

        /// <summary>
        /// The lines of the stand-in's data running today, by line: 12 every day, 7 from Monday to
        /// Saturday, T3 from Monday to Friday.
        /// </summary>
        static string[] LinesOfToday()
        {
            var day = DateTime.Today.DayOfWeek;
            var lines = new List<string> { "12 Harbour - Hill Park" };
            if (day != DayOfWeek.Sunday)
                lines.Add("7 Lakeside - Hospital");
            if (day != DayOfWeek.Saturday && day != DayOfWeek.Sunday)
                lines.Add("T3 University - Market Tram");
            return lines.ToArray();
        }

        /// <summary>
        /// Goes from the start to the timetables and waits for their lines.
        /// </summary>
        static HomeScheduleViewController ShowTimetables()
        {
            var schedule = AppHost.Show<HomeScheduleViewController>(AppHost.Home(), "btnHomeSchedule");
            // The list is ready once it holds as many cards as LinesOfToday returns, for example 3
            // on a Tuesday and 1 on a Sunday.
            AppHost.Until(() => schedule.TableView.Cells.Count == LinesOfToday().Length);
            return schedule;
        }

        static UITableViewCell Card(HomeScheduleViewController schedule, string title)
        {
            return MainLoop.Invoke(() => schedule.TableView.Cells.Single(c => Text(c, "lblTitle") == title));
        }

        /// <summary>
        /// Taps the card's next-day button until the card shows that day.
        /// </summary>
        static void GoToDay(UITableViewCell card, DateTime day)
        {
            // Makes one tap per day between today and the target; with a day from Next, this is 1
            // to 7 taps.
            for (int i = 0; i < (day - DateTime.Today).Days; i++)
            {
                MainLoop.Invoke(() => Outlets.Get<UIButton>(card, "btnNext").Tap());
            }
            // Waits until the card's date label contains the target date written as dd/MM/yyyy.
            AppHost.Until(() => Text(card, "lblDateDisplay").Contains(day.ToString("dd/MM/yyyy")));
        }

        /// <summary>
        /// Taps the line's card and waits for its patterns and stops.
        /// </summary>
        static ScheduleDetailViewController Open(HomeScheduleViewController schedule, string title)
        {
            MainLoop.Invoke(() =>
            {
                var table = schedule.TableView;
                // Selecting the row is what opens the detail; the row is found through the cell's
                // index path.
                table.SelectRow(table.IndexPathForCell(table.Cells.Single(c => Text(c, "lblTitle") == title)));
            });
            var detail = UIWindow.WaitForShown<ScheduleDetailViewController>(Wait);
            // The detail counts as loaded once its view model holds a route and no query is
            // running.
            AppHost.Until(() => detail.ViewModel.Route != null && !detail.ViewModel.IsQueryRunning);
            return detail;
        }

        [Fact]
        public void TheTimetablesListTheLinesRunningTodayEachAtItsFirstStop()
        {
            var schedule = ShowTimetables();

            // The titles must match LinesOfToday in order, not just as a set.
            Assert.Equal(LinesOfToday(), MainLoop.Invoke(() => Texts(schedule.TableView, "lblTitle")));
            var twelve = Card(schedule, "12 Harbour - Hill Park");
            // The stop name is filled in after the card appears, so the test waits for it; the
            // other labels are read once it is there.
            AppHost.Until(() => Text(twelve, "lblStopName") == "Harbour");
            Assert.Equal("Hill Park", MainLoop.Invoke(() => Text(twelve, "lblHeadSign")));
            Assert.Contains(DateTime.Today.ToString("dd/MM/yyyy"), MainLoop.Invoke(() => Text(twelve, "lblDateDisplay")));
        }

        [Fact]
        public void TypingPartOfALineNameKeepsOnlyItAndFavouritesKeepOnlyTheRidersLines()
        {
            var schedule = ShowTimetables();
            var search = Outlets.Get<UITextField>(schedule, "txtSearch");

            MainLoop.Invoke(() => search.TypeText("park"));
            AppHost.Until(() => Texts(schedule.TableView, "lblTitle").SequenceEqual(new[] { "12 Harbour - Hill Park" }));
            // Clearing the text brings back every line of the day.
            MainLoop.Invoke(() => search.TypeText(""));
            AppHost.Until(() => Texts(schedule.TableView, "lblTitle").SequenceEqual(LinesOfToday()));

            var twelve = Card(schedule, "12 Harbour - Hill Park");
            MainLoop.Invoke(() => Outlets.Get<UIButton>(twelve, "btnFavourite").Tap());
            // A favourited card hides its favourite button, which shows that the tap was taken.
            AppHost.Until(() => Outlets.Get<UIButton>(twelve, "btnFavourite").Hidden);
            MainLoop.Invoke(() => Outlets.Get<UISwitch>(schedule, "swFavorites").Tap());
            AppHost.Until(() => Texts(schedule.TableView, "lblTitle").SequenceEqual(new[] { "12 Harbour - Hill Park" }));
        }

        [Fact]
        public void OpeningALineShowsItsStopsInOrderAndAStopItsHoursOfTheDay()
        {
            var schedule = ShowTimetables();

            var detail = Open(schedule, "12 Harbour - Hill Park");

            var stops = Outlets.Get<UITableView>(detail, "tableStops");
            AppHost.Until(() => stops.Cells.Select(c => c.TextLabel.Text).SequenceEqual(LineTwelveStops));
            // The first-stop label holds the pattern's first and last stops on two lines.
            Assert.Equal("Harbour\nHill Park", MainLoop.Invoke(() => Outlets.Get<UILabel>(detail, "lblFirstStop").Text));
            var patterns = Outlets.Get<UITableView>(detail, "tablePatterns");
            // Row 1 of the patterns is the opposite direction, so the same stops are expected in
            // reverse order.
            MainLoop.Invoke(() => patterns.SelectRow(Foundation.NSIndexPath.FromRowSection(1, 0)));
            AppHost.Until(() => stops.Cells.Select(c => c.TextLabel.Text).SequenceEqual(LineTwelveStops.Reverse()));

            // Towards Harbour, City Hall is the second stop, 4 minutes after each departure at 06:10, 06:25, ... 23:10.
            MainLoop.Invoke(() => stops.SelectRow(Foundation.NSIndexPath.FromRowSection(1, 0)));
            // In the reversed order, row 1 is City Hall, and choosing it opens that stop's
            // schedule screen.
            var stop = UIWindow.WaitForShown<StopScheduleViewController>(Wait);
            var hours = Outlets.Get<UITableView>(stop, "tableHours");
            // Departures from 06:10 to 23:10 fall in the 18 hours 06 through 23, one row for each
            // hour.
            AppHost.Until(() => hours.Cells.Count == 18);
            Assert.Equal("City Hall", MainLoop.Invoke(() => Outlets.Get<UILabel>(stop, "lblName").Text));
            var today = DateTime.Today;
            // Row 0 holds 06:14, 06:29, 06:44 and 06:59 joined by spaces, each formatted as a
            // short time in the current culture.
            Assert.Equal(string.Join(" ", new[] { 14, 29, 44, 59 }.Select(m => today.AddHours(6).AddMinutes(m).ToShortTimeString())),
                MainLoop.Invoke(() => Text(hours.Cells[0], "lblDisplayHours")));
            // Only the 23:10 departure falls in the last hour, so row 17 holds the single time
            // 23:14.
            Assert.Equal(today.AddHours(23).AddMinutes(14).ToShortTimeString(), MainLoop.Invoke(() => Text(hours.Cells[17], "lblDisplayHours")));
        }

        [Fact]
        public void ChoosingAStopAndADayShowsThatStopsHoursOfThatDay()
        {
            var schedule = ShowTimetables();
            var twelve = Card(schedule, "12 Harbour - Hill Park");
            var monday = Next(DayOfWeek.Monday);

            MainLoop.Invoke(() => Outlets.Get<UIButton>(twelve, "btnStopList").Tap());
            // The stop picker is an alert whose actions are the line's stops in order, followed by
            // Cancel.
            var stops = (UIAlertController)UIWindow.WaitForShown(c => c is UIAlertController, Wait);
            Assert.Equal(LineTwelveStops.Append("Cancel"), stops.Actions.Select(a => a.Title));
            MainLoop.Invoke(() => stops.TapAction("Market Square"));
            // The day is changed after the stop is chosen, and the wait below checks that the card
            // kept the chosen stop.
            GoToDay(twelve, monday);

            // Towards Hill Park, Market Square is 6 minutes after each departure at 06:00, 06:15, ... 23:00.
            var hours = Outlets.Get<UITableView>(twelve, "tableHours");
            AppHost.Until(() => Text(twelve, "lblStopName") == "Market Square" && hours.Cells.Count == 18);
            // Range(6, 18) gives the hours 6 to 23, shown as 06:00 through 23:00.
            Assert.Equal(Enumerable.Range(6, 18).Select(h => h.ToString("00") + ":00"), MainLoop.Invoke(() => Texts(hours, "lblHour")));
            // This card shows the minutes as two digits only: 06:00 plus 6 gives 06, then 21, 36
            // and 51, for every hour up to 22.
            Assert.All(MainLoop.Invoke(() => Texts(hours, "lblDisplayHours")).Take(17), minutes => Assert.Equal("06 21 36 51", minutes));
            // The 23:00 departure is the last one, so the row for hour 23 holds only 06.
            Assert.Equal("06", MainLoop.Invoke(() => Text(hours.Cells[17], "lblDisplayHours")));
        }

        [Fact]
        public void LineSevenRunsNoServiceOnASunday()
        {
            var schedule = ShowTimetables();
            if (DateTime.Today.DayOfWeek == DayOfWeek.Sunday)
            {
                // Not running today, line 7 is not listed.
                Assert.DoesNotContain("7 Lakeside - Hospital", MainLoop.Invoke(() => Texts(schedule.TableView, "lblTitle")));
                return;
            }
            var seven = Card(schedule, "7 Lakeside - Hospital");

            // Next never returns today, so this always moves the card forward, by up to 7 days.
            GoToDay(seven, Next(DayOfWeek.Sunday));

            // With no service, the head sign switches to the no-timetable text and the hours table
            // keeps a single empty row.
            AppHost.Until(() => Text(seven, "lblHeadSign") == "AUCUN HORRAIRE DISPONIBLE");
            var hours = Outlets.Get<UITableView>(seven, "tableHours");
            Assert.Equal("", MainLoop.Invoke(() => Text(Assert.Single(hours.Cells), "lblDisplayHours")));
            // Opened after the card reached Sunday, the detail is expected to show its no-service
            // label and no stops.
            var detail = Open(schedule, "7 Lakeside - Hospital");
            Assert.False(MainLoop.Invoke(() => Outlets.Get<UILabel>(detail, "lblNoService").Hidden));
            Assert.Empty(MainLoop.Invoke(() => Outlets.Get<UITableView>(detail, "tableStops").Cells));
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using CoreLocation;
using Foundation;
using MapKit;
using MvvmCross;
using MvvmCross.Plugin.WebBrowser;
using Renbevio.IOS;
using Renbevio.IOS.Controls.BasicControls;
using Renbevio.IOS.Views;
using Renbevio.IOS.Views.Custom;
using Renbevio.Presentation.ViewModels;
using UIKit;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The map home, its list of what is around, the favourites and the news ticker, driven on the
    /// screens of the program started as iOS starts it, against the transit server stand-in, with
    /// the device at Market Square.
    /// </summary>
    public class HomeScreensTests : IClassFixture<TransitServerFixture>, IDisposable
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        const double MarketLat = 46.2030, MarketLon = 6.1450;

        /// <summary>
        /// Kept in sorted order, because Titles sorts before comparing: "12 …" sorts before "Car
        /// …", then "Market …", then "T3 …".
        /// </summary>
        static readonly string[] AroundMarket = { "12 Harbour - Hill Park", "Car share Market", "Market Square", "T3 University - Market Tram" };

        static readonly string[] AroundHillPark = { "12 Harbour - Hill Park", "Hill Park", "Hill Park bikes" };

        readonly TransitServerFixture _server;

        public HomeScreensTests(TransitServerFixture server)
        {
            _server = server;
            // Set before AppHost.Start, so the program's first location fix is already Market
            // Square.
            CLLocationManager.SetDeviceLocation(MarketLat, MarketLon);
            AppHost.Start();
        }

        public void Dispose()
        {
            // Ends this test's run, waiting up to Wait, so the next test's constructor starts from
            // a stopped loop.
            MainLoop.Stop(Wait);
        }

        /// <summary>
        /// Logs in with the first user of the server's data and gives the screen that follows.
        /// </summary>
        static HomeViewController LogInHome()
        {
            var login = UIWindow.WaitForShown<LoginViewController>(Wait);
            MainLoop.Invoke(() =>
            {
                // All three steps run in one main-loop call, so the fields are filled before the
                // login tap is handled.
                Outlets.Get<UITextField>(login, "txtEmail").TypeText("anna@renbevio.test");
                Outlets.Get<UITextField>(login, "txtPassword").TypeText("tram-2026");
                Outlets.Get<UIButton>(login, "btnLogin").Tap();
            });
            return UIWindow.WaitForShown<HomeViewController>(Wait);
        }

        /// <summary>
        /// Waits, checking on the main loop, until the condition holds.
        /// </summary>
        internal static string[] Titles(UITableView table)
        {
            // Reads each cell's lblTitle and sorts the texts, so comparisons do not depend on the
            // order of the rows.
            return table.Cells.Select(c => Outlets.Get<UILabel>(c, "lblTitle").Text).OrderBy(t => t).ToArray();
        }

        /// <summary>
        /// The home's list once the rows around Market Square are in.
        /// </summary>
        static UITableView AroundList(HomeViewController home)
        {
            var around = Outlets.Get<UITableView>(home, "aroundTableView");
            // Both conditions are needed: matching titles alone could be read from a list that a
            // running query is about to replace.
            AppHost.Until(() => Titles(around).SequenceEqual(AroundMarket) && !home.ViewModel.IsQueryRunning);
            return around;
        }

        [Fact]
        public void LoginWithTheDataUserReachesTheHomeScreen()
        {
            var home = LogInHome();
            AroundList(home);

            // The map shows inside the home.
            Assert.IsType<HomeContainerViewController>(home.ParentViewController);
            var map = Outlets.Get<MKMapView>(home, "mapView");
            // Rounding to four places matches the precision of the constants, so 46.20301 still
            // compares equal to 46.2030, and tuple equality checks both coordinates at once.
            Assert.Equal((MarketLat, MarketLon), MainLoop.Invoke(() => (Math.Round(map.CenterCoordinate.Latitude, 4), Math.Round(map.CenterCoordinate.Longitude, 4))));
            Assert.Contains("Market Square", MainLoop.Invoke(() => map.Annotations.OfType<Renbevio.IOS.Services.RenbevioMKPointAnnotation>().Select(m => m.Id).ToList()));
            // Fails if any exception escaped the main loop during the run, even one that did not
            // break the screens.
            Assert.Empty(MainLoop.UnhandledExceptions);
        }

        [Fact]
        public void AroundMeListAtMarketSquareHasTheLinesAndTheStopThere()
        {
            var home = LogInHome();

            var around = AroundList(home);

            Assert.Contains("12 Harbour - Hill Park", MainLoop.Invoke(() => Titles(around)));
            Assert.Contains("T3 University - Market Tram", MainLoop.Invoke(() => Titles(around)));
            Assert.Contains("Market Square", MainLoop.Invoke(() => Titles(around)));
        }

        [Fact]
        public void SearchNarrowsTheAroundMeListAndAnEmptyOneBringsItBack()
        {
            var home = LogInHome();
            var around = AroundList(home);
            // The search field belongs to the container, not to the map screen, so the container
            // is looked up; it is already shown at this point.
            var search = Outlets.Get<UITextField>(UIWindow.WaitForShown<HomeContainerViewController>(Wait), "txtSearch");

            MainLoop.Invoke(() => search.TypeText("square"));
            // "square" keeps only the stop, so matching ignores case.
            AppHost.Until(() => Titles(around).SequenceEqual(new[] { "Market Square" }));
            MainLoop.Invoke(() => search.TypeText("market"));
            AppHost.Until(() => Titles(around).SequenceEqual(new[] { "Car share Market", "Market Square", "T3 University - Market Tram" }));
            MainLoop.Invoke(() => search.TypeText(""));
            AppHost.Until(() => Titles(around).SequenceEqual(AroundMarket));
        }

        [Fact]
        public void LineMadeFavouriteFromItsRowShowsInTheFavourites()
        {
            var home = LogInHome();
            AroundList(home);

            // Opening the panel under the map shows the routes around and the favourites.
            MainLoop.Invoke(() => Outlets.Get<SlidingUpView>(home, "slidingUpView").GestureRecognizers.OfType<UITapGestureRecognizer>().Single().Recognize());
            var favorites = UIWindow.WaitForShown<HomeFavViewController>(Wait);
            // Waits for the first query to finish, so the emptiness check sees the settled list
            // rather than one still loading.
            AppHost.Until(() => favorites.IsShown && !favorites.ViewModel.IsQueryRunning);
            Assert.Empty(MainLoop.Invoke(() => Titles(favorites.TableView)));

            // Edit lists every row around; a tap on the line's row makes it a favourite.
            var edit = (UIButton)favorites.NavigationItem.LeftBarButtonItem.CustomView;
            MainLoop.Invoke(() => edit.Tap());
            AppHost.Until(() => Titles(favorites.TableView).Contains("12 Harbour - Hill Park") && !favorites.ViewModel.IsQueryRunning);
            MainLoop.Invoke(() =>
            {
                var row = favorites.TableView.Cells.ToList().FindIndex(c => Outlets.Get<UILabel>(c, "lblTitle").Text == "12 Harbour - Hill Park");
                // FindIndex gives the row's position in section 0; selecting that index path
                // reaches the favourites screen as a tap on the row.
                favorites.TableView.SelectRow(NSIndexPath.FromRowSection(row, 0));
            });
            // Reads IsFavorite from the row's item view model rather than from the cell, so the
            // wait ends on the model state.
            AppHost.Until(() => favorites.TableView.Cells.Select(c => (TransportIemViewModel)c.GetItemViewModel()).Single(i => i.Title == "12 Harbour - Hill Park").IsFavorite);

            // Done shows the favourites again.
            MainLoop.Invoke(() => edit.Tap());
            AppHost.Until(() => Titles(favorites.TableView).SequenceEqual(new[] { "12 Harbour - Hill Park" }));
            Assert.Contains(_server.Service.Favorites.Values.SelectMany(f => f), f => f.Route_Stop != null && f.Route_Stop.Internal_Route_ID == 12);

            // Once the rider has gone back, the favourites no longer redo their bar on a change of mode.
            MainLoop.Invoke(() => favorites.NavigationController.PopViewController(true));
            // Captured after the pop, so the check below compares the bar item as it was before
            // the mode change was announced.
            var bar = favorites.NavigationItem.LeftBarButtonItem;
            MainLoop.Invoke(() => NSNotificationCenter.DefaultCenter.PostNotificationName(Renbevio.IOS.Resources.Translations.MyshareLanguage.notiChangeMode, null));
            // Same requires the very same bar item object; a rebuilt bar would fail even if it
            // looked identical.
            Assert.Same(bar, favorites.NavigationItem.LeftBarButtonItem);
        }

        [Fact]
        public void TickerShowsTheServerMessagesOneAfterTheOther()
        {
            var home = LogInHome();
            // Single fails unless the ticker holds exactly one label.
            var ticker = MainLoop.Invoke(() => Outlets.Get<UIScrollView>(home, "tickerView").Subviews.OfType<UILabel>().Single());
            var server = new[] { "Line 7 runs no service on Sundays.", "New tram T3 between University and Market Square.", "Market Square stop moves 50 m north during works." };
            var seen = new List<string>();

            // Uses its own 30 second limit, longer than Wait, because three messages must each be
            // shown in turn.
            var deadline = DateTime.UtcNow + TimeSpan.FromSeconds(30);
            while (seen.Count < server.Length && DateTime.UtcNow < deadline)
            {
                var text = MainLoop.Invoke(() => ticker.Text);
                // Null and repeated texts are skipped, so seen records each message once, in the
                // order it first appeared; Assert.Equal below checks both the order and the count.
                if (text != null && !seen.Contains(text))
                {
                    seen.Add(text);
                }
                Thread.Sleep(200);
            }

            Assert.Equal(server, seen);
        }
   
        /// <summary>
        /// The ids of the stop markers on the home's map.
        /// </summary>
        internal static string[] StopMarkers(HomeViewController home)
        {
            // Only annotations of type "BusStop" count; other markers on the map are left out.
            return Outlets.Get<MKMapView>(home, "mapView").Annotations.OfType<Renbevio.IOS.Services.RenbevioMKPointAnnotation>().Where(m => m.Type == "BusStop").Select(m => m.Id).ToArray();
        }

        static string[] RouteNumbers(HomeRouteViewController routes)
        {
            // Unlike Titles, keeps the table's own order and reads only route cells.
            return routes.TableView.Cells.OfType<HomeRouteCellRController>().Select(c => Outlets.Get<UILabel>(c, "lblNumber").Text).ToArray();
        }

        [Fact]
        public void RouteButtonShowsTheRoutesAroundWithTheirNextTimesAndARowOpensItsTimetable()
        {
            AroundList(LogInHome());
            var home = UIWindow.WaitForShown<HomeContainerViewController>(Wait);
            // The container sits below the home's buttons; what it shows fills it.
            MainLoop.Invoke(() => Outlets.Get<UIView>(home, "viewContainer").Frame = new CoreGraphics.CGRect(0, 120, 375, 600));

            var routes = AppHost.Show<HomeRouteViewController>(home, "btnHomeRoute");
            Assert.Same(home, routes.ParentViewController);
            Assert.Equal(new CoreGraphics.CGRect(0, 0, 375, 600), MainLoop.Invoke(() => routes.View.Frame));
            AppHost.Until(() => RouteNumbers(routes).Contains("12"));
            // Each route row lists its stops around, each with its next time.
            AppHost.Until(() => routes.TableView.Cells.OfType<HomeRouteCellRController>().All(c =>
                Outlets.Get<UITableView>(c, "busTableView").Cells.Any(s => System.Text.RegularExpressions.Regex.IsMatch(Outlets.Get<UILabel>(s, "lblHour1").Text ?? "", "^[0-9]{2}:[0-9]{2}$"))));

            // The rider walks to Hill Park meanwhile; Search brings the map back in the place of
            // the routes, with the rows and stop markers around Hill Park.
            CLLocationManager.SetDeviceLocation(46.2100, 6.1560);
            // Show waits for a map screen other than the last one shown, so the old one cannot
            // satisfy the wait.
            var map = AppHost.Show<HomeViewController>(home, "btnHomeSearch");
            Assert.Same(home, map.ParentViewController);
            // The routes screen is detached from the container once the map takes its place.
            Assert.Null(routes.ParentViewController);
            AppHost.Until(() => Titles(Outlets.Get<UITableView>(map, "aroundTableView")).SequenceEqual(AroundHillPark) && !map.ViewModel.IsQueryRunning);
            // Only Hill Park is left as a stop marker; Market Square's marker is gone after the
            // move.
            Assert.Equal(new[] { "Hill Park" }, MainLoop.Invoke(() => StopMarkers(map)));

            routes = AppHost.Show<HomeRouteViewController>(home, "btnHomeRoute");
            AppHost.Until(() => RouteNumbers(routes).Contains("12"));
            // A tap made while the routes around are still loading is not taken, so the rider
            // taps the row again until the timetable shows.
            HomeScheduleViewController schedule = null;
            for (var deadline = DateTime.UtcNow + Wait; schedule == null && DateTime.UtcNow < deadline; )
            {
                MainLoop.Invoke(() =>
                {
                    var table = routes.TableView;
                    table.SelectRow(table.IndexPathForCell(table.Cells.OfType<HomeRouteCellRController>().First(c => Outlets.Get<UILabel>(c, "lblNumber").Text == "12")));
                });
                schedule = UIWindow.WaitForShown<HomeScheduleViewController>(TimeSpan.FromSeconds(2));
            }
            AppHost.Until(() => schedule.TableView.Cells.Count == 1 && Outlets.Get<UILabel>(schedule.TableView.Cells[0], "lblTitle").Text == "12 Harbour - Hill Park");
            Assert.Empty(MainLoop.UnhandledExceptions);
        }

        [Fact]
        public void MenuOpensTheAgencyChoiceTheInfoPageAndTheFavourites()
        {
            LogInHome();
            var home = UIWindow.WaitForShown<HomeContainerViewController>(Wait);

            AppHost.Menu(home, "Agencies");
            var agencies = (UIAlertController)UIWindow.WaitForShown(c => c is UIAlertController a && a.Actions.Any(x => x.Title == "OK"), Wait);
            // The checkmark prefix marks the agency in use; only one agency follows, then OK.
            Assert.Equal(new[] { "\u2713 Renbevio City Transit", "OK" }, agencies.Actions.Select(a => a.Title));
            MainLoop.Invoke(() => agencies.TapAction("OK"));

            AppHost.Menu(home, "Info");
            // The Info page is opened through the registered web browser task, whose LastUrl must
            // be the server's page for agency 1.
            AppHost.Until(() => ((MvxWebBrowserTask)Mvx.IoCProvider.Resolve<IMvxWebBrowserTask>()).LastUrl == _server.Address + "/agency/1");

            AppHost.Menu(home, "Favorites");
            UIWindow.WaitForShown<HomeFavViewController>(Wait);
            Assert.Empty(MainLoop.UnhandledExceptions);
        }
    }
}

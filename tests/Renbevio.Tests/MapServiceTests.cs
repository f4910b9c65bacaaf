/*
 * Starts the whole program and waits for login. It then resolves the IMapService the app
 * registered and points it at a fresh MKMapView, so each test reads the service's effect from that
 * map's annotations and overlays. Calls that touch the map run through MainLoop.Invoke.
 * RefreshMovingBuses is awaited from the test thread, and one test checks that it waits for a busy
 * main loop. Later tests use the started app's own screens and services: the home map's callouts,
 * the logo image manager and the progress indicator.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CoreLocation;
using MapKit;
using MvvmCross;
using Renbevio.Business.Services;
using Renbevio.Business.Services.LocationService;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Common.Infrastructure;
using UIKit;
using Xunit;
using TransportItem = Renbevio.Client.Transport.General_Arround_Object;
using TransportPosition = Renbevio.Client.Transport.General_Position;

namespace Renbevio.Tests
{
    /// <summary>
    /// The map, logo and progress services of the device, as the started program registers them,
    /// driven on a map of their own.
    /// </summary>
    public class MapServiceTests : IClassFixture<TransitServerFixture>, IDisposable
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        readonly TransitServerFixture _server;
        readonly IMapService _service;
        readonly MKMapView _map;

        /// <summary>
        /// The map view is created, and SetMapView is called, on the main loop before any test
        /// touches the service.
        /// </summary>
        public MapServiceTests(TransitServerFixture server)
        {
            _server = server;
            AppHost.Start();
            UIWindow.WaitForShown<Renbevio.IOS.Views.LoginViewController>(Wait);
            _map = MainLoop.Invoke(() => new MKMapView());
            _service = MainLoop.Invoke(() =>
            {
                var service = Mvx.IoCProvider.Resolve<IMapService>();
                service.SetMapView(_map);
                return service;
            });
        }

        public void Dispose()
        {
            MainLoop.Stop(Wait);
        }

        /// <summary>
        /// Every stop gets shape S1, which shows in its marker title after the name.
        /// </summary>
        static Near_By_Route_Stop Stop(string name, double lat, double lon)
        {
            return new Near_By_Route_Stop { Name = name, Shape_ID = "S1", Position = new General_Position { Lat = lat, Lon = lon } };
        }

        static General_Arround_Object Item(int id, General_Arround_Object.Item_Types type, double lat, double lon)
        {
            return new General_Arround_Object { Item_ID = id, Item_Type = type, Position = new General_Position { Lat = lat, Lon = lon } };
        }

        T[] Markers<T>() where T : IMKAnnotation
        {
            return MainLoop.Invoke(() => _map.Annotations.OfType<T>().ToArray());
        }

        [Fact]
        public void StopsAroundBecomeOneMarkerPerNameAndLeaveWithTheirStop()
        {
            // Central and CENTRAL, on nearby points, differ only in case and make a single marker
            // titled with the first; Market makes the other.
            MainLoop.Invoke(() => _service.SetBusValues(new List<Near_By_Route_Stop> { Stop("Central", 46.2010, 6.1420), Stop("CENTRAL", 46.2011, 6.1421), Stop("Market", 46.2030, 6.1450) }));

            var markers = Markers<Renbevio.IOS.Services.RenbevioMKPointAnnotation>();
            Assert.Equal(new[] { "Central | S1", "Market | S1" }, markers.Select(m => m.Title).OrderBy(t => t));
            // A stop marker's Id is the stop name, and its coordinate is the stop's position.
            Assert.Equal(new CLLocationCoordinate2D(46.2030, 6.1450), markers.Single(m => m.Id == "Market").Coordinate);

            // A second call listing only Market removes the Central marker.
            MainLoop.Invoke(() => _service.SetBusValues(new List<Near_By_Route_Stop> { Stop("Market", 46.2030, 6.1450) }));

            Assert.Equal(new[] { "Market" }, Markers<Renbevio.IOS.Services.RenbevioMKPointAnnotation>().Select(m => m.Id));
        }

        [Fact]
        public void GeneralItemsBecomeMarkersOfTheirType()
        {
            MainLoop.Invoke(() => _service.SetGeneralValues(new List<General_Arround_Object> { Item(1, General_Arround_Object.Item_Types.Bike, 46.2005, 6.141), Item(2, General_Arround_Object.Item_Types.Car, 46.2035, 6.1455) }));
            // The second list lacks item 2, yet item 2's marker stays, while item 1's marker moves
            // to its new latitude.
            MainLoop.Invoke(() => _service.SetGeneralValues(new List<General_Arround_Object> { Item(1, General_Arround_Object.Item_Types.Bike, 46.2006, 6.141) }));

            var markers = Markers<Renbevio.IOS.Services.RenbevioMKPointAnnotation>().OrderBy(m => m.Id).ToArray();
            // A marker's Id is the item ID as text, and its Type is the item type's name.
            Assert.Equal(new[] { "1", "2" }, markers.Select(m => m.Id));
            Assert.Equal(new[] { "Bike", "Car" }, markers.Select(m => m.Type));
            Assert.Equal(new CLLocationCoordinate2D(46.2006, 6.141), markers[0].Coordinate);
        }

        [Fact]
        public void FilterKeepsTheMarkersOfItsTypeAndTodosBringsAllBack()
        {
            string raised = null;
            _service.EventFilterChanged += (s, e) => raised = e.Filter;
            MainLoop.Invoke(() => _service.SetGeneralValues(new List<General_Arround_Object> { Item(1, General_Arround_Object.Item_Types.Bike, 46.2005, 6.141), Item(2, General_Arround_Object.Item_Types.Car, 46.2035, 6.1455) }));

            // SetFilter keeps on the map only the markers whose Type equals the filter, and raises
            // EventFilterChanged with that filter.
            MainLoop.Invoke(() => _service.SetFilter("Bike"));

            Assert.Equal(new[] { "Bike" }, Markers<Renbevio.IOS.Services.RenbevioMKPointAnnotation>().Select(m => m.Type));
            Assert.Equal("Bike", raised);

            MainLoop.Invoke(() => _service.SetFilter("TODOS"));

            Assert.Equal(new[] { "Bike", "Car" }, Markers<Renbevio.IOS.Services.RenbevioMKPointAnnotation>().Select(m => m.Type).OrderBy(t => t));
        }

        [Fact]
        public async Task MovingBusesAreOnTheMapOnceRefreshedAndFollowTheirBus()
        {
            var bus = new TransportItem { Item_ID = 7, Item_Type = TransportItem.Item_Types.Bus, Position = new TransportPosition { Lat = 46.2000, Lon = 6.1400 } };
            var other = new TransportItem { Item_ID = 8, Item_Type = TransportItem.Item_Types.Bus, Position = new TransportPosition { Lat = 46.2030, Lon = 6.1450 } };
            // The markers for the handed list are checked only after RefreshMovingBuses completes.
            _service.SetMovingBusesValues(new List<TransportItem> { bus, other });
            await _service.RefreshMovingBuses();

            // Bus 8 drops out of the next list, and bus 7 moves.
            bus.Position = new TransportPosition { Lat = 46.2100, Lon = 6.1400 };
            // Bus 8 is dropped, and bus 7's single marker moves to its new latitude instead of
            // being duplicated.
            _service.SetMovingBusesValues(new List<TransportItem> { bus });
            await _service.RefreshMovingBuses();

            var marker = Markers<Renbevio.IOS.Services.RenbevioMKPointAnnotation>().Single();
            Assert.Equal("7", marker.Id);
            Assert.Equal(new CLLocationCoordinate2D(46.2100, 6.1400), marker.Coordinate);

            // An empty list removes every bus marker without any refresh.
            _service.SetMovingBusesValues(new List<TransportItem>());

            Assert.Empty(Markers<Renbevio.IOS.Services.RenbevioMKPointAnnotation>());
        }

        [Fact]
        public async Task MovingBusesAreDrawnOnTheMainThread()
        {
            var busy = new ManualResetEventSlim();
            // Blocks the main loop until busy is set, so anything the refresh posts there has to
            // wait.
            MainLoop.Post(() => busy.Wait());
            _service.SetMovingBusesValues(new List<TransportItem> { new TransportItem { Item_ID = 7, Item_Type = TransportItem.Item_Types.Bus, Position = new TransportPosition { Lat = 46.2000, Lon = 6.1400 } } });
            var refreshed = _service.RefreshMovingBuses();

            // While the main thread is busy the bus waits for it.
            var first = await Task.WhenAny(refreshed, Task.Delay(TimeSpan.FromSeconds(1)));
            var drawn = _map.Annotations.Length;
            // busy is set before the asserts, so a failing assert does not leave the main loop
            // blocked for Dispose.
            busy.Set();
            Assert.NotSame(refreshed, first);
            Assert.Equal(0, drawn);

            await refreshed;
            Assert.Equal("7", Markers<Renbevio.IOS.Services.RenbevioMKPointAnnotation>().Single().Id);
        }

        [Fact]
        public async Task PathBecomesTheRouteLineWithItsStopsUntilCleared()
        {
            var path = new List<Position> { new Position { Latitude = 46.2000, Longitude = 6.1400 }, new Position { Latitude = 46.2050, Longitude = 6.1450 } };
            var stops = new List<Route_Stop> { new Route_Stop { Name = "Central", Position = new General_Position { Lat = 46.2000, Lon = 6.1400 } } };

            // SetPath draws the path as one polyline and the stops as markers, and reports true.
            Assert.True(await _service.SetPath(path, stops));

            var line = (MKPolyline)MainLoop.Invoke(() => _map.Overlays.Single());
            // The line's coordinates follow the path's points in order, latitude first.
            Assert.Equal(new[] { new CLLocationCoordinate2D(46.2000, 6.1400), new CLLocationCoordinate2D(46.2050, 6.1450) }, line.Coordinates);
            Assert.Equal(new[] { "Central" }, Markers<Renbevio.IOS.Services.RenbevioMKPointAnnotation>().Select(m => m.Id));

            // ClearRoute with no shape id removes the overlay.
            MainLoop.Invoke(() => _service.ClearRoute());

            Assert.Empty(MainLoop.Invoke(() => _map.Overlays));
        }

        [Fact]
        public void CentringOnAnObjectPutsTheMapCentreOnItsYAndX()
        {
            // X is taken as the longitude and Y as the latitude of the new centre.
            MainLoop.Invoke(() => _service.CenterToObject(new XYComponent { X = 6.1565, Y = 46.2105 }));

            var centre = _service.GetMapCenterPos();
            // Rounding to 9 decimal places lets the centre read back from the map differ by tiny
            // amounts.
            Assert.Equal((46.2105, 6.1565), (Math.Round(centre.Lat, 9), Math.Round(centre.Lon, 9)));
        }

        [Fact]
        public void TappingAStopsCalloutOnTheHomeMapShowsItsDetailScreen()
        {
            // The device location is set before login is skipped, so the home map has a position
            // to load around.
            CLLocationManager.SetDeviceLocation(46.2030, 6.1450);
            var login = UIWindow.WaitForShown<Renbevio.IOS.Views.LoginViewController>(Wait);
            MainLoop.Invoke(() => Outlets.Get<UIButton>(login, "btnSkip").Tap());
            var home = UIWindow.WaitForShown<Renbevio.IOS.HomeViewController>(Wait);
            var map = Outlets.Get<MKMapView>(home, "mapView");
            Func<Renbevio.IOS.Services.RenbevioMKPointAnnotation[]> markers = () => map.Annotations.OfType<Renbevio.IOS.Services.RenbevioMKPointAnnotation>().ToArray();
            // Waits until the Market Square stop marker and at least one marker of another type
            // are both on the home map.
            AppHost.Until(() => markers().Any(m => m.Id == "Market Square") && markers().Any(m => m.Type != "BusStop"));

            // A place's marker has no callout accessory to tap; a stop's has its right one.
            Assert.Throws<InvalidOperationException>(() => MainLoop.Invoke(() => map.TapCalloutAccessory(markers().First(m => m.Type != "BusStop"))));
            MainLoop.Invoke(() => map.TapCalloutAccessory(markers().First(m => m.Id == "Market Square")));

            var detail = UIWindow.WaitForShown<Renbevio.IOS.DetailViewController>(Wait);
            // The detail screen shows the stop's Id and its type, BusStop.
            Assert.Equal(("Market Square", "BusStop"), MainLoop.Invoke(() => (Outlets.Get<UILabel>(detail, "lblId").Text, Outlets.Get<UILabel>(detail, "lblType").Text)));
            // The home's last query ends here, not on the map of the next test.
            AppHost.Until(() => !home.ViewModel.IsQueryRunning);
        }

        [Fact]
        public void LogoIsSavedUnderTheAgencyAndItsAddressIsTheAgencysOnTheServer()
        {
            var images = MainLoop.Invoke(() => Mvx.IoCProvider.Resolve<IImageManager>());
            // Agency 1's logo is saved to a file ending in 1.png, whose first four bytes are
            // compared with the expected ones.
            var path = images.GetImagePathForLogo(1);

            Assert.Equal(new byte[] { 0x89, 0x50, 0x4E, 0x47 }, File.ReadAllBytes(path).Take(4));
            Assert.EndsWith("1.png", path);
            // Agency 99 gives a null path.
            Assert.Null(images.GetImagePathForLogo(99));
            Assert.Equal(_server.Address + "/logos/1.png", images.GetImageUrlForLogo(1));
        }

        [Fact]
        public void ProgressShowsTheIndicatorUntilDisposed()
        {
            var progress = MainLoop.Invoke(() => Mvx.IoCProvider.Resolve<IProgressService>());
            // Searches every view under the root controller's view for an activity indicator that
            // is animating.
            Func<bool> indicatorShown = () => MainLoop.Invoke(() => Descendants(UIApplication.SharedApplication.KeyWindow.RootViewController.View).OfType<UIActivityIndicatorView>().Any(i => i.IsAnimating));

            using (progress.Show())
            {
                // Runs the main loop until idle so the indicator added by Show is in place before
                // it is looked for.
                MainLoop.RunUntilIdle(Wait);
                Assert.True(indicatorShown());
            }
            // Disposing the handle returned by Show stops the indicator once the main loop has
            // run.
            MainLoop.RunUntilIdle(Wait);

            Assert.False(indicatorShown());
        }

        /// <summary>
        /// Depth-first walk: each subview, followed by all of its own descendants.
        /// </summary>
        static IEnumerable<UIView> Descendants(UIView view)
        {
            return view.Subviews.SelectMany(v => new[] { v }.Concat(Descendants(v)));
        }
    }
}

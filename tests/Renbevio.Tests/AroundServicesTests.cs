/*
 * Resolves the business services from BusinessFixture's IoC, registered as the App registers them,
 * and checks what they compute from the server. The tests cover routes around a position,
 * favourite routes with time estimates, schedule requests, map markers and stored favourites. Each
 * test gets a fresh IoC through Reset in the constructor. The rider is moved by setting
 * MapDouble's user position and centre, which the services read through the map service. Results
 * that arrive asynchronously are awaited through the services' events or polled with Until. A few
 * tests register their own dispatcher or map before resolving, so the service is built against
 * them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Base;
using Renbevio.Business.BP;
using Renbevio.Business.Custom;
using Renbevio.Business.Services;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Sqlite;
using Xunit;
using Transport = Renbevio.Client.Transport;

namespace Renbevio.Tests
{
    /// <summary>
    /// The map, around-me and favourites services, resolved from the IoC as the App registers them,
    /// against the transit server stand-in.
    /// </summary>
    public class AroundServicesTests : IClassFixture<BusinessFixture>
    {
        /// <summary>
        /// Coordinates of the Market Square stop; the map centre is reset to this point before
        /// every test.
        /// </summary>
        const double MarketLat = 46.2030, MarketLon = 6.1450;

        readonly BusinessFixture _fixture;

        /// <summary>
        /// xUnit builds a new instance per test, so each test begins with a new IoC, no rider
        /// position and the map centred on the market.
        /// </summary>
        public AroundServicesTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
            _fixture.Map.User = null;
            _fixture.Map.Center = new General_Position { Lat = MarketLat, Lon = MarketLon };
        }

        /// <summary>
        /// The rider stands at the stop and the map is centred on the rider.
        /// </summary>
        void StandAt(double lat, double lon)
        {
            // User is set before Move so that, when MapMoved is raised, the rider and the centre
            // are both already at the new place.
            _fixture.Map.User = new User_Reported_Position { Lat = lat, Lon = lon, Reported_on = DateTime.Now };
            _fixture.Map.Move(lat, lon);
        }

        static async Task Until(Func<bool> done)
        {
            // Polls every 100 ms, up to 150 times (about 15 seconds), then asserts, so a timeout
            // fails with the condition still false.
            for (int i = 0; i < 150 && !done(); i++)
            {
                await Task.Delay(100);
            }
            Assert.True(done());
        }

        /// <summary>
        /// Asks for the routes around and waits until they are in and the load is over.
        /// </summary>
        static async Task AroundLoaded(IFavService fav)
        {
            // The handler is attached before RequestAround so an event raised during the request
            // is not missed. TrySetResult keeps only the first event's value, which must be true.
            var changed = new TaskCompletionSource<bool>();
            fav.ItemsAroundCollectionChanged += (s, e) => changed.TrySetResult(e.Value);
            await fav.RequestAround();
            Assert.True(await changed.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            // The 600 ms pause after the event lets the rest of the load finish before the caller
            // reads the results.
            await Task.Delay(600);
        }

        [Fact]
        public async Task RoutesAroundDropTheLinesOfUnselectedAgencies()
        {
            var fav = _fixture.Resolve<IFavService>();
            StandAt(MarketLat, MarketLon);
            await AroundLoaded(fav);

            // Selecting only an agency with ID 99 leaves no routes around; selecting every agency
            // found around then brings back the two routes.
            await fav.SelectAgencies(new List<Agency> { new Agency { ID = 99 } });
            var none = fav.GetRoutesAround();
            await fav.SelectAgencies(fav.GetAgenciesAround());

            Assert.Empty(none);
            Assert.Equal(2, fav.GetRoutesAround().Count);
        }

        [Fact]
        public async Task FavouritesAroundListTheServerFavouritesWithTheirTimeEstimate()
        {
            var fav = _fixture.Resolve<IFavService>();
            var user = _fixture.Resolve<IUserService>();
            var item = new Favorite_Item
            {
                Item_Type = Favorite_Item.Favorites_Type.Route_Stop_Pair,
                Route_Stop = new Route_Stop_Pair { Agency_ID = 1, Internal_Route_ID = 12, Internal_Stop_ID = 2 }
            };
            StandAt(MarketLat, MarketLon);
            // Before the favourite is stored on the server, the favourites around are empty.
            await fav.UpdateRoutesAroundFav();
            Assert.Empty(fav.GetRoutesAroundFav());

            // ToggleFavorite adds the favourite with true and removes it with false; both calls
            // must report success.
            Assert.True(await user.ToggleFavorite(item, true));
            await fav.UpdateRoutesAroundFav();

            var route = fav.GetRoutesAroundFav().Single();
            Assert.Equal(12, route.Route_Id);
            Assert.Equal(2, route.Stop_ID);
            // The first timing of the first stop decides which branch applies, depending on
            // whether that departure falls on today's date.
            var first = route.Stops_Arround[0].Stop_Timig[0].Timing[0].Schdule_Time;
            if (first.Date == DateTime.Today)
            {
                await Until(() => route.Ej_Operacion != null);
                // Time_To_Stop is text parsed in the invariant culture. It must lie between the
                // whole minutes left before that departure and one more; for example, 12.7 minutes
                // left allows 12 to 13.
                var minutes = double.Parse(route.Ej_Operacion.Time_To_Stop, System.Globalization.CultureInfo.InvariantCulture);
                Assert.InRange(minutes, Math.Floor((first - DateTime.Now).TotalMinutes), Math.Floor((first - DateTime.Now).TotalMinutes) + 1);
                Assert.Equal("Hill Park", route.Ej_Operacion.Headsign);
            }
            else
            {
                // No departure left today: no estimate.
                await Task.Delay(1500);
                Assert.Null(route.Ej_Operacion);
            }

            // After the favourite is removed, the list is polled until it is empty, since it may
            // empty only after the update returns.
            Assert.True(await user.ToggleFavorite(item, false));
            await fav.UpdateRoutesAroundFav();
            await Until(() => fav.GetRoutesAroundFav().Count == 0);
        }

        [Fact]
        public async Task StaleFavouritesAreRemovedOnTheMainThread()
        {
            // MainThreadDouble is registered before the service is resolved, so a service taking
            // the dispatcher from the IoC gets this one.
            var main = new MainThreadDouble();
            Mvx.IoCProvider.RegisterSingleton<IMvxMainThreadAsyncDispatcher>(main);
            var fav = _fixture.Resolve<IFavService>();
            var line12 = new Public_Transport_Near_By_Route { Internal_Route_ID = 12 };
            var line7 = new Public_Transport_Near_By_Route { Internal_Route_ID = 7 };
            var favs = new ObservableCollection<Public_Transport_Near_By_Route> { line12 };
            var removedOnMain = new TaskCompletionSource<bool>();
            // At the first removal, records whether it ran inside the dispatcher's action.
            favs.CollectionChanged += (s, e) => { if (e.Action == NotifyCollectionChangedAction.Remove) removedOnMain.TrySetResult(main.IsOnMainThread); };
            ((FavService)fav).RoutesAroundFav = favs;

            fav.SetRoutesAroundFav(new List<Public_Transport_Near_By_Route> { line7 });

            Assert.True(await removedOnMain.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            Assert.Equal(new[] { line7 }, favs);
        }

        [Fact]
        public async Task MovingBusesOfEachRouteAreReplacedNotDuplicated()
        {
            var fav = _fixture.Resolve<IFavService>();
            // The test's own collection replaces MovingBuses so the buses added to it can be
            // counted.
            var buses = new ObservableCollection<Transport.General_Arround_Object>();
            ((FavService)fav).MovingBuses = buses;
            var line12 = new Transport.Public_Transport_Route { Internal_Route_ID = 12 };

            // No position yet: nothing is asked.
            await fav.SelectRoute(line12);
            Assert.Empty(buses);

            StandAt(MarketLat, MarketLon);
            // With no agency chosen no routes around are asked, only the buses of every route.
            await fav.SelectAgencies(new List<Agency>());
            // The count is taken before the second SelectRoute; an unchanged count afterwards
            // shows that the route's buses replaced those already there.
            var before = buses.Count;
            await fav.SelectRoute(line12);

            Assert.Equal(before, buses.Count);
            // Exactly one item belongs to route 12, carrying the name the server gives it.
            Assert.Equal("Car share Market", buses.Single(b => b.Route.Internal_Route_ID == 12).Name);
        }

        [Fact]
        public async Task ScheduleIsRequestedOnlyForARouteAroundOnceLoaded()
        {
            var fav = _fixture.Resolve<IFavService>();
            var requests = new List<ScheduleEventArgs>();
            // Every ScheduleRequested event is kept in order, to compare with the expected tuples.
            fav.ScheduleRequested += (s, e) => requests.Add(e);
            StandAt(MarketLat, MarketLon);

            // Before the first load nothing is requested; the load then requests the one kept.
            await fav.RequestSchedule(2, "Hill Park", 12, true);
            Assert.Empty(requests);
            await AroundLoaded(fav);
            var route = fav.GetRoutesAround().Single(r => r.Route_ShortName == "12");
            // This request comes after the load, so it raises the second expected event with
            // GotoSchedule true; the first, with false, came from the load itself.
            await fav.RequestSchedule(route.Stop_ID, route.Headsign, route.Route_Id, true);
            // Stop 7 is not among the routes around, so no event is raised. It still becomes what
            // GetStopAndSign returns, ordered stop, route, headsign.
            await fav.RequestSchedule(7, "Nowhere", 12, true);

            Assert.Equal(new[] { (2, "Hill Park", 12, false), (2, "Hill Park", 12, true) },
                requests.Select(r => (r.StopId, r.Headsign, r.RouteId, r.GotoSchedule)));
            Assert.Equal(Tuple.Create(7, 12, "Nowhere"), fav.GetStopAndSign());
        }

        [Fact]
        public async Task MapIsGivenTheStopsItemsAndBusesAround()
        {
            // RecordingMap starts at the fixture's centre and keeps every list handed to it. It is
            // registered before resolving so the service uses it.
            var map = new RecordingMap { Center = _fixture.Map.Center };
            Mvx.IoCProvider.RegisterSingleton<IMapService>(map);
            var fav = _fixture.Resolve<IFavService>();
            await AroundLoaded(fav);
            // Waits for the one general item around to arrive before the map is updated.
            await Until(() => fav.GetGeneralItems().Count == 1);

            await fav.UpdateMapForAround();

            // Only stop names are compared, after Distinct, so a stop handed more than once still
            // counts once.
            Assert.Equal(new[] { "Market Square" }, map.Stops.Select(s => s.Name).Distinct());
            Assert.Equal("Car share Market", map.General.Single().Name);
        }

        [Fact]
        public async Task AfterAMoveTheRoutesHandedOnAreThoseOfTheNewPlaceOnly()
        {
            var routes = _fixture.Resolve<IRoutesService>();
            var handed = new List<string[]>();
            // On each change, the handler snapshots the distinct line names, sorted, so each load
            // is compared by name alone.
            routes.ItemsAroundCollectionChanged += (s, e) => handed.Add(routes.GetRoutesAround().Select(r => r.Route_ShortName).Distinct().OrderBy(l => l).ToArray());
            StandAt(MarketLat, MarketLon);
            await routes.RequestAround();
            await Until(() => handed.Count == 1);

            // From Market Square to the Hospital stop, about a kilometre away.
            StandAt(46.195, 6.148);
            await routes.RequestAround();
            await Until(() => handed.Count == 2);

            Assert.Equal(new[] { "12", "T3" }, handed[0]);
            Assert.Equal(new[] { "7" }, handed[1]);
        }

        [Fact]
        public async Task FavouriteToggledTwiceIsGoneAndSurvivesANewServiceOnTheSameFile()
        {
            var favorites = _fixture.Resolve<IFavoriteService>();
            var filters = new List<FilterEventArgs>();
            // FilterChanged events are kept to check that SetFilter raised exactly one, carrying
            // its filter.
            favorites.FilterChanged += (s, e) => filters.Add(e);

            favorites.SetFilter("line-12", FilterOrigin.Around);
            // Toggling with the line-12 filter stores it as a favourite. Reset then builds the
            // services anew on the same DeviceDouble folder, so again reads what was written.
            await Toggle(favorites);
            _fixture.Reset();
            var again = _fixture.Resolve<IFavoriteService>();

            Assert.Equal("line-12", filters.Single().Filter);
            Assert.True(await again.IsFavorite("line-12"));
            Assert.Equal("line-12", (await again.GetFavorites(FavoritesType.Routes)).Single().Identifier);
            // SetFilter with its default origin sets the favourite to toggle; the second toggle
            // removes it.
            again.SetFilter("line-12");
            await Toggle(again);
            Assert.False(await again.IsFavorite("line-12"));
        }

        /// <summary>
        /// Attaches to FavoriteToggled before toggling, then waits up to 10 seconds; a timeout
        /// surfaces as an exception from WaitAsync.
        /// </summary>
        static async Task Toggle(IFavoriteService favorites)
        {
            var toggled = new TaskCompletionSource<bool>();
            favorites.FavoriteToggled += (s, e) => toggled.TrySetResult(true);
            favorites.ToggleFavorite(false);
            await toggled.Task.WaitAsync(TimeSpan.FromSeconds(10));
        }

        [Fact]
        public async Task FavouritesAreAddedAndDeletedByType()
        {
            var favorites = _fixture.Resolve<IFavoriteService>();
            // A bus-stop favourite, read back by its type and then deleted through the object
            // returned from storage.
            var stop = new Favorites { Identifier = "stop-S2", type = FavoritesType.BusStop };

            await favorites.AddFavorites(stop);
            var stops = await favorites.GetFavorites(FavoritesType.BusStop);
            await favorites.DeleteFavorite(stops.Single(f => f.Identifier == "stop-S2"));

            Assert.Contains(stops, f => f.Identifier == "stop-S2");
            // The stop is not listed under another type, and after deletion IsFavorite reports
            // false.
            Assert.DoesNotContain(await favorites.GetFavorites(FavoritesType.Trips), f => f.Identifier == "stop-S2");
            Assert.False(await favorites.IsFavorite("stop-S2"));
        }

        [Fact]
        public async Task ProviderGivesTheServerAgenciesAndTheRiderOrElseTheMapCentre()
        {
            var provider = _fixture.Resolve<IProviderService>();

            // With no rider position set, the provider falls back to the map centre.
            var centre = await provider.GetCurrentAsync();
            StandAt(46.2100, 6.1560);
            // The centre is put back at the market, so the second reading can only come from the
            // rider's position.
            _fixture.Map.Center = new General_Position { Lat = MarketLat, Lon = MarketLon };
            var rider = await provider.GetCurrentAsync();

            Assert.Equal((MarketLat, MarketLon), (centre.Lat, centre.Lng));
            Assert.Equal((46.2100, 6.1560), (rider.Lat, rider.Lng));
            // Exactly one agency around is the home agency, and its ID is 1.
            Assert.Equal(1, provider.GetAgenciesAround().Single(a => a.Is_Home_Agency).ID);
        }

        [Fact]
        public void RecreateCollectionReplacesTheContentWithOneReset()
        {
            // The collection is filled before the handler is attached, so only the recreation is
            // observed.
            var items = new ObservableCollectionEx<int> { 1, 2 };
            var notices = new List<NotifyCollectionChangedAction>();
            items.CollectionChanged += (s, e) => notices.Add(e.Action);

            items.RecreateCollection(new List<int> { 3, 4, 5 });

            Assert.Equal(new[] { 3, 4, 5 }, items);
            // Three items replace two with a single Reset notice rather than one notice per item.
            Assert.Equal(new[] { NotifyCollectionChangedAction.Reset }, notices);
        }

        /// <summary>
        /// The main thread: runs what it is given at once, and is current only while it runs it.
        /// </summary>
        class MainThreadDouble : IMvxMainThreadAsyncDispatcher
        {
            /// <summary>
            /// A ThreadLocal flag makes IsOnMainThread true only on the thread running an action,
            /// and only while that action runs.
            /// </summary>
            readonly System.Threading.ThreadLocal<bool> _running = new System.Threading.ThreadLocal<bool>();

            public bool IsOnMainThread => _running.Value;

            /// <summary>
            /// Runs the action synchronously on the caller's thread and resets the flag in finally,
            /// even if the action throws; the returned task is already complete.
            /// </summary>
            public Task ExecuteOnMainThreadAsync(Action action)
            {
                _running.Value = true;
                try
                {
                    action();
                }
                finally
                {
                    _running.Value = false;
                }
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// The map, recording what the service hands it.
        /// </summary>
        class RecordingMap : MapDouble, IMapService
        {
            public List<Near_By_Route_Stop> Stops;
            public List<General_Arround_Object> General;

            /// <summary>
            /// The new methods hide MapDouble's. Listing IMapService again on this class makes
            /// interface calls reach these methods instead of the base ones.
            /// </summary>
            public new void SetBusValues(List<Near_By_Route_Stop> lstPos) => Stops = lstPos;
            public new void SetGeneralValues(List<General_Arround_Object> lstGeneral) => General = lstGeneral;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using Renbevio.Business.Services;
using Renbevio.Business.Services.LocationService;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Common.Google;
using Renbevio.Presentation.ViewModels;
using TripPlanner;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The trip planner, the trip detail and the saved trips, through the view models built as the
    /// navigation builds them, over the real services and the transit server stand-in.
    /// </summary>
    public class PlannerViewModelsTests : IClassFixture<BusinessFixture>
    {
        // Places of the server's data: the fish market by the Harbour stop, and the lake beach by
        // Lakeside (lines 12 and 7 lead there).
        static readonly Position FishMarket = new Position { Latitude = 46.1955, Longitude = 6.1332 };
        static readonly Position LakeBeach = new Position { Latitude = 46.2088, Longitude = 6.1372 };
        static readonly DateTime MondayMorning = new DateTime(2026, 3, 2, 8, 0, 0);

        readonly BusinessFixture _fixture;
        readonly IMvxNavigationService _navigation = new MvxNavigationService(null, null);
        readonly PathMap _map = new PathMap();
        readonly IMessageService _messages = DispatchProxy.Create<IMessageService, Messages>();

        public PlannerViewModelsTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(_navigation);
            Mvx.IoCProvider.RegisterSingleton<IMvxJsonConverter>(new MvxJsonConverter());
            Mvx.IoCProvider.RegisterSingleton<IMvxLog>(new MvxConsoleLog(nameof(PlannerViewModelsTests)));
            Mvx.IoCProvider.RegisterSingleton<IMapService>(_map);
            Mvx.IoCProvider.RegisterSingleton(_messages);
        }

        List<string> Shown => ((Messages)(object)_messages).Shown;

        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(100);
            }
            Assert.True(done());
        }

        /// <summary>
        /// The rider types the first letters of both places and picks the first suggestion of each.
        /// </summary>
        static async Task<PlannerViewModel> Choose(string start, string destination)
        {
            var planner = Mvx.IoCProvider.IoCConstruct<PlannerViewModel>();
            planner.QueryStart = start;
            await Until(() => planner.PlacesStart?.Count > 0);
            await planner.SelectStartCommand.ExecuteAsync(0);
            planner.QueryDest = destination;
            await Until(() => planner.PlacesDest?.Count > 0);
            await planner.SelectDestCommand.ExecuteAsync(0);
            planner.TripDate = MondayMorning;
            return planner;
        }

        /// <summary>
        /// The itineraries from the fish market to the botanical garden, the first one opened.
        /// </summary>
        async Task<TripDetailViewModel> OpenFirstTrip()
        {
            var planner = await Choose("fish", "bota");
            await planner.EvaluateCommand.ExecuteAsync();
            await planner.Items[0].ExploreItinerary();
            return Assert.IsType<TripDetailViewModel>(_navigation.OpenViewModels.Last());
        }

        [Fact]
        public async Task TypedLettersSuggestThePlacesWithAWordStartingSo()
        {
            var planner = Mvx.IoCProvider.IoCConstruct<PlannerViewModel>();

            planner.QueryStart = "bota";
            planner.QueryDest = "market";

            await Until(() => planner.PlacesStart?.Count > 0 && planner.PlacesDest?.Count > 0);
            Assert.Equal(new[] { "Botanical Garden, 20 Hill Road, Renbevio" }, planner.PlacesStart.Cast<Prediction>().Select(p => p.Description));
            Assert.Equal(new[] { "Fish Market, 7 Quay Street, Renbevio", "Market Square, Market Square, Renbevio" },
                planner.PlacesDest.Cast<Prediction>().Select(p => p.Description));
        }

        [Fact]
        public async Task ChosenPlacesListEveryItineraryThePlannerFindsBetweenThem()
        {
            var found = (await _fixture.Resolve<IPlannerService>().GetItinerary(FishMarket, LakeBeach, MondayMorning)).plan.itineraries;

            var planner = await Choose("fish", "beach");
            await planner.EvaluateCommand.ExecuteAsync();

            Assert.Equal(("Fish Market", "Lake Beach"), (planner.QueryStart, planner.QueryDest));
            Assert.False(planner.IsLoading);
            Assert.Equal(new[] { "12", "7" }, planner.Items.Select(i => i.Itinerary.legs[1].routeShortName));
            Assert.Equal(found.Select(i => (i.startTime, i.endTime)), planner.Items.Select(i => (i.Itinerary.startTime, i.Itinerary.endTime)));
            var first = planner.Items[0];
            Assert.Equal(new[] { "WALK", "BUS", "WALK" }, first.Itinerary.legs.Select(l => l.mode));
            Assert.Equal(("Fish Market", "Lake Beach"), (first.Itinerary.legs[0].from.name, first.Itinerary.legs[2].to.name));
            Assert.Equal(TimeSpan.FromMinutes(Math.Ceiling(found[0].duration / 60.0)), first.Duration);
            Assert.Equal(found[0].walkDistance, first.Walking);
            Assert.Empty(Shown);
        }

        [Fact]
        public async Task LaterDateFindsTheItinerariesAgainAndRevertFindsThemTheOtherWay()
        {
            var planner = await Choose("fish", "bota");
            await planner.EvaluateCommand.ExecuteAsync();

            planner.TripDate = MondayMorning.AddHours(2);
            await Until(() => !planner.IsLoading && planner.Items[0].Itinerary.startTime >= MondayMorning.AddHours(2));
            planner.RevertCommand.Execute();
            await Until(() => !planner.IsLoading && planner.Items[0].Itinerary.legs[1].headsign == "Harbour");

            Assert.Equal(("Botanical Garden", "Fish Market"), (planner.QueryStart, planner.QueryDest));
            Assert.Equal(("Botanical Garden", "Fish Market"), (planner.Items[0].Itinerary.legs[0].from.name, planner.Items[0].Itinerary.legs[2].to.name));
        }

        [Fact]
        public async Task OpenedTripShowsItsLegsAndDrawsItsPathOnTheMap()
        {
            var detail = await OpenFirstTrip();
            detail.ViewAppearing();

            Assert.Equal("Fish Market - Botanical Garden", detail.Title);
            Assert.Equal(new[] { "Walk", "12", "Walk" }, detail.Items.Select(i => i.TransitName));
            Assert.Equal(new[] { TransportType.man_trip_planner, TransportType.bus_trip_planner, TransportType.man_trip_planner }, detail.Items.Select(i => i.TransitType));
            var ride = detail.Items[1];
            Assert.Equal(("08:15", "12 Hill Park: Harbour - Hill Park"), (ride.Hour, ride.StepInfos));
            Assert.Equal(System.Drawing.Color.FromArgb(0xD3, 0x2F, 0x2F), ride.Color);
            Assert.Matches("^Walk [0-9]+ m to Harbour$", detail.Items[0].StepInfos);
            Assert.Matches("^Walk [0-9]+ m to Botanical Garden$", detail.Items[2].StepInfos);
            var path = _map.Path.Select(p => (Math.Round(p.Latitude, 4), Math.Round(p.Longitude, 4))).Distinct().ToList();
            Assert.Equal(new[] { (46.1955, 6.1332), (46.196, 6.134), (46.2, 6.14), (46.203, 6.145), (46.206, 6.15), (46.21, 6.156), (46.2112, 6.1571) }, path);
            Assert.Same(detail.Itinerary.legs, _map.Legs);
        }

        [Fact]
        public void WalkStepsOpenUnderTheirLeg()
        {
            var leg = new TripDetailItemViewModel(new Legs
            {
                mode = "WALK", distance = 230, to = new To { name = "Harbour" },
                steps = new List<Steps>
                {
                    new Steps { relativeDirection = (int)relativeDirection.CONTINUE, streetName = "Quay Street", distance = 180.4 },
                    new Steps { relativeDirection = (int)relativeDirection.SLIGHTLY_LEFT, streetName = "Harbour Square", distance = 50 }
                }
            });
            var closed = leg.RowHight;

            leg.ChangeDetails();

            Assert.Equal(new[] { "continue on Quay Street, 180 m", "slightly left on Harbour Square, 50 m" }, leg.Steps.Select(s => s.StepInfos));
            Assert.True(leg.ShowDetails);
            Assert.True(leg.RowHight > closed);
            leg.ChangeDetails();
            Assert.Equal((false, closed), (leg.ShowDetails, leg.RowHight));
        }

        [Fact]
        public async Task SavedTripIsListedOpensAsSavedAndGoesWhenDeleted()
        {
            var detail = await OpenFirstTrip();

            await detail.Save();
            await _navigation.Navigate<SavedTripsViewModel>();
            var saved = Assert.IsType<SavedTripsViewModel>(_navigation.OpenViewModels.Last());
            var row = Assert.Single(saved.Items);
            Assert.Equal(("Fish Market", "Botanical Garden", DateTime.Now.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture)), (row.From, row.To, row.DateSaved));

            row.ToDetails.Execute(null);
            await Until(() => _navigation.OpenViewModels.Last() is TripDetailViewModel);
            var reopened = (TripDetailViewModel)_navigation.OpenViewModels.Last();
            Assert.True(reopened.FromSave);
            Assert.Equal(detail.Items.Select(i => i.StepInfos), reopened.Items.Select(i => i.StepInfos));
            await reopened.Save();
            Assert.Single(await _fixture.Resolve<IPlannerService>().GetSavedTrips());

            row.DeleteTrip.Execute(null);
            await Until(() => saved.Items.Count == 0);
            Assert.Empty(await _fixture.Resolve<IPlannerService>().GetSavedTrips());
        }

        [Fact]
        public async Task NoWayBetweenThePlacesListsNoItineraryAndSaysSo()
        {
            var planner = await Choose("fish", "mountain");

            await planner.EvaluateCommand.ExecuteAsync();

            Assert.Empty(planner.Items);
            Assert.False(planner.IsLoading);
            Assert.Equal(new[] { "No trip found between these places at this time." }, Shown);
        }

        [Fact]
        public async Task PlannerThatFailsListsNoItineraryAndSaysSo()
        {
            Mvx.IoCProvider.RegisterSingleton<ISettingsService>(new WrongPlanner(_fixture.Address + "/otp/routers/closed/plan"));
            var planner = await Choose("fish", "bota");

            await planner.EvaluateCommand.ExecuteAsync();

            Assert.Empty(planner.Items);
            Assert.False(planner.IsLoading);
            Assert.Equal(new[] { "The trip planner cannot be reached." }, Shown);
        }

        /// <summary>
        /// The map, recording the path it is given.
        /// </summary>
        class PathMap : MapDouble, IMapService
        {
            public List<Position> Path;
            public IList<Legs> Legs;

            public new Task<bool> SetPath(List<Position> pos, List<Route_Stop> stopPos = null, IList<Legs> legs = null, int? color = null, string shapeId = "")
            {
                Path = pos;
                Legs = legs;
                return Task.FromResult(true);
            }
        }

        /// <summary>
        /// The device's message box, recording the messages shown.
        /// </summary>
        public class Messages : DispatchProxy
        {
            public List<string> Shown = new List<string>();

            protected override object Invoke(MethodInfo targetMethod, object[] args)
            {
                Shown.Add((string)args[1]);
                return targetMethod.ReturnType == typeof(Task) ? Task.CompletedTask : null;
            }
        }

        /// <summary>
        /// Settings that send the planner's requests to an address the server does not answer.
        /// </summary>
        class WrongPlanner : ISettingsService
        {
            readonly string _url;

            public WrongPlanner(string url)
            {
                _url = url;
            }

            public Task<SettingsModel> GetSettings() => Task.FromResult<SettingsModel>(null);

            public string GetTripPlanUrl() => _url;

            public event Action OrientationChanged;
        }
    }
}

/*
 * Drives the planner, trip detail and saved trips view models, constructed through the IoC
 * container as navigation builds them, over the real services and the test server. The constructor
 * resets the fixture and registers a recording navigation service, a PathMap that keeps the last
 * path drawn, and a message service made by DispatchProxy whose shown texts the tests read. Choose
 * types letters for both places and picks the first suggestion of each, waiting on the
 * asynchronous searches with Until. OpenFirstTrip then evaluates and opens the first itinerary,
 * which the navigation records in OpenViewModels.
 */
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
        static readonly DateTime MondayMorning = new DateTime(2026, 3, 2, 8, 0, 0);

        readonly BusinessFixture _fixture;
        /// <summary>
        /// Built with null arguments; the tests read the view models it opens through
        /// OpenViewModels.
        /// </summary>
        readonly IMvxNavigationService _navigation = new MvxNavigationService(null, null);
        readonly PathMap _map = new PathMap();
        /// <summary>
        /// DispatchProxy creates an IMessageService whose calls go to MessagesDouble; Shown casts
        /// back to reach the recorded texts.
        /// </summary>
        readonly IMessageService _messages = DispatchProxy.Create<IMessageService, MessagesDouble>();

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

        /// <summary>
        /// The cast goes through object because _messages is typed only as the interface.
        /// </summary>
        List<string> Shown => ((MessagesDouble)(object)_messages).Shown;

        /// <summary>
        /// Polls up to 100 times at 100 ms, about ten seconds, then asserts once more, so a timeout
        /// fails with the condition still false.
        /// </summary>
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
            // IoCConstruct fills the constructor from the container, so the registrations made in
            // the test constructor must already be in place.
            var planner = Mvx.IoCProvider.IoCConstruct<PlannerViewModel>();
            planner.QueryStart = start;
            // Suggestions load asynchronously after the query is set; the null-conditional keeps
            // the wait going while the list is still null.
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
            // ExploreItinerary navigates, so the detail becomes the last open view model.
            await planner.Items[0].ExploreItinerary();
            return Assert.IsType<TripDetailViewModel>(_navigation.OpenViewModels.Last());
        }

        [Fact]
        public async Task LaterDateFindsTheItinerariesAgainAndRevertFindsThemTheOtherWay()
        {
            var planner = await Choose("fish", "bota");
            await planner.EvaluateCommand.ExecuteAsync();

            // Only TripDate changes; the wait requires the first itinerary to start at or after
            // the new time, which shows that a new search ran.
            planner.TripDate = MondayMorning.AddHours(2);
            await Until(() => !planner.IsLoading && planner.Items[0].Itinerary.startTime >= MondayMorning.AddHours(2));
            planner.RevertCommand.Execute();
            // Revert swaps the places; a first ride headed to Harbour shows that the trip now runs
            // the other way.
            await Until(() => !planner.IsLoading && planner.Items[0].Itinerary.legs[1].headsign == "Harbour");

            Assert.Equal(("Botanical Garden", "Fish Market"), (planner.QueryStart, planner.QueryDest));
            Assert.Equal(("Botanical Garden", "Fish Market"), (planner.Items[0].Itinerary.legs[0].from.name, planner.Items[0].Itinerary.legs[2].to.name));
        }

        [Fact]
        public async Task OpenedTripDrawsItsPathOnTheMap()
        {
            var detail = await OpenFirstTrip();
            // ViewAppearing is where the detail draws its path; PathMap records it synchronously.
            detail.ViewAppearing();

            // Points are rounded to four decimals and duplicates are dropped, so a point shared
            // where two legs join appears once.
            var path = _map.Path.Select(p => (Math.Round(p.Latitude, 4), Math.Round(p.Longitude, 4))).Distinct().ToList();
            Assert.Equal(new[] { (46.1955, 6.1332), (46.196, 6.134), (46.2, 6.14), (46.203, 6.145), (46.206, 6.15), (46.21, 6.156), (46.2112, 6.1571) }, path);
            // Assert.Same shows that the itinerary's own legs list reached the map, not a rebuilt
            // one.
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
            // The height while the details are closed, used as the baseline for both toggles.
            var closed = leg.RowHight;

            leg.ChangeDetails();

            // Each step reads as direction, street and metres rounded to a whole number: 180.4
            // shows as 180 m.
            Assert.Equal(new[] { "continue on Quay Street, 180 m", "slightly left on Harbour Square, 50 m" }, leg.Steps.Select(s => s.StepInfos));
            Assert.True(leg.ShowDetails);
            Assert.True(leg.RowHight > closed);
            leg.ChangeDetails();
            // A second toggle closes the details and restores the original height exactly.
            Assert.Equal((false, closed), (leg.ShowDetails, leg.RowHight));
        }

        [Fact]
        public async Task SavedTripOpensAsSavedAndSavingItAgainKeepsOne()
        {
            var detail = await OpenFirstTrip();

            await detail.Save();
            await _navigation.Navigate<SavedTripsViewModel>();
            var saved = Assert.IsType<SavedTripsViewModel>(_navigation.OpenViewModels.Last());
            // Single also proves that one save produced one entry; ToDetails navigates
            // asynchronously, hence the wait below.
            Assert.Single(saved.Items).ToDetails.Execute(null);
            await Until(() => _navigation.OpenViewModels.Last() is TripDetailViewModel);
            var reopened = (TripDetailViewModel)_navigation.OpenViewModels.Last();
            // A detail opened from the saved list is marked FromSave.
            Assert.True(reopened.FromSave);
            Assert.Equal(detail.Items.Select(i => i.StepInfos), reopened.Items.Select(i => i.StepInfos));
            await reopened.Save();
            // Saving the reopened trip again still leaves a single saved trip.
            Assert.Single(await _fixture.Resolve<IPlannerService>().GetSavedTrips());
        }

        [Fact]
        public async Task NoWayBetweenThePlacesListsNoItineraryAndSaysSo()
        {
            var planner = await Choose("fish", "mountain");

            await planner.EvaluateCommand.ExecuteAsync();

            Assert.Empty(planner.Items);
            Assert.False(planner.IsLoading);
            // Exactly one message is shown for the empty result.
            Assert.Equal(new[] { "No trip found between these places at this time." }, Shown);
        }

        [Fact]
        public async Task PlannerThatFailsListsNoItineraryAndSaysSo()
        {
            // Registered before Choose constructs the planner, so the planner resolves this
            // settings service and sends its plan request to an address the server does not
            // answer.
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

            /// <summary>
            /// The new modifier hides MapDouble's SetPath, and because PathMap implements
            /// IMapService itself, calls through the interface reach this method.
            /// </summary>
            public new Task<bool> SetPath(List<Position> pos, List<Route_Stop> stopPos = null, IList<Legs> legs = null, int? color = null, string shapeId = "")
            {
                Path = pos;
                Legs = legs;
                return Task.FromResult(true);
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

            /// <summary>
            /// No settings are returned; only the plan URL is supplied.
            /// </summary>
            public Task<SettingsModel> GetSettings() => Task.FromResult<SettingsModel>(null);

            public string GetTripPlanUrl() => _url;

            /// <summary>
            /// Declared to satisfy the interface and never raised.
            /// </summary>
            public event Action OrientationChanged;
        }
    }
}

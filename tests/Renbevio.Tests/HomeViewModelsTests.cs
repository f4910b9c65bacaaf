using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Navigation;
using Renbevio.Business.BP;
using Renbevio.Client.User;
using Renbevio.Presentation.ViewModels;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The map home, the rows around, the favourites and the news ticker, through the view models
    /// built as the navigation builds them, over the real services and the transit server stand-in.
    /// </summary>
    public class HomeViewModelsTests : IClassFixture<BusinessFixture>
    {
        const double MarketLat = 46.2030, MarketLon = 6.1450;

        static readonly string[] AroundMarket = { "12 Harbour - Hill Park", "Car share Market", "Market Square", "T3 University - Market Tram" };

        readonly BusinessFixture _fixture;

        public HomeViewModelsTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
            Mvx.IoCProvider.RegisterSingleton<IMvxNavigationService>(new MvxNavigationService(null, null));
            _fixture.Map.Center = new General_Position { Lat = MarketLat, Lon = MarketLon };
        }

        static async Task Until(Func<bool> done)
        {
            for (int i = 0; i < 100 && !done(); i++)
            {
                await Task.Delay(100);
            }
            Assert.True(done());
        }

        static string[] Titles(HomeViewModel home)
        {
            return home.Items.Select(i => i.Title).OrderBy(t => t).ToArray();
        }

        /// <summary>
        /// A home view model on a context like iOS's main thread: work posted to it runs with the
        /// context current. Set outside an async method, so the test's own awaits keep it.
        /// </summary>
        static HomeViewModel OnMainThread()
        {
            SynchronizationContext.SetSynchronizationContext(new MainThreadContext());
            return Mvx.IoCProvider.IoCConstruct<HomeViewModel>();
        }

        sealed class MainThreadContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
                base.Post(s => { SetSynchronizationContext(this); d(s); }, state);
            }
        }

        /// <summary>
        /// The map home as shown: its rows around the map centre loaded.
        /// </summary>
        static Task<HomeViewModel> ShowHome()
        {
            var home = OnMainThread();
            home.ViewAppeared();
            return Loaded(home);
        }

        static async Task<HomeViewModel> Loaded(HomeViewModel home)
        {
            await Until(() => !home.IsQueryRunning && home.Items.Count == AroundMarket.Length);
            return home;
        }

        [Fact]
        public async Task HomeListsThePlacesStopsAndLinesAroundTheMapCentreAndFollowsTheMap()
        {
            var home = await ShowHome();
            Assert.Equal(AroundMarket, Titles(home));

            _fixture.Map.Move(46.2100, 6.1560);

            await Until(() => !home.IsQueryRunning && Titles(home).SequenceEqual(new[] { "12 Harbour - Hill Park", "Hill Park", "Hill Park bikes" }));
        }

        [Fact]
        public async Task SearchNarrowsTheRowsAroundAndAWiderOneBringsThemBack()
        {
            var home = await ShowHome();

            home.Filter = "market";
            Assert.Equal(new[] { "Car share Market", "Market Square", "T3 University - Market Tram" }, Titles(home));
            home.Filter = "SQUARE";
            Assert.Equal(new[] { "Market Square" }, Titles(home));
            home.Filter = "";
            Assert.Equal(AroundMarket, Titles(home));
        }

        [Fact]
        public async Task LineMadeFavouriteFromItsRowIsInTheFavouritesOnTheServerAndInFavouriteMode()
        {
            var home = await ShowHome();
            var line = home.Items.OfType<LineItemViewModel>().Single(l => l.Id == 12);

            await line.ToggleFavoriteCommand.ExecuteAsync();
            var favorites = Mvx.IoCProvider.IoCConstruct<FavV2ViewModel>();
            favorites.DisplayFavorites = true;
            favorites.ViewAppeared();

            Assert.True(line.IsFavorite);
            await Until(() => !favorites.IsQueryRunning && favorites.Items?.Count > 0);
            var row = Assert.IsType<LineItemViewModel>(Assert.Single(favorites.Items));
            Assert.Equal((12, true), (row.Id, row.IsFavorite));
            var onServer = await _fixture.Resolve<IUserService>().GetItemsAroundFav();
            Assert.Equal((12, 2), (onServer.Single().Route_Id, onServer.Single().Stop_ID));
            home.DisplayFavorites = true;
            Assert.Same(line, Assert.Single(home.FilteredItems));
        }

        [Fact]
        public async Task HomeTickersAreTheServerTickers()
        {
            var home = OnMainThread();

            home.ViewAppeared();

            await Until(() => home.Tickers.Count == 3);
            Assert.Equal(new[] { "Line 7 runs no service on Sundays.", "New tram T3 between University and Market Square.", "Market Square stop moves 50 m north during works." },
                home.Tickers.Select(t => t.Description));
            Assert.Equal("/news/t3", home.Tickers[1].Adress);
        }
    }
}

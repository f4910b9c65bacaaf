using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Navigation;
using Renbevio.Client.User;
using Renbevio.Presentation.Framework;
using Renbevio.Presentation.ViewModels;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The map home following the map, through the view model built as the navigation builds it,
    /// over the real services and the transit server stand-in.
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

        [Fact]
        public async Task HomeFollowsTheMapToTheRowsAroundItsNewCentre()
        {
            var home = OnMainThread();
            home.ViewAppeared();
            await Until(() => !home.IsQueryRunning && Titles(home).SequenceEqual(AroundMarket));

            _fixture.Map.Move(46.2100, 6.1560);

            await Until(() => !home.IsQueryRunning && Titles(home).SequenceEqual(new[] { "12 Harbour - Hill Park", "Hill Park", "Hill Park bikes" }));
        }

        [Fact]
        public async Task FavouritesSearchAgainAfterASearchThatFailed()
        {
            foreach (var favorites in new BaseViewModel[] { Mvx.IoCProvider.IoCConstruct<FavV2ViewModel>(), Mvx.IoCProvider.IoCConstruct<FavViewModel>() })
            {
                // The map has no centre yet, so the rows around cannot be asked for.
                _fixture.Map.Center = null;
                favorites.ViewAppeared();
                await Until(() => !favorites.IsQueryRunning);
                favorites.ViewDisappeared();

                _fixture.Map.Center = new General_Position { Lat = MarketLat, Lon = MarketLon };
                favorites.ViewAppeared();
                await Until(() => !favorites.IsQueryRunning && favorites.Items.Any(i => i.Title == "Market Square"));
                favorites.ViewDisappeared();
            }
        }

        [Fact]
        public void RouteRowShowsItsNearestStopAndEverySavedOneAndSaysSo()
        {
            // The row names each stop's heading in the app's language.
            new Renbevio.Presentation.App();
            var stops = new[] { 120, 250, 400 }.Select(d => new BusStopViewModel { Name = d + " m", NumDistance = d, IsFavorite = d == 400 }).ToList();
            var route = new RouteItemViewModel { LstStops = stops };
            var told = new List<EventArgs>();
            route.Published += (s, e) => told.Add(e);

            route.LoadItems();

            Assert.Equal(new[] { "120 m", "400 m" }, route.DisplayStops.Select(s => s.Name));
            Assert.IsType<TransportsChangedEventArgs>(told.Last());
        }
    }
}

using System;
using System.Linq;
using System.Threading.Tasks;
using Renbevio.Business.BP;
using Renbevio.Business.Monitoring;
using Renbevio.Business.Services;
using Renbevio.Client.Configuration;
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The user, transport, profile, ticker and monitoring services, resolved from the IoC as the
    /// App registers them, against the transit server stand-in.
    /// </summary>
    public class ServicesTests : IClassFixture<BusinessFixture>
    {
        readonly BusinessFixture _fixture;

        public ServicesTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
        }

        [Fact]
        public async Task ProfileLogsInWithTheDataUserAndRefusesAWrongPassword()
        {
            var profiles = _fixture.Resolve<IProfileService>();

            var refused = await profiles.Login("anna@renbevio.test", "wrong");
            var anna = await profiles.Login("anna@renbevio.test", "tram-2026");

            Assert.Null(refused);
            Assert.Equal("anna@renbevio.test", anna.Login);
            Assert.Same(anna, profiles.GetCurrentProfile());
            Assert.True(await profiles.GetLogged());
            await profiles.Logout();
            Assert.False(await profiles.GetLogged());
        }

        [Fact]
        public async Task TickerServiceGivesTheServerTickersOnItsEvent()
        {
            var tickers = _fixture.Resolve<ITickerService>();
            var changed = new TaskCompletionSource<bool>();
            tickers.TickersCollectionChanged += (s, e) => changed.TrySetResult(true);

            await _fixture.Resolve<IUserService>().StartLocation();

            Assert.True(await changed.Task);
            Assert.Contains(tickers.GetTickers(), t => t.Ticker_Text.StartsWith("New tram T3"));
        }

        [Fact]
        public async Task UserPositionBringsTheRoutesAndItemsAroundAndFavouritesReachTheServer()
        {
            var user = _fixture.Resolve<IUserService>();
            var updated = new TaskCompletionSource<bool>();
            user.ObjectsUpdated += (s, e) => updated.TrySetResult(true);
            _fixture.Map.Center = new Renbevio.Client.User.General_Position { Lat = 46.2030, Lon = 6.1450 };
            var fav = new Favorite_Item
            {
                Item_Type = Favorite_Item.Favorites_Type.Route_Stop_Pair,
                Route_Stop = new Route_Stop_Pair { Agency_ID = 1, Internal_Route_ID = 12, Internal_Stop_ID = 2 }
            };

            await user.SetUserPosition();
            var added = await user.ToggleFavorite(fav, true);
            var addedAgain = await user.ToggleFavorite(fav, true);

            Assert.True(await updated.Task);
            Assert.Equal(new[] { "12", "T3" }, user.GetRoutes().Select(r => r.Line).OrderBy(l => l));
            Assert.Equal("Car share Market", user.GetGeneralObjects().Single().Name);
            Assert.Contains(_fixture.Service.Positions["device:" + _fixture.Device.Imei], p => p.Lat == 46.2030 && p.Lon == 6.1450);
            Assert.True(added);
            Assert.False(addedAgain);
            Assert.Equal("12", (await user.GetItemsAroundFav()).Single().Line);
        }

        [Fact]
        public async Task TransportServiceAnswersRoutesPatternsQuestionnairesAndSurveys()
        {
            var transport = _fixture.Resolve<ITransportService>();

            var routes = await transport.GetFlattenRoutes(false);
            var line12 = routes.First(r => r.Route_Info.Line == "12").Route_Info;
            var details = await transport.GetRouteFullInfo(line12, null);
            var patterns = await transport.GetPatterns(line12, DateTime.Today);
            var items = await transport.GetQuestionnaireItems(2);
            var buses = await transport.GetMovingBuses(line12, new Renbevio.Client.Transport.General_Position { Lat = 46.1955, Lon = 6.1335 });
            var sent = await transport.SendSurveys(new[]
            {
                new Questionnaire_Response { Items = items.Where(i => i.Item_ID == 22).Select(i => { i.Text_Value = "More trams"; return i; }).ToList() }
            });

            Assert.Contains(routes, r => r.Route_Info.Line == "12" && r.Shape_ID == "12-A");
            Assert.Equal(new[] { "12-A", "12-B" }, details.Select(d => d.Shape_ID));
            Assert.Equal(2, patterns.Count);
            Assert.Equal(new[] { 21, 22 }, items.Select(i => i.Item_ID));
            Assert.Null(await transport.GetQuestionnaireItems(99));
            Assert.Equal("Ferry pier", buses.Single().Name);
            Assert.True(sent);
        }

        [Fact]
        public async Task MonitoringReportsTheServerAvailableAndTimesTheLogin()
        {
            var gateway = new MonitoringGateway();

            var available = await gateway.MonitoringServicesAvailableAsync("monitor", "1.0");
            var login = await gateway.MonitoringLoginAsync("monitor", "1.0");
            var get = await gateway.MonitoringGetAsync();
            var post = await gateway.MonitoringPostAsync();

            Assert.True(available.Success);
            Assert.True(login.Success);
            Assert.True(login.MonitoringTime >= available.MonitoringTime);
            Assert.True(login.Duration > TimeSpan.Zero);
            Assert.True(get.Success);
            Assert.True(post.Success);
        }

        [Fact]
        public async Task MonitoringCountsFailuresUpToMaxWhenTheServerIsDown()
        {
            var gateway = new MonitoringGateway();
            gateway.SetMaxTries(2);
            var address = Environment.GetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING);
            try
            {
                Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, "http://127.0.0.1:9");
                var first = await gateway.MonitoringServicesAvailableAsync("monitor", "1.0");
                var second = await gateway.MonitoringServicesAvailableAsync("monitor", "1.0");
                Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, address);
                var back = await gateway.MonitoringServicesAvailableAsync("monitor", "1.0");

                Assert.False(first.Success);
                Assert.False(first.MaxFailureReached);
                Assert.True(second.MaxFailureReached);
                Assert.Equal(2, second.FailCount);
                Assert.True(back.BackToNormal);
            }
            finally
            {
                Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, address);
            }
        }
    }
}

using System;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using Renbevio.Client;
using Renbevio.Client.Configuration;
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using Renbevio.Common;
using Xunit;
using UserPosition = Renbevio.Client.User.General_Position;
using TransportPosition = Renbevio.Client.Transport.General_Position;

namespace Renbevio.Tests
{
    /// <summary>
    /// The public calls of the 006 clients against the transit server stand-in.
    /// </summary>
    public class ClientTests : IClassFixture<TransitServerFixture>
    {
        // Market Square in the server's data: lines 12 and T3 stop there.
        static readonly UserPosition MarketSquare = new UserPosition { Lat = 46.2030, Lon = 6.1450 };

        readonly TransitServerFixture _server;

        public ClientTests(TransitServerFixture server)
        {
            _server = server;
        }

        static Task<byte[]> Login(UserClient client, string device)
        {
            return client.GetSecurityIDAsync(device, "1.0");
        }

        [Fact]
        public async Task DeviceLoginGivesASecurityIdAndTheLinesOfTheNearbyStop()
        {
            var client = new UserClient();
            var id = await Login(client, "device-routes");

            await client.CatchPublicTransportRoutesNearPositionAsync(id, MarketSquare);

            Assert.NotEmpty(id);
            Assert.Equal(new[] { "12", "T3" }, client.Routes.Select(r => r.Line).OrderBy(l => l));
            var stop = client.Routes.First(r => r.Line == "12").Stops_Arround.First(s => s.Name == "Market Square");
            Assert.Equal(0, stop.Distance_From_Me);
            Assert.All(stop.Stop_Timig.SelectMany(t => t.Timing), t => Assert.True(t.Schdule_Time >= DateTime.Now.AddMinutes(-1)));
        }

        [Fact]
        public async Task FavouriteComesBackForItsUserOnly()
        {
            var anna = new UserClient();
            var ben = new UserClient();
            var annaId = await Login(anna, "device-anna");
            var benId = await Login(ben, "device-ben");
            bool? stored = null;
            anna.FavoriteUpdated += (s, e) => stored = e.Value;
            var fav = new Favorite_Item
            {
                Item_Type = Favorite_Item.Favorites_Type.Route_Stop_Pair,
                Route_Stop = new Route_Stop_Pair { Agency_ID = 1, Internal_Route_ID = 7, Internal_Stop_ID = 8 }
            };

            await anna.SetFavoriteAsync(annaId, fav);
            await anna.CatchPublicTransportRoutesFavFromPositionAsync(annaId, MarketSquare);
            await ben.CatchPublicTransportRoutesFavFromPositionAsync(benId, MarketSquare);

            Assert.True(stored);
            Assert.All(anna.RoutesFav.Single(r => r.Line == "7").Stops_Arround, s => Assert.Equal("Lakeside", s.Name));
            Assert.Empty(ben.RoutesFav);

            stored = null;
            await anna.DeleteFavoriteAsync(annaId, fav);
            await anna.CatchPublicTransportRoutesFavFromPositionAsync(annaId, MarketSquare);
            Assert.True(stored);
            Assert.Empty(anna.RoutesFav);
        }

        [Fact]
        public async Task PositionsAreKeptForTheUser()
        {
            var client = new UserClient();
            var id = await Login(client, "device-positions");
            var last = new User_Reported_Position { Lat = 46.2, Lon = 6.14, Reported_on = DateTime.Now };

            await client.SetUserLocationsAsync(id, last, new[] { new User_Reported_Position { Lat = 46.1, Lon = 6.1 } }.ToList());

            Assert.Equal(2, _server.Service.Positions["device:device-positions"].Count);
        }

        [Fact]
        public async Task TickersAndItemsAroundArriveWithTheirEvents()
        {
            var client = new UserClient();
            var id = await Login(client, "device-tickers");
            var tickers = new TaskCompletionSource<bool>();
            var items = new TaskCompletionSource<bool>();
            client.TickersUpdated += (s, e) => tickers.TrySetResult(e.Value);
            client.GeneralItemsUpdated += (s, e) => items.TrySetResult(e.Value);

            await client.CatchTickersAsync(id);
            await client.CatchGeneralItemsNearPositionAsync(id, MarketSquare);

            Assert.True(await tickers.Task);
            Assert.True(await items.Task);
            Assert.Equal(3, client.Tickers.Count);
            Assert.Equal("Car share Market", client.GeneralObjects.First().Name);
            Assert.DoesNotContain(client.GeneralObjects, o => o.Name == "Ferry pier");
        }

        [Fact]
        public async Task FlatRoutesPatternsAndDetailsAnswerForTheDateAsked()
        {
            var user = new UserClient();
            var id = await Login(user, "device-transport");
            var client = new TransportClient();
            var monday = new DateTime(2026, 12, 14);
            var sunday = new DateTime(2026, 12, 20);

            var weekday = await client.GetLinePatternsAsync(id, monday, true);
            var weekend = await client.GetLinePatternsAsync(id, sunday, false);
            var line7 = weekday.First(p => p.Route_Info.Line == "7").Route_Info;
            var patterns = await client.GetRoutePatternsAsync(id, line7, monday.AddHours(21));
            var details = await client.GetTransportLineInfosAsync(id, line7, "7-B");
            var noService = await client.GetRoutePatternsAsync(id, line7, sunday);

            Assert.Equal(5, weekday.Length);
            Assert.Equal(new[] { "12" }, weekend.Select(p => p.Route_Info.Line).Distinct());
            Assert.Equal(new[] { "Lakeside", "Central Station", "University", "Hospital" }, patterns.First(p => p.Shape_ID == "7-A").Stops.Select(s => s.Name));
            Assert.Equal(new DateTime(2026, 12, 14, 21, 5, 0), patterns.First(p => p.Shape_ID == "7-A").Stops[1].Schedule_Time.First());
            Assert.Equal("7-B", details.Single().Shape_ID);
            Assert.Empty(noService);
        }

        [Fact]
        public async Task QuestionnairesListedAndCompleteAnswersStored()
        {
            var user = new UserClient();
            var id = await Login(user, "device-survey");
            var client = new TransportClient();
            var before = _server.Service.Answers.Count;

            var questionnaires = await client.GetQuestionnaireAsync(id);
            var ride = questionnaires.First();
            Questionnaire_Response Answer(params User_Feedback_Item[] items) => new Questionnaire_Response { Occour_Time = DateTime.Now, Items = items.ToList() };
            var stars = new User_Feedback_Item { Item_ID = 12, Int_Values = new[] { 4 }.ToList() };
            var onTime = new User_Feedback_Item { Item_ID = 13, Int_Values = new[] { 1 }.ToList() };

            var missing = await client.PostQuestionnaireResponseAsync(id, new[] { Answer(stars) });
            var complete = await client.PostQuestionnaireResponseAsync(id, new[] { Answer(stars, onTime, new User_Feedback_Item { Item_ID = 15, Text_Value = "Clean bus" }) });

            Assert.Equal(new[] { "Your ride", "Agency feedback" }, questionnaires.Select(q => q.Questionnaire_Name));
            Assert.Equal(new[] { "12", "7", "T3" }, ride.Questionnaire_Items.Single(i => i.Item_ID == 14).Selection_Options.Select(o => o.Text_Data));
            Assert.False(missing);
            Assert.True(complete);
            Assert.Equal(before + 1, _server.Service.Answers.Count);
        }

        [Fact]
        public async Task ItemsNearABusPositionCarryItsRoute()
        {
            var user = new UserClient();
            var id = await Login(user, "device-bus");
            var client = new TransportClient();
            var route = (await client.GetLinePatternsAsync(id, new DateTime(2026, 12, 14), false)).First(p => p.Route_Info.Line == "12").Route_Info;

            var items = await client.GetGeneralItemsNearBusPositionAsync(id, route, new TransportPosition { Lat = 46.2100, Lon = 6.1560 });

            Assert.Equal("Hill Park bikes", items.Single().Name);
            Assert.Equal(12, items.Single().Route.Internal_Route_ID);
        }

        [Fact]
        public async Task WrongPasswordAndUnknownSecurityIdAreRefused()
        {
            var url = ProviderConfiguration.GetFullURL("Renbevio.Client.Standard.Configuration.AgencyList.json", "kotol");
            var proxy = ServiceHelper.GetUserService(BindingHelper.GetUserBinding(), new EndpointAddress(url));

            var refused = await proxy.LoginAsync(new System_Login_Request
            {
                Authentication_Metod = System_Login_RequestAuthentication_Method_Type.By_User_password,
                User_name = "anna@renbevio.test",
                Password = "wrong"
            });
            var accepted = await proxy.LoginAsync(new System_Login_Request
            {
                Authentication_Metod = System_Login_RequestAuthentication_Method_Type.By_User_password,
                User_name = "anna@renbevio.test",
                Password = "tram-2026"
            });
            var client = new UserClient();

            Assert.False(refused.Logged_In);
            Assert.Null(refused.SecurityID_KEY);
            Assert.True(accepted.Logged_In);
            await Assert.ThrowsAsync<FaultException>(() => client.CatchTickersAsync(new byte[] { 1, 2, 3 }));
        }
    }
}

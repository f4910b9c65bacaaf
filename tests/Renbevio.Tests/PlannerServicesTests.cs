using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Logging;
using MvvmCross.Plugin.File;
using Newtonsoft.Json;
using Renbevio.Business.Database;
using Renbevio.Business.Services;
using Renbevio.Business.Services.LocationService;
using Renbevio.Client.Transport;
using Renbevio.Common;
using Renbevio.Common.Exceptions;
using Renbevio.Common.Google;
using Renbevio.Sqlite;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The planner, places, settings, rest, report and database download services against the
    /// transit server stand-in.
    /// </summary>
    public class PlannerServicesTests : IClassFixture<BusinessFixture>
    {
        // Places of the server's data: the fish market by the Harbour stop, the botanical garden
        // by Hill Park (line 12 runs between them), and a farm far from any line.
        static readonly Position FishMarket = new Position { Latitude = 46.1955, Longitude = 6.1332 };
        static readonly Position BotanicalGarden = new Position { Latitude = 46.2112, Longitude = 6.1571 };
        static readonly Position MountainFarm = new Position { Latitude = 46.3000, Longitude = 6.3000 };
        static readonly DateTime MondayMorning = new DateTime(2026, 3, 2, 8, 0, 0);

        readonly BusinessFixture _fixture;

        public PlannerServicesTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            _fixture.Reset();
            Mvx.IoCProvider.RegisterSingleton<IMvxJsonConverter>(new MvxJsonConverter());
            Mvx.IoCProvider.RegisterSingleton<IMvxLog>(new MvxConsoleLog(nameof(PlannerServicesTests)));
        }

        [Fact]
        public async Task PlannerRidesLine12FromTheFishMarketToTheBotanicalGarden()
        {
            var planner = _fixture.Resolve<IPlannerService>();

            var response = await planner.GetItinerary(FishMarket, BotanicalGarden, MondayMorning);

            Assert.Null(response.error);
            var first = response.plan.itineraries.First();
            Assert.Equal(new[] { "WALK", "BUS", "WALK" }, first.legs.Select(l => l.mode));
            var ride = first.legs[1];
            Assert.Equal("12", ride.routeShortName);
            Assert.Equal("Harbour", ride.from.name);
            Assert.Equal("Hill Park", ride.to.name);
            Assert.Equal(new DateTime(2026, 3, 2, 8, 15, 0), ride.startTime);
            var path = await planner.DecodePolylinePoints(ride.legGeometry.points);
            Assert.Equal(new[] { (46.196, 6.134), (46.2, 6.14), (46.203, 6.145), (46.206, 6.15), (46.21, 6.156) },
                path.Select(p => (Math.Round(p.Latitude, 5), Math.Round(p.Longitude, 5))));
        }

        [Fact]
        public async Task PlannerAnswersAnErrorWhenNoLineReachesThePlace()
        {
            var response = await _fixture.Resolve<IPlannerService>().GetItinerary(FishMarket, MountainFarm, MondayMorning);

            Assert.Null(response.plan);
            Assert.True(response.error.noPath);
        }

        [Fact]
        public async Task PolylineDecodesToItsPoints()
        {
            var points = await _fixture.Resolve<IPlannerService>().DecodePolylinePoints("_p~iF~ps|U_ulLnnqC_mqNvxq`@");

            Assert.Equal(new[] { (38.5, -120.2), (40.7, -120.95), (43.252, -126.453) },
                points.Select(p => (Math.Round(p.Latitude, 5), Math.Round(p.Longitude, 5))));
        }

        [Fact]
        public async Task SavedTripIsListedUntilDeleted()
        {
            var planner = _fixture.Resolve<IPlannerService>();
            var key = JsonConvert.SerializeObject((await planner.GetItinerary(FishMarket, BotanicalGarden, MondayMorning)).plan.itineraries[0]);
            await planner.CheckTable();

            await planner.SaveTrip(new SavedTrip { Key = key, DateSaved = "02/03/2026", HourSaved = "08:00" });
            var saved = (await planner.GetSavedTrips()).Single(t => t.Key == key);
            await planner.DeleteTrip(saved);

            Assert.Equal("08:00", saved.HourSaved);
            Assert.DoesNotContain(await planner.GetSavedTrips(), t => t.Key == key);
        }

        [Fact]
        public async Task FirstLettersFindThePlaceAndItsDetails()
        {
            var places = _fixture.Resolve<IPlacesService>();

            var predictions = await places.Autocomplete("bota", FishMarket.Latitude, FishMarket.Longitude);
            var details = await places.GetDetails(predictions.Single().PlaceId);

            Assert.StartsWith("Botanical Garden", predictions.Single().Description);
            Assert.Equal("Botanical Garden", details.Name);
            Assert.Equal("20 Hill Road, Renbevio", details.FormattedAddress);
            Assert.Equal(BotanicalGarden.Latitude, details.Geometry.Location.Lat);
            Assert.Equal(BotanicalGarden.Longitude, details.Geometry.Location.Lng);
        }

        [Fact]
        public async Task AutocompleteOfUnknownLettersIsEmpty()
        {
            Assert.Empty(await _fixture.Resolve<IPlacesService>().Autocomplete("xyz", null, null));
        }

        [Fact]
        public async Task SettingsComeFromTheServer()
        {
            var settings = await _fixture.Resolve<ISettingsService>().GetSettings();

            Assert.Equal(_fixture.Address + "/feedback", settings.FeedBackUrl);
            Assert.Equal(_fixture.Address + "/agency/1", settings.InfoUrl);
        }

        [Fact]
        public async Task RestCallToAMissingAddressThrowsItsStatus()
        {
            var ex = await Assert.ThrowsAsync<ServiceResponseException>(() =>
                _fixture.Resolve<IRestService>().MakeApiCall<SettingsModel>(_fixture.Address + "/no-such-document", HttpMethod.Get));

            Assert.Equal(HttpStatusCode.NotFound, ex.StatusCode);
        }

        [Fact]
        public async Task ReportIsSentWithItsItemsOnceTheMandatoryOnesAreThere()
        {
            var reports = _fixture.Resolve<IReportService>();

            reports.AddItem(new User_Feedback_Item { Item_ID = 12, Int_Values = new List<int> { 4 } });
            var incomplete = await reports.SendReport(new Questionnaire_Response { Occour_Time = DateTime.Now, Line_Number = "report-12" });
            reports.AddItem(new User_Feedback_Item { Item_ID = 13, Int_Values = new List<int> { 1 } });
            var complete = await reports.SendReport(new Questionnaire_Response { Occour_Time = DateTime.Now, Line_Number = "report-12" });

            Assert.False(incomplete);
            Assert.True(complete);
            var stored = _fixture.Service.Answers.Single(r => r.Line_Number == "report-12");
            Assert.Equal(new[] { 12, 13 }, stored.Items.Select(i => i.Item_ID));
        }

        [Fact]
        public async Task FeedbackPopUpResponseIsStoredWithItsCategoryAndText()
        {
            // Category 12 of the pop-up's list, whose id a questionnaire's question also has.
            var category = new User_Feedback_Item { Item_ID = 12, Item_Description = "Driving with one hand", Feedback_Item_Type = User_Feedback_Item.Feedback_Type.Free_Text_Field, Text_Value = "Bus 12 at 8:15" };

            var sent = await _fixture.Resolve<IReportService>().SendReport(new Questionnaire_Response { Occour_Time = DateTime.Now, Comments = "Bus 12 at 8:15", Items = new List<User_Feedback_Item> { category } });

            Assert.True(sent);
            var stored = _fixture.Service.Answers.Single(r => r.Comments == "Bus 12 at 8:15").Items.Single();
            Assert.Equal((12, "Bus 12 at 8:15"), (stored.Item_ID, stored.Text_Value));
        }

        [Fact]
        public async Task DatabaseIsDownloadedOnceForItsVersion()
        {
            var downloader = new DbDownloader(new MvxFileStore(_fixture.Device.PersonalFolder), _fixture.Device);

            var newBefore = await downloader.CheckNewVersion();
            var downloaded = await downloader.DownloadBase();
            var newAfter = await downloader.CheckNewVersion();

            Assert.True(newBefore);
            Assert.True(downloaded);
            Assert.False(newAfter);
            Assert.Contains("Central Station", File.ReadAllText(Path.Combine(_fixture.Device.PersonalFolder, "renbevio.db")));
        }
    }
}

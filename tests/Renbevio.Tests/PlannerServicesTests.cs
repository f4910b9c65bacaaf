/*
 * Exercises the business services against the test transit server: polyline decoding, the REST
 * error path, report sending and the database download. The constructor resets the shared fixture
 * and registers the JSON converter and log the services need in the MvvmCross container, so every
 * test starts from the same registrations and server state.
 */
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
using Renbevio.Business.Database;
using Renbevio.Business.Services;
using Renbevio.Client.Transport;
using Renbevio.Common.Exceptions;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The planner, rest, report and database download services against the transit server
    /// stand-in.
    /// </summary>
    public class PlannerServicesTests : IClassFixture<BusinessFixture>
    {
        readonly BusinessFixture _fixture;

        public PlannerServicesTests(BusinessFixture fixture)
        {
            _fixture = fixture;
            // xUnit shares one fixture across this class's tests, so Reset runs per test; without
            // it, stored answers or a downloaded version could carry over between tests.
            _fixture.Reset();
            Mvx.IoCProvider.RegisterSingleton<IMvxJsonConverter>(new MvxJsonConverter());
            Mvx.IoCProvider.RegisterSingleton<IMvxLog>(new MvxConsoleLog(nameof(PlannerServicesTests)));
        }

        [Fact]
        public async Task PolylineDecodesToItsPoints()
        {
            var points = await _fixture.Resolve<IPlannerService>().DecodePolylinePoints("_p~iF~ps|U_ulLnnqC_mqNvxq`@");

            // Coordinates are rounded to five decimals before comparing, so small floating errors
            // from decoding do not break the equality.
            Assert.Equal(new[] { (38.5, -120.2), (40.7, -120.95), (43.252, -126.453) },
                points.Select(p => (Math.Round(p.Latitude, 5), Math.Round(p.Longitude, 5))));
        }

        [Fact]
        public async Task RestCallToAMissingAddressThrowsItsStatus()
        {
            // Passes only for ServiceResponseException; a different exception type or no exception
            // fails the test.
            var ex = await Assert.ThrowsAsync<ServiceResponseException>(() =>
                _fixture.Resolve<IRestService>().MakeApiCall<SettingsModel>(_fixture.Address + "/no-such-document", HttpMethod.Get));

            Assert.Equal(HttpStatusCode.NotFound, ex.StatusCode);
        }

        [Fact]
        public async Task ReportIsSentWithItsItemsOnceTheMandatoryOnesAreThere()
        {
            var reports = _fixture.Resolve<IReportService>();

            reports.AddItem(new User_Feedback_Item { Item_ID = 12, Int_Values = new List<int> { 4 } });
            // Only item 12 is present, so this send returns false; the added items stay with the
            // service, and the second send carries both 12 and 13.
            var incomplete = await reports.SendReport(new Questionnaire_Response { Occour_Time = DateTime.Now, Line_Number = "report-12" });
            reports.AddItem(new User_Feedback_Item { Item_ID = 13, Int_Values = new List<int> { 1 } });
            var complete = await reports.SendReport(new Questionnaire_Response { Occour_Time = DateTime.Now, Line_Number = "report-12" });

            Assert.False(incomplete);
            Assert.True(complete);
            // Single fails if the report was stored twice, which shows the incomplete send stored
            // nothing.
            var stored = _fixture.Service.Answers.Single(r => r.Line_Number == "report-12");
            Assert.Equal(new[] { 12, 13 }, stored.Items.Select(i => i.Item_ID));
        }

        [Fact]
        public async Task DatabaseIsDownloadedOnceForItsVersion()
        {
            // The file store and the device share the personal folder, where the test then reads
            // the downloaded file.
            var downloader = new DbDownloader(new MvxFileStore(_fixture.Device.PersonalFolder), _fixture.Device);

            // Before any download a new version is reported; after one, the same version no longer
            // counts as new.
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

/*
 * Checks two business services against the in-process transit server. The user service, resolved
 * from the container, must send the map centre as the device's position. The monitoring gateway
 * must count failed availability checks up to its limit, then report recovery. The shared fixture
 * is reset in each test's constructor, because xUnit builds a new instance for every test.
 */
using System;
using System.Threading.Tasks;
using Renbevio.Business.BP;
using Renbevio.Business.Monitoring;
using Renbevio.Client.Configuration;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// The user service, resolved from the IoC as the App registers it, and the monitoring, against
    /// the transit server stand-in.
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
        public async Task UserPositionReachesTheServer()
        {
            var user = _fixture.Resolve<IUserService>();
            // The map centre is the position that SetUserPosition is expected to report.
            _fixture.Map.Center = new Renbevio.Client.User.General_Position { Lat = 46.2030, Lon = 6.1450 };

            await user.SetUserPosition();

            // The server keeps positions under the key "device:" plus the device's Imei; the test
            // looks there for one with the exact coordinates that were set.
            Assert.Contains(_fixture.Service.Positions["device:" + _fixture.Device.Imei], p => p.Lat == 46.2030 && p.Lon == 6.1450);
        }

        [Fact]
        public async Task MonitoringCountsFailuresUpToMaxWhenTheServerIsDown()
        {
            var gateway = new MonitoringGateway();
            // With two tries allowed, the second failure reaches the limit.
            gateway.SetMaxTries(2);
            // The setting is process-wide, so its value is saved here to be put back.
            var address = Environment.GetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING);
            try
            {
                // Nothing is expected to answer at this address, so each check fails.
                Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, "http://127.0.0.1:9");
                var first = await gateway.MonitoringServicesAvailableAsync("monitor", "1.0");
                var second = await gateway.MonitoringServicesAvailableAsync("monitor", "1.0");
                // The setting is restored between calls on the same gateway, so the third call
                // reaches the server again and is expected to report a return to normal; this
                // relies on the setting being read on each call.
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
                // The setting is put back again even if a call throws, so later tests still reach
                // the server.
                Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, address);
            }
        }
    }
}

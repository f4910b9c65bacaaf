/*
 * Checks that ProviderConfiguration.GetFullURL builds the agency list address on the server named
 * by the SERVER_SETTING environment variable. The variable is restored afterwards so other tests
 * see it unchanged.
 */
using System;
using Renbevio.Client.Configuration;
using Xunit;

namespace Renbevio.Tests
{
    /// <summary>
    /// Rules of 006 that the jobs rest on.
    /// </summary>
    public class CommonTests
    {
        [Fact]
        public void ServerSettingMovesTheAgencyListAddressToThisMachine()
        {
            const string resource = "Renbevio.Client.Standard.Configuration.AgencyList.json";
            var previous = Environment.GetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING);
            try
            {
                Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, "http://127.0.0.1:5999");
                var url = new Uri(ProviderConfiguration.GetFullURL(resource, "kotol"));

                Assert.Equal("127.0.0.1", url.Host);
                Assert.Equal(5999, url.Port);
                // An agency name the list does not hold is rejected with ArgumentException.
                Assert.Throws<ArgumentException>(() => ProviderConfiguration.GetFullURL(resource, "unknown"));
            }
            finally
            {
                // Restores the previous value, null included, even when an assertion fails.
                Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, previous);
            }
        }
    }
}

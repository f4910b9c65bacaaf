/*
 * Runs the transit server inside the test process for a test class and points the app's server
 * setting at it, so the client code under test reaches the server through that environment
 * variable. xUnit calls InitializeAsync before the class's first test and DisposeAsync after its
 * last. Tests across the assembly run one at a time, so classes that change this process-wide
 * setting, or drive the single main loop, never overlap.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Renbevio.Client.Configuration;
using TransitServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Renbevio.Tests
{
    /// <summary>
    /// The transit server stand-in, started in-process on a free loopback port, with the app's
    /// server setting pointed at it.
    /// </summary>
    public class TransitServerFixture : IAsyncLifetime
    {
        public WebApplication App { get; private set; }
        public string Address { get; private set; }
        /// <summary>
        /// Resolved from the server's services on each access, so tests see whatever the server has
        /// stored.
        /// </summary>
        public GarlaTorService Service => App.Services.GetRequiredService<GarlaTorService>();

        public virtual async Task InitializeAsync()
        {
            // Port 0 lets the operating system pick a free port.
            App = Program.Build(new[] { "--port", "0" });
            await App.StartAsync();
            // The address is read after the server starts, once the port is bound.
            Address = Program.BaseAddress(App);
            Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, Address);
        }

        public async Task DisposeAsync()
        {
            Environment.SetEnvironmentVariable(ProviderConfiguration.SERVER_SETTING, null);
            await App.StopAsync();
        }
    }
}

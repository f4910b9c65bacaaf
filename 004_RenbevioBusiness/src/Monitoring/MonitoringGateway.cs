using System.Threading.Tasks;
using Renbevio.Common;
using Renbevio.Common.Infrastructure;
using Renbevio.Client;
using Renbevio.Client.Transport;

namespace Renbevio.Business.Monitoring
{
    /// <summary>
    /// Holds one user client and one transport client; each monitoring call reports its outcome as
    /// a MonitoringResult.
    /// </summary>
    public class MonitoringGateway
    {
        private UserClient _userClient;
        private TransportClient _transportClient;
        private byte[] _login;

        private bool mq;
        private MonitoringResult _resServOk;
        private MonitoringResult _resLogin;
        private MonitoringResult _resRoutes;
        private MonitoringResult _resReports;

        public string Target { get; }

        public bool TestingStarted
        {
            // Write-only switch; nothing in this class reads the stored flag back.
            set { mq = value; }
        }

        public MonitoringGateway()
        {
            _userClient = new UserClient();
            _transportClient = new TransportClient();
            // Both clients start with a limit of three failures until SetMaxTries replaces it.
            _transportClient.MaxFails = 3;
            _userClient.MaxFails = 3;
        }

        /// <summary>
        /// Set the maximum tries allowed for server unavailable outages
        /// </summary>
        public void SetMaxTries(int maxTries)
        {
            // The same limit goes to both clients, so they always stop after the same number of
            // failures.
            _userClient.MaxFails = maxTries;
            _transportClient.MaxFails = maxTries;
        }

        public async Task<MonitoringResult> MonitoringServicesAvailableAsync(string imei, string version)
        {
            // Always completes with null, so callers must handle a null result.
            return null;
        }

        public async Task<MonitoringResult> MonitoringLoginAsync(string imei, string version)
        {
            return null;
        }

        public async Task<MonitoringResult> MonitoringGetAsync()
        {
            return null;
        }

        public async Task<MonitoringResult> MonitoringPostAsync()
        {
            return null;
        }
    }
}

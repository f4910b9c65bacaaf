using System;
using System.Threading.Tasks;
using MvvmCross;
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

        private bool _testingStarted;
        private MonitoringResult _resServOk;
        private MonitoringResult _resLogin;
        private MonitoringResult _resRoutes;
        private MonitoringResult _resReports;

        public string Target { get; }

        public bool TestingStarted
        {
            // Write-only switch; nothing in this class reads the stored flag back.
            set { _testingStarted = value; }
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
            return _resServOk = await Check(_resServOk, "Server_OK", _userClient, () => _userClient.ServerOkAsync());
        }

        public async Task<MonitoringResult> MonitoringLoginAsync(string imei, string version)
        {
            return _resLogin = await Check(_resLogin, "M_User_Login", _userClient, async () =>
            {
                _login = await _userClient.GetSecurityIDAsync(imei, version);
                return _login != null;
            });
        }

        /// <summary>
        /// Reads today's flat routes with the security id of the last login.
        /// </summary>
        public async Task<MonitoringResult> MonitoringGetAsync()
        {
            return _resRoutes = await Check(_resRoutes, "Get_Full_Flat_Routes_List", _transportClient, async () =>
                (await _transportClient.GetLinePatternsAsync(_login, DateTime.Today, false))?.Length > 0);
        }

        /// <summary>
        /// Posts an empty answer list with the security id of the last login.
        /// </summary>
        public async Task<MonitoringResult> MonitoringPostAsync()
        {
            return _resReports = await Check(_resReports, "Set_Questions_Answers", _transportClient, () =>
                _transportClient.PostQuestionnaireResponseAsync(_login, new Questionnaire_Response[0]));
        }

        /// <summary>
        /// Runs the check the request names; the login goes with this device's IMEI and version.
        /// </summary>
        public async Task<MonitoringResult> SendAsync(MonitoringRequest request)
        {
            var environment = Mvx.IoCProvider.Resolve<IEnvironmentService>();
            switch (request.Name)
            {
                case "Login":
                    return await MonitoringLoginAsync(environment.GetIMEI(), environment.GetVersion());
                case "Get Flatten Datas":
                    return await MonitoringGetAsync();
                case "Report Count":
                    return await MonitoringPostAsync();
                default:
                    throw new ArgumentException("No monitoring check is named " + request.Name);
            }
        }

        /// <summary>
        /// Runs one check and counts the failures in a row against the client's MaxFails; the
        /// previous result of the same check tells whether service came back.
        /// </summary>
        async Task<MonitoringResult> Check(MonitoringResult previous, string method, BaseClient client, Func<Task<bool>> check)
        {
            var result = new MonitoringResult
            {
                Method = method,
                TargetServer = client.TargetServer,
                TargetDB = _userClient.TargetDB,
                TestMaxFails = client.MaxFails
            };
            await result.Run(check);
            result.FailCount = result.Success ? 0 : (previous?.FailCount ?? 0) + 1;
            result.TotalFails = (previous?.TotalFails ?? 0) + (result.Success ? 0 : 1);
            result.MaxFailureReached = result.FailCount >= client.MaxFails;
            result.IsInFailure = !result.Success;
            result.BackToNormal = result.Success && previous != null && previous.IsInFailure;
            return result;
        }
    }
}

using System;
using System.Diagnostics;

using System.Reactive.Linq;
using System.Reactive.Disposables;
using Renbevio.Common;
using Renbevio.Business;
using Renbevio.Business.Monitoring;
using Renbevio.Presentation.Framework;

using Renbevio.Client;
using Renbevio.Client.User;

namespace Renbevio.Presentation.ViewModels
{
    public partial class MonitoringViewModel : PageViewModel
    {
        readonly MonitoringGateway _gateway = new MonitoringGateway();
        readonly Renbevio.Common.Infrastructure.IEnvironmentService _environment;
        int _maxTries = 3;
        string _serverOK, _login, _setUserPos, _flattenRoutes, _reports;

        public MonitoringViewModel(Renbevio.Common.Infrastructure.IEnvironmentService environment)
        {
            _environment = environment;
        }

        public void TestServer()
        {
            RunServerTests();
        }

        /// <summary>
        /// One check's outcome as the screen shows it: state, time it ran and how long it took;
        /// lines are joined with HTML line breaks, so the view must render HTML.
        /// </summary>
        string ProcessResult(MonitoringResult res)
        {
            string result = (res.Success ? "OK" : "FAILED " + res.ErrorMsg) + "<br/>";
            result += res.MonitoringTime.ToString("HH:mm:ss") + " (" + (int)res.Duration.TotalMilliseconds + " ms)<br/>";
            if (res.MaxFailureReached)
            {
                result += res.FailCount + " failures in a row<br/>";
            }
            return result;
        }

        public int MaxTries { get => _maxTries; set => SetProperty(ref _maxTries, value); }
        public string ServerOK { get => _serverOK; set => SetProperty(ref _serverOK, value); }
        public string Login { get => _login; set => SetProperty(ref _login, value); }
        public string SetUserPos { get => _setUserPos; set => SetProperty(ref _setUserPos, value); }
        public string FlattenRoutes { get => _flattenRoutes; set => SetProperty(ref _flattenRoutes, value); }
        public string Reports { get => _reports; set => SetProperty(ref _reports, value); }

        /// <summary>
        /// Checks are run one after another, each result in its own property.
        /// </summary>
        async void RunServerTests()
        {
            ClearIndicators();
            _gateway.SetMaxTries(_maxTries);
            var imei = _environment.GetIMEI();
            var version = _environment.GetVersion();

            ServerOK = ProcessResult(await _gateway.MonitoringServicesAvailableAsync(imei, version));
            Login = ProcessResult(await _gateway.MonitoringLoginAsync(imei, version));
            FlattenRoutes = ProcessResult(await _gateway.MonitoringGetAsync());
            Reports = ProcessResult(await _gateway.MonitoringPostAsync());
        }

        void ClearIndicators()
        {
            ServerOK = Login = SetUserPos = FlattenRoutes = Reports = null;
        }
    }
}

using System;
using System.Diagnostics;

using System.Reactive.Linq;
using System.Reactive.Disposables;
using Renbevio.Common;
using Renbevio.Business;
using Renbevio.Business.Monitoring;
using Renbevio.Presentation.Reactions;
using Renbevio.Presentation.Framework;

using Renbevio.Client;
using Renbevio.Client.User;

namespace Renbevio.Presentation.ViewModels
{
    public partial class MonitoringViewModel : PageViewModel
    {
        public void TestServer()
        {
            RunServerTests();
        }

        /// <summary>
        /// Each call adds the request's results to ServerOK, so after the test run every
        /// request's results stand there, in order.
        /// </summary>
        void ProcessResult(MonitoringResult res)
        {
            string result = "";

            foreach(MonitoringRequestResult r in res.Results)
            {
                result += r.Result;
                // Results are joined with HTML line breaks, so the view must render HTML.
                result += "<br/>";
            }

            ServerOK += result;
        }

        public int MaxTries { set => _maxTries = value; }

        public string ServerOK { get => _serverOK; set => _serverOK = value; }
        public string Login { set => _login = value; }
        public string SetUserPos { set => _setUserPos = value; }
        public string FlattenRoutes { set => _flattenRoutes = value; }
        public string Reports { set => _reports= value; }

        /// <summary>
        /// Requests are sent one after another; an exception from one stops the rest and skips
        /// UpdateIndicators.
        /// </summary>
        async void RunServerTests()
        {
            ClearIndicators();

            MonitoringRequest request = new MonitoringRequest("Login", "","IV");

            MonitoringRequest flatten = new MonitoringRequest("Get Flatten Datas", "powercar", "IV");

            MonitoringRequest reports = new MonitoringRequest("Report Count", "", "IV");

            MonitoringResult result = await Server.SendAsync(request);
            ProcessResult(result);

            MonitoringResult result_flatten = await Server.SendAsync(flatten);
            ProcessResult(result_flatten);

            MonitoringResult result_reports = await Server.SendAsync(reports);
            ProcessResult(result_reports);

            // Only the login result's time is logged.
            EvmeRel.Runtime.Debug.Channel.WriteLine("SERVER TEST", result.MonitoringTime, "before end");

            UpdateIndicators();
        }
    }
}

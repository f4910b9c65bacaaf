using Renbevio.Business.Monitoring;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// The server the checks are sent to and the texts the monitoring screen shows.
    /// </summary>
    public partial class MonitoringViewModel
    {
        int _maxTries;
        string _serverOK, _login, _setUserPos, _flattenRoutes, _reports;

        MonitoringGateway Server { get; } = new MonitoringGateway();

        void ClearIndicators()
        {
            ServerOK = Login = SetUserPos = FlattenRoutes = Reports = null;
        }

        /// <summary>
        /// The setters only store; an empty property name tells the screen that every text changed.
        /// </summary>
        void UpdateIndicators()
        {
            RaisePropertyChanged(string.Empty);
        }
    }
}

namespace Renbevio.Business.Monitoring
{
    /// <summary>
    /// One line of a monitoring result, as the monitoring screen shows it.
    /// </summary>
    public class MonitoringRequestResult
    {
        public string Result { get; set; }
    }
}

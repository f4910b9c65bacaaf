namespace Renbevio.Business.Analytics
{
    /// <summary>
    /// Which tracking account and app name analytics reports under.
    /// </summary>
    public class AnalyticsConfiguration
    {
        public AnalyticsConfiguration(string trackingId, string appName)
        {
            TrackingId = trackingId;
            AppName = appName;
        }

        public string TrackingId { get; private set; }

        public string AppName { get; private set; }
    }
}

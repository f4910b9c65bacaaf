using Renbevio.Business.Analytics;

namespace Renbevio.IOS.Analytics
{
    /// <summary>
    /// Registered as the IAnalyticsService singleton in Setup; it forwards every call to
    /// TrackerService.Instance.
    /// </summary>
    public class TouchAnalyticsService : AbstractAnalyticsService
    {
        public override void TrackView(string viewName)
        {
            TrackerService.Instance.LogView(viewName);
        }

        public override void TrackEvent(string category, string action, string label)
        {
            TrackerService.Instance.LogEvent(category, action, label);
        }
    }
}

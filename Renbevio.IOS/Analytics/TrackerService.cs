using Renbevio.Business.Analytics;

namespace Renbevio.IOS.Analytics
{
    public class TrackerService    // TrackerService
    {
        /// <summary>
        /// Lazily created and not thread-safe; two first calls racing could each create an
        /// instance.
        /// </summary>
        private static TrackerService _trackerService;
        
        private TrackerService()
        {
            
        }
        public static TrackerService Instance
        {
            get
            {
                return _trackerService = _trackerService ?? new TrackerService();
            }
        }
        
        /// <summary>
        /// Both logging methods are empty, so TouchAnalyticsService calls record nothing at
        /// present.
        /// </summary>
        public void LogView(string viewName)
        {
        }
        
        public void LogEvent(string category, string action, string label)
        {
        }
    }
}

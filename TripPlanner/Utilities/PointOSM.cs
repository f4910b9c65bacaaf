using System;
using System.Threading.Tasks;

namespace TripPlanner.Utilities
{
    /// <summary>
    /// Timing helpers and texts shared by the map screens.
    /// </summary>
    public static class PointOSM
    {
        /// <summary>
        /// Milliseconds between two refreshes of the moving buses.
        /// </summary>
        public const int TIME_TO_REFRESH_BUSES = 30000;

        /// <summary>
        /// Headsign of an estimate for a line that has no departure left.
        /// </summary>
        public const string HTML_NO_DEPARTURE = "<span>No departure</span>";

        /// <summary>
        /// Runs the action on another thread once the delay has passed, without waiting for it.
        /// </summary>
        public static void EjecutarEnOtroThread(int ms, Action action)
        {
            Task.Delay(ms).ContinueWith(t => action());
        }
    }
}

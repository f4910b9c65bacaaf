using System;

namespace Renbevio.Common
{
    /// <summary>
    /// A request for the timetable of one route at one stop towards one headsign.
    /// </summary>
    public class ScheduleEventArgs : EventArgs
    {
        public ScheduleEventArgs(int stopId, string headsign, int routeId, bool gotoSchedule)
        {
            StopId = stopId;
            Headsign = headsign;
            RouteId = routeId;
            GotoSchedule = gotoSchedule;
        }

        public int StopId { get; private set; }

        public string Headsign { get; private set; }

        public int RouteId { get; private set; }

        /// <summary>
        /// Whether the timetable screen should be opened, not only refreshed.
        /// </summary>
        public bool GotoSchedule { get; private set; }
    }
}

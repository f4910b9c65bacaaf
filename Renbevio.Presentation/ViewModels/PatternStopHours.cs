using System;
using System.Collections.Generic;
using System.Linq;
using Renbevio.Client.Transport;

namespace Renbevio.Presentation.ViewModels
{
    public static class PatternStopHours
    {
        /// <summary>
        /// The stop's times of its day by hour: each key is an hour (its date kept, minutes zero),
        /// each value the times within it, in order. A stop without times gives no hour.
        /// </summary>
        public static Dictionary<DateTime, List<DateTime>> Collect_Hours_By_Day(this Route_Pattern_Details.Route_Pattern_Stop stop)
        {
            return (stop.Schedule_Time ?? new List<DateTime>()).OrderBy(t => t)
                .GroupBy(t => new DateTime(t.Year, t.Month, t.Day, t.Hour, 0, 0))
                .ToDictionary(g => g.Key, g => g.ToList());
        }
    }
}

using System;
using System.Linq;
using Renbevio.Client.User;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// One departure at a stop: its time, and the minutes left as the server counted them when the
    /// time is a real-time one.
    /// </summary>
    public class HourObject
    {
        public DateTime Time { set; get; }

        public string Countdown { set; get; }

        public string Text => Time.ToString("HH:mm");

        /// <summary>
        /// The departure of that rank among the next ones at the stop, or null.
        /// </summary>
        public static HourObject Of(Near_By_Route_Stop stop, int rank)
        {
            var next = stop.Stop_Timig?.Where(t => t.Timing != null).SelectMany(t => t.Timing).OrderBy(t => t.Schdule_Time).ElementAtOrDefault(rank);
            return next == null ? null : new HourObject { Time = next.Schdule_Time, Countdown = next.Real_Time_Next_Arrival_Countdown };
        }
    }
}

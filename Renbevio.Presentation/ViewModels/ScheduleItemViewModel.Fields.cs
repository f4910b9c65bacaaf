/*
 * Declares the state of a schedule item card: a route and pattern, their stops, times grouped by
 * date, flags for which loads have finished, and the display texts and line colour.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Renbevio.Business.BP;
using Renbevio.Client.Transport;

namespace Renbevio.Presentation.ViewModels
{
    public partial class ScheduleItemViewModel
    {
        List<Route_Pattern_Details.Route_Pattern_Stop> _lstStops;
        ObservableCollection<StopHoursModel> _lstStopHours;
        Dictionary<DateTime, List<DateTime>> _ScheduleList;
        /// <summary>
        /// Maps each string key to the Action run for it.
        /// </summary>
        Dictionary<string, Action> _DicStops;
        Route_Pattern_Details _Pattern;
        Public_Transport_Route _route;
        /// <summary>
        /// One flag for the pattern load and one for the schedule load, each tracked on its own.
        /// </summary>
        bool _patternLoaded, _scheduleLoaded;
        string _destination, _num, _name, _direction, _stopName;
        Color _lineColor;
        DateTime _DateSchedule;
        Public_Transport_Route.Ravaliable_Route_Types _rType;
        ITransportService _transportService;
        /// <summary>
        /// _Stops and _stops are separate lists that differ only in case; both start empty.
        /// </summary>
        List<Route_Stop> _Stops = new List<Route_Stop>();
        Route_Stop _stop;
        List<Route_Stop> _stops = new List<Route_Stop>();
        List<Public_Transport_Route> _Routes = new List<Public_Transport_Route>();

        /// <summary>
        /// Whether the card shows a banner; CleanData takes it away.
        /// </summary>
        bool HasBanner { get; set; }

        /// <summary>
        /// The Internal_Stop_ID of the stop whose hours the card shows.
        /// </summary>
        int CurrentStopId { get; set; }

        public partial class StopHoursModel
        {
            string _Hour, _tt;
            List<string> _Hours;
        }
    }
}

/*
 * Declares the state of a schedule detail view model: a transport service, one route with agency
 * and route ids, observable lists of stop rows and pattern rows, and times grouped under int keys.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Renbevio.Business.BP;
using Renbevio.Client.Transport;

namespace Renbevio.Presentation.ViewModels
{
    public partial class ScheduleDetailViewModel
    {
        /// <summary>
        /// Readonly, so it cannot be replaced after construction.
        /// </summary>
        readonly ITransportService _transportService;
        /// <summary>
        /// Both lists are created with the instance, so they are never null before data is loaded.
        /// </summary>
        ObservableCollection<StopScheduleViewModel> _LstStops = new ObservableCollection<StopScheduleViewModel>();
        ObservableCollection<PatternItemViewModel> _LstPatterns = new ObservableCollection<PatternItemViewModel>();
        Public_Transport_Route _Route;
        /// <summary>
        /// Stays null until assigned; each int key maps to a list of times.
        /// </summary>
        Dictionary<int, List<DateTime>> _ScheduleList;
        int _agencyId, _routeId;
        string _FirstStop, _HourStart, _HourStop;
        bool _showPatterns, _hasPatterns;

        public partial class StopScheduleViewModel
        {
            string _number, _name;
            /// <summary>
            /// Each stop row wraps one Route_Pattern_Stop.
            /// </summary>
            Route_Pattern_Details.Route_Pattern_Stop _stop;
        }

        public partial class PatternItemViewModel
        {
            Route_Pattern_Details _model;
            bool _isSelected;
        }

        public partial class StopHoursModel
        {
            string _Hour;
            List<string> _Hours;
        }
    }
}

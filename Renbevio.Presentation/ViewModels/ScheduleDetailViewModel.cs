using Renbevio.Business.BP;
using Renbevio.Client.Transport;
using Renbevio.Common;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Renbevio.Presentation.ViewModels
{
    public partial class ScheduleDetailViewModel : ItemViewModel
    {
        public partial class StopScheduleViewModel : MvxViewModel
        {
            public ObservableCollection<StopHoursModel> LstStopHours { get; } = new ObservableCollection<StopHoursModel>();

            /// <summary>
            /// Setter only: assigning rebuilds LstStopHours from scratch, one StopHoursModel per
            /// hour key in the dictionary's enumeration order. A null value leaves the list empty
            /// but still raises the change so bound views clear.
            /// </summary>
            public Dictionary<DateTime, List<DateTime>> ScheduleList
            {
                set
                {
                    LstStopHours.Clear();
                    if (value != null)
                    {
                        foreach (var h in value)
                        {
                            var hour = new StopHoursModel(h);
                            LstStopHours.Add(hour);
                        }
                    }
                    RaisePropertyChanged(() => LstStopHours);
                }
            }


            /// <summary>
            /// Copies Name and Number from the pattern stop and keeps the stop; the schedule list
            /// stays empty until ScheduleList or Stop is assigned later.
            /// </summary>
            public StopScheduleViewModel(Route_Pattern_Details.Route_Pattern_Stop stop)
            {
                RaisePropertyChanged(() => LstStopHours);
                Name = stop.Name;
                Number = stop.Stop_Code;
                _stop = stop;
            }

            public string Number
            {
                get { return _number; }
                set
                {
                    _number = value;
                    this.RaisePropertyChanged(() => Number);
                }
            }
            public string Name
            {
                get { return _name; }
                set
                {
                    _name = value;
                    this.RaisePropertyChanged(() => Name);
                }
            }


            public Route_Pattern_Details.Route_Pattern_Stop Stop
            {
                get { return _stop; }
                set
                {
                    _stop = value;
                    // Throws if Stop is assigned null, because its times are read before any
                    // check. A stop without times raises Number instead of listing its hours.
                    if (_stop.Schedule_Time == null || !_stop.Schedule_Time.Any())
                        RaisePropertyChanged(() => Number);
                    else
                        ScheduleList = _stop.Collect_Hours_By_Day();
                }
            }

        }
        public partial class PatternItemViewModel : MvxViewModel
        {
            public Route_Pattern_Details Model
            {
                get { return _model; }
                set
                {
                    _model = value;
                    this.RaisePropertyChanged(() => Model);
                }
            }

            /// <summary>
            /// The change for Model is raised before the field is set and again by the setter, so
            /// listeners see it twice during construction.
            /// </summary>
            public PatternItemViewModel(Route_Pattern_Details model)
            {
                RaisePropertyChanged(() => Model);
                Model = model;
            }

            public bool IsSelected
            {
                get { return _isSelected; }
                set
                {
                    _isSelected = value;
                    RaisePropertyChanged(() => IsSelected);
                }
            }
        }

        public partial class StopHoursModel : MvxViewModel
        {
            /// <summary>
            /// Keeps only the 24-hour hour of the key and the minutes of each time. For example, a
            /// key at 14:00 shows "14" and a time at 14:35 shows "35".
            /// </summary>
            public StopHoursModel(KeyValuePair<DateTime, List<DateTime>> hour)
            {
                Hour = hour.Key.ToString(@"HH");

                var minutes = new List<string>();
                foreach (var item in hour.Value)
                {
                    minutes.Add(item.ToString(@"mm"));
                }

                Hours = minutes;
            }

            public string Hour
            {
                get { return _Hour; }
                set
                {
                    _Hour = value;
                    this.RaisePropertyChanged(() => Hour);
                }
            }

            public List<string> Hours
            {
                get { return _Hours; }
                set
                {
                    _Hours = value;
                    this.RaisePropertyChanged(() => Hours);
                }
            }
        }

        public ScheduleDetailViewModel(ITransportService transportService)
        {
            _transportService = transportService;
            SelectPatternCommand = new MvxCommand<PatternItemViewModel>(SelectPattern);
            ShowStopCommand = new MvxCommand<StopScheduleViewModel>(LoadStopSchedule);
        }

        /// <summary>
        /// Shows the stops of the pattern chosen.
        /// </summary>
        public ICommand SelectPatternCommand { get; private set; }

        /// <summary>
        /// Shows the hours of the stop chosen.
        /// </summary>
        public ICommand ShowStopCommand { get; private set; }

        public ObservableCollection<StopScheduleViewModel> Stops
        {
            get { return _LstStops; }
            set
            {
                _LstStops = value;
                RaisePropertyChanged(() => Stops);
            }
        }

        public ObservableCollection<PatternItemViewModel> Patterns
        {
            get { return _LstPatterns; }
            set
            {
                _LstPatterns = value;
                RaisePropertyChanged(() => Patterns);
            }
        }


        public Public_Transport_Route Route
        {
            get { return _Route; }
            set
            {
                _Route = value;
                RaisePropertyChanged(() => Route);
            }
        }

        public Dictionary<int, List<DateTime>> ScheduleList
        {
            get { return _ScheduleList; }
            set
            {
                _ScheduleList = value;
                RaisePropertyChanged(() => ScheduleList);
            }
        }
        /// <summary>
        /// The line's patterns running on the day (today when none is given), with their times of
        /// that day; the first one is selected. IsQueryRunning is on while they come.
        /// </summary>
        public async Task Init(int routeId, int agencyId, DateTime? day = null)
        {
            IsQueryRunning = true;

            _agencyId = agencyId;
            _routeId = routeId;

            Patterns = new ObservableCollection<PatternItemViewModel>();
            Stops = new ObservableCollection<StopScheduleViewModel>();

            // A failed query is the only failure handled here; it shows a "No data" alert and
            // leaves Route and the pattern list untouched.
            var route = new Public_Transport_Route { Agency_ID = _agencyId, Internal_Route_ID = _routeId };
            List<Route_Pattern_Details> res = null;
            await Reactions.UIQueries.Await(async () =>
            {
                try
                {
                    res = await _transportService.GetPatterns(route, (day ?? DateTime.Today).Date);
                }
                catch (Exception)
                {
                    res = null;
                }
            });
            if (res == null)
            {
                IsQueryRunning = false;
                await ShowAlert("Searching schedules error: No data");
                return;
            }
            Route = route;

            foreach (var item in res)
            {
                // Only the first detail, taken while the list is still empty, sets the header
                // texts through SetPattern.
                if (_LstPatterns.Count == 0)
                    SetPattern(item);
                _LstPatterns.Add(new PatternItemViewModel(item));
            }
            RaisePropertyChanged(() => Patterns);
            IsQueryRunning = false;
            if (_LstPatterns.Count > 0)
                SelectPattern(_LstPatterns[0]);
            // Shows the pattern picker only when there are at least two patterns; HasPatterns is
            // false on a day the line does not run.
            ShowPatterns = _LstPatterns.Count > 1;
            HasPatterns = _LstPatterns.Count > 0;
        }

        /// <summary>
        /// Builds the header from the pattern's first and last stops. When the rider's stop
        /// (App.Default.CurrentStopId) is the terminus, that stop is skipped and the labels switch
        /// to departure wording.
        /// </summary>
        private void SetPattern(Route_Pattern_Details pat)
        {
            if (pat.Stops == null || pat.Stops.Count == 0)
                return;
            var stopId = App.Default?.CurrentStopId;
            // The first stop's name is left blank when it is the rider's stop, so only the
            // other end shows.
            FirstStop = (stopId == pat.Stops[0].Internal_Stop_ID.ToString()) ? "" : pat.Stops[0].Name;
            int last = pat.Stops.Count - 1;
            if (stopId == pat.Stops[last].Internal_Stop_ID.ToString())
            {
                HourStart = "Départ à ";
                // Reads the hour of the stop's first time of the day, midnight when it has none.
                HourStop = (pat.Stops[last].Schedule_Time.FirstOrDefault().Hour < 12) ? "Standard de " : "Arrivée à ";
                last--;
            }
            else
            {
                HourStart = "première arrivée à ";
                HourStop = "dernière arrivée à ";
            }

            // With a single stop, last may have dropped to -1 above, so the second line is added
            // only when there are at least two stops.
            if (pat.Stops.Count > 1)
                FirstStop += "\n" + pat.Stops[last].Name;
        }

        public string FirstStop
        {
            get { return _FirstStop; }
            set
            {
                _FirstStop = value;
                RaisePropertyChanged(() => FirstStop);
            }
        }
        public string HourStart
        {
            get { return _HourStart; }
            set
            {
                _HourStart = value;
                RaisePropertyChanged(() => HourStart);
            }
        }

        public string HourStop
        {
            get { return _HourStop; }
            set
            {
                _HourStop = value;
                RaisePropertyChanged(() => HourStop);
            }
        }

        public bool ShowPatterns
        {
            get { return _showPatterns; }
            set
            {
                _showPatterns = value;
                RaisePropertyChanged(() => ShowPatterns);
            }
        }

        public bool HasPatterns
        {
            get { return _hasPatterns; }
            set
            {
                _hasPatterns = value;
                RaisePropertyChanged(() => HasPatterns);
            }
        }


        /// <summary>
        /// Shows the hours of the stop: the times of the day its pattern brought with it.
        /// </summary>
        private void LoadStopSchedule(StopScheduleViewModel item)
        {
            // Reassigns the stop to itself so its setter runs and lists its hours.
            item.Stop = item.Stop;
            RaisePropertyChanged(() => Stops);
        }
        /// <summary>
        /// Clears every selection before marking the chosen one, so exactly one pattern shows as
        /// selected.
        /// </summary>
        private void SelectPattern(PatternItemViewModel item)
        {
            foreach (var pat in _LstPatterns)
                pat.IsSelected = false;
            item.IsSelected = true;
            // Keys of ScheduleList are the indices of the pattern's stops, each with its times of
            // the day.
            ScheduleList = Enumerable.Range(0, item.Model.Stops.Count).ToDictionary(key => key, key => item.Model.Stops[key].Schedule_Time);

            Stops = new ObservableCollection<StopScheduleViewModel>();
            foreach (var stop in item.Model.Stops)
            {
                Stops.Add(new StopScheduleViewModel(stop));
            }
            // The first stop's hours show at once.
            if (Stops.Count > 0)
                LoadStopSchedule(Stops[0]);
        }
    }
}

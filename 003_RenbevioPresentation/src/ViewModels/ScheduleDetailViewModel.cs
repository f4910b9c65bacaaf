using Renbevio.Client.Transport;
using Renbevio.Common;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Renbevio.Presentation.ViewModels
{
    public partial class ScheduleDetailViewModel : ItemViewModel
    {
        public partial class StopScheduleViewModel : MvxViewModel
        {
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
            /// Copies only Name and Number from the pattern stop; the schedule list stays empty
            /// until ScheduleList or Stop is assigned later.
            /// </summary>
            public StopScheduleViewModel(Route_Pattern_Details.Route_Pattern_Stop stop)
            {
                RaisePropertyChanged(() => LstStopHours);
                Name = stop.Name;
                Number = stop.Number;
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


            public Route_Stop Stop
            {
                get { return _stop; }
                set
                {
                    _stop = value;
                    // Throws if Stop is assigned null, because LstStops is read before any check.
                    // An empty stop list raises Number instead of the list.
                    if (!_stop.LstStops.Any())
                        RaisePropertyChanged(() => Number);
                    else
                        RaisePropertyChanged(() => _stop.LstStops);
                }
            }

        }
        public partial class PatternItemViewModel : MvxViewModel
        {
            public PatternItemModel Model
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
            public PatternItemViewModel(PatternItemModel model)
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
            /// Keeps only the 12-hour hour of the key and the minutes of each time. For example, a
            /// key at 14:00 shows "02" and a time at 14:35 shows "35", so am and pm hours look
            /// alike.
            /// </summary>
            public StopHoursModel(KeyValuePair<DateTime, List<DateTime>> y)
            {
                Hour = y.Key.ToString(@"hh");

                var hl = new List<string>();
                foreach (var item in y.Value)
                {
                    hl.Add(item.ToString(@"mm"));
                }

                Hours = hl;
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

        /// <summary>
        /// The setter raises LstStops rather than Stops, so views bound to Stops are notified only
        /// by the explicit RaisePropertyChanged calls elsewhere.
        /// </summary>
        public ObservableCollection<StopScheduleViewModel> Stops
        {
            get { return _LstStops; }
            set
            {
                _LstStops = value;
                RaisePropertyChanged(() => LstStops);
            }
        }

        public ObservableCollection<PatternItemViewModel> Patterns
        {
            get { return _LstPatterns; }
            set
            {
                _LstPatterns = value;
                RaisePropertyChanged(() => LstPatterns);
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
        /// async void: exceptions after the first await are not returned to the caller. Both popups
        /// are pushed before the connection check, and a failed check returns without popping
        /// either.
        /// </summary>
        public async void Init(int routeId, int agencyId)
        {
            OnRefreshPopupStackPush(eRefreshPopupStack.Load);
            OnRefreshPopupStackPush(eRefreshPopupStack.Alert);


            Exception oe = ApiClient.CheckConnexion();
            if (oe != null)
                return;

            _agencyId = agencyId;
            _routeId = routeId;

            RaisePropertyChanged(() => Patterns);
            RaisePropertyChanged(() => Stops);

            // Item2 being null is the only failure handled here; it shows a "No data" alert and
            // leaves Route and the pattern list untouched.
            var res = await ApiClient.RouteScheduleAsync(_agencyId, _routeId);
            if (res.Item2 == null)
            {
                Exception e = new Exception("No data");
                var msgError = new MsgError(e, eMessageLvl.Feedback, "Searching schedules error");
                OnRefreshPopupStackPush(eRefreshPopupStack.Show, new AlertPopup(msgError));
                return;
            }
            Route = res.Item2.Route;

            foreach (var item in res.Item2.Details)
            {
                var patternItem = new PatternItemModel(item);
                // Only the first detail, taken while the list is still empty, sets the header
                // texts through SetPattern.
                if (_LstPatterns.Count == 0)
                    SetPattern(item);
                _LstPatterns.Add(new PatternItemViewModel(patternItem));
            }
            RaisePropertyChanged(() => Patterns);
            OnRefreshPopupStackPop(eRefreshPopupStack.Load);
            RaisePropertyChanged(() => LstPatterns);
            // Shows the pattern picker only when there are at least two patterns; HasPatterns is
            // true even for zero patterns as long as the list exists.
            ShowPatterns = Route.Pattern_Details != null && Route.Pattern_Details.Count() > 1;
            HasPatterns = Route.Pattern_Details != null;
        }

        /// <summary>
        /// Builds the header from the pattern's first and last stops. When the route's own stop is
        /// the terminus, that stop is skipped and the labels switch to departure wording.
        /// </summary>
        private void SetPattern(Route_Pattern_Details pat)
        {
            if (pat.Stops == null)
                return;
            // The first stop's name is left blank when it is the route's own stop, so only the
            // other end shows.
            FirstStop = (Route.Stop.Number == pat.Stops[0].Number) ? "" : pat.Stops[0].Name;
            int last = pat.Stops.Length - 1;
            if (Route.Stop.Number == pat.Stops[last].Number)
            {
                last--;
                HourStart = "Départ à ";
                // Reads the hour of the first schedule key, which throws if the stop's
                // ScheduleList is empty.
                HourStop = (Route.Stop.ScheduleList.First().Key.Hour < 12) ? "Standard de " : "Arrivée à ";
            }
            else
            {
                HourStart = "première arrivée à ";
                HourStop = "dernière arrivée à ";
            }

            // With a single stop, last may have dropped to -1 above, so the second line is added
            // only when there are at least two stops.
            if (pat.Stops.Length > 1)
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
        /// async void event handler: errors after the await are not surfaced. A null result leaves
        /// the stop unchanged.
        /// </summary>
        private async void LoadStopSchedule(StopScheduleViewModel item)
        {
            var res = await ApiClient.RouteStopScheduleAsync(_agencyId, _routeId, item.Stop.Id);
            if (res.Item2 != null)
            {
                item.Stop = res.Item2;
                RaisePropertyChanged(() => Stops);
            }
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
            var stops = new List<Public_Transport_Route_Stop>();
            foreach (var stop in item.Model.Stops)
            {
                var stopItem = new Public_Transport_Route_Stop(stop);
                stopItem.NavigationChanged += LoadStopSchedule;
                stops.Add(stopItem);
            }
            // Keys of ScheduleList are used as indices into stops, so each key must fall in
            // 0..stops.Count-1, or the indexer throws.
            var keyList = ScheduleList.Keys;
            foreach (var key in keyList)
            {
                if (item.Model.Times.IsTimeInUse(key))
                    foreach (var d in ScheduleList[key])
                    {
                        // Times are bucketed into fixed hour keys on one fixed date: hours 0-9 go
                        // to key 0, hours after 12 go to key 12, and hours 10-12 keep their own
                        // hour. For example, 14:05 goes to the 12:00 bucket. The target key must
                        // already exist in the stop's list.
                        if (d.Hour < 10)
                            stops[key].ScheduleList[new DateTime(2019, 02, 02, 0, 0, 0)].Add(d);
                        else if (d.Hour > 12)
                            stops[key].ScheduleList[new DateTime(2019, 02, 02, 12, 0, 0)].Add(d);
                        else
                            stops[key].ScheduleList[new DateTime(2019, 02, 02, d.Hour, 0, 0)].Add(d);
                    }
            }

            Stops = new ObservableCollection<StopScheduleViewModel>();
            foreach (var stop in stops)
            {
                Stops.Add(new StopScheduleViewModel(stop.Stop));
            }
            // Reassigns the first stop's list to itself so its setter runs and fires its change
            // notification.
            if (stops.Count > 0)
                stops[0].ScheduleList = stops[0].ScheduleList;
        }
    }
}

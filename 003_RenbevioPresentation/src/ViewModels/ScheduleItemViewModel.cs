using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using Renbevio.Common;
using Renbevio.Client.Transport;
using Renbevio.Business;
using MvvmCross.ViewModels;

namespace Renbevio.Presentation.ViewModels
{
    public partial class ScheduleItemViewModel : TransportIemViewModel
    {
        #region Models
        public partial class StopHoursModel : MvxViewModel
        {
            /// <summary>
            /// Uses a 24-hour "HH:mm" label for morning keys or when am/pm is off, and a 12-hour
            /// "hh:mm" label in the afternoon. For example, a key at 15:00 shows "03:00" with tt
            /// "pm".
            /// </summary>
            public StopHoursModel(KeyValuePair<DateTime, List<DateTime>> y, bool displayTT)
            {
                if (y.Key.Hour < 12 || !displayTT)
                    Hour = y.Key.ToString(@"HH:mm");
                else
                    Hour = y.Key.ToString(@"hh:mm");
                if (displayTT)
                {
                    if (y.Key.Hour < 12)
                        tt = "am";
                    else
                        tt = "pm";
                }
                var hl = new List<string>();
                foreach (var item in y.Value)
                {
                    // Skips times whose hh:mm equals the key's, so a departure exactly on the hour
                    // label is not listed again as minutes.
                    if (item.ToString(" hh:mm ") != y.Key.ToString(" hh:mm "))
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


            public string tt
            {
                get { return _tt; }
                set
                {
                    _tt = value;
                    this.RaisePropertyChanged(() => tt);
                }
            }
        }
        #endregion

        #region properties

        public List<Route_Pattern_Details.Route_Pattern_Stop> LstStops
        {
            get { return _lstStops; }
            set
            {
                _lstStops = value;
                RaisePropertyChanged(() => LstStops);
            }
        }

        public ObservableCollection<StopHoursModel> LstStopHours
        {
            get { return _lstStopHours; }
            set
            {
                _lstStopHours = value;
                RaisePropertyChanged(() => LstStopHours);
            }
        }

        public Dictionary<DateTime, List<DateTime>> ScheduleList
        {
            get { return _ScheduleList; }
            set
            {
                _ScheduleList = value;
                RaisePropertyChanged(() => ScheduleList);
            }
        }

        public Dictionary<string, Action> DicStops
        {
            get { return _DicStops; }
            set
            {
                _DicStops = value;
                RaisePropertyChanged(() => DicStops);
            }
        }

        public Route_Pattern_Details Pattern
        {
            get { return _Pattern; }
            set
            {
                _Pattern = value;
                // With no HasHorraires flag, the pattern name is built from Route_Type. For
                // example, "FromA to B" splits into "A" and "B". Any other shape gets the fixed
                // no-schedule name, and only the pattern's Stops are listed instead of All_Stops.
                if (((RouteType & Public_Transport_Route.Ravaliable_Route_Types.HasHorraires) == Public_Transport_Route.Ravaliable_Route_Types.None))
                {
                    var que = Route.Route_Type.Replace("From", "").Split(new string[] { " to " }, StringSplitOptions.None);
                    if (que.Length == 2)
                        _Pattern.Name = "Indevidus - Les " + que[0] + " destinés pour " + que[1];
                    else
                        _Pattern.Name = "AUCUN HORRAIRE DISPONIBLE";
                    LstStops = new List<Route_Pattern_Details.Route_Pattern_Stop>(_Pattern.Stops);
                }
                else
                    LstStops = new List<Route_Pattern_Details.Route_Pattern_Stop>(_Pattern.All_Stops);
                RaisePropertyChanged(() => Pattern);
            }
        }

        public Public_Transport_Route Route
        {
            get { return _route; }
            set
            {
                _route = value;
                RaisePropertyChanged(() => Route);
            }
        }

        /// <summary>
        /// Without schedules or pattern details, this shows one placeholder hour row for the
        /// current time with no minutes, and an empty pattern.
        /// </summary>
        private void InitRoute(Public_Transport_Route r)
        {
            if (((RouteType & Public_Transport_Route.Ravaliable_Route_Types.HasHorraires) == 0)|| Route.Pattern_Details == null)
            {
                LstStopHours = new ObservableCollection<StopHoursModel>();
                LstStopHours.Add(new StopHoursModel(new KeyValuePair<DateTime, List<DateTime>>(DateTime.Now, new List<DateTime>()),false));

                _Pattern = new Route_Pattern_Details();
                if (((RouteType & Public_Transport_Route.Ravaliable_Route_Types.HasHorraires) == Public_Transport_Route.Ravaliable_Route_Types.None))
                {
                    var que = Route.Route_Type.Replace("From","").Split(new string[] { " to " }, StringSplitOptions.None);
                    if (que.Length == 2)
                        _Pattern.Name = "Indevidus - Les " + que[0] + " destinés pour " + que[1];
                    else
                        _Pattern.Name = "AUCUN HORRAIRE DISPONIBLE";
                    LstStops = new List<Route_Pattern_Details.Route_Pattern_Stop>(_Pattern.Stops);
                }
                else
                    LstStops = new List<Route_Pattern_Details.Route_Pattern_Stop>(_Pattern.All_Stops);
                RaisePropertyChanged(() => Pattern);
            }
            else
            {
                PatternLoaded = true;
                // Uses the first pattern only; the later loop may replace Route with a matching
                // cached route that has data.
                _Pattern = Route.Pattern_Details[0];
                RaisePropertyChanged(() => Pattern);
                LoadStops();
                ScheduleLoaded = true;
                foreach (var r2 in ApiClient.Routes.Routes)
                {
                    // Special case for route 747 with these word combinations: the Type of every
                    // cached route is rewritten before comparison, so matching depends on the
                    // current stop.
                    if (_route.Number == "747" && (_route.Word_combination == "Godefroy" || _route.Word_combination == "Plessis"))
                    {
                        if (ApiClient.CurrentStop.Word_combination == "Godefroy")
                            r2.Type = "sqword_" + Rgx.Replace(ApiClient.CurrentStop.Word_combination + "_" + _route.Number + "_" + _Pattern.Order_Index, "");
                        else if (ApiClient.CurrentStop.Word_combination == "Plessis")
                            r2.Type = "sqword_" + Rgx.Replace(ApiClient.CurrentStop.Word_combination + "_" + r2.Number, "");
                    }

                    CurrentViewDateTime = DateTime.Now;
                    // Only the first matching route with data is applied, and the loop stops
                    // there.
                    if (r2.IsSame(Route) && r2.Type == Route.Route_Type)
                    {
                        if (r2.Data != null)
                        {
                            Route.Pattern_Details[0].Stops = r2.Pattern_Details[0].Stops;
                            Route.Pattern_Details[0].All_Stops = r2.Pattern_Details[0].All_Stops;
                            RaisePropertyChanged(() => Pattern);

                            Route = r2;
                            LoadStop();

                            break;
                        }
                    }
                }
            }
            RaisePropertyChanged(() => Route);
        }

        private void InitServices()
        {
        }

        public bool PatternLoaded
        {
            get { return _patternLoaded; }
            set
            {
                _patternLoaded = value;
                RaisePropertyChanged(() => PatternLoaded);
            }
        }
        public bool ScheduleLoaded
        {
            get { return _scheduleLoaded; }
            set
            {
                _scheduleLoaded = value;
                RaisePropertyChanged(() => ScheduleLoaded);
            }
        }
        public string Destination
        {
            get { return _destination; }
            set
            {
                _destination = value;
                RaisePropertyChanged(() => Destination);
            }
        }

        public string Num
        {
            get { return _num; }
            set
            {
                _num = value;
                RaisePropertyChanged(() => Num);
            }
        }


        public Color LineColor
        {
            get { return _lineColor; }
            private set
            {
                _lineColor = value;
                RaisePropertyChanged(() => LineColor);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                RaisePropertyChanged(() => Name);
            }
        }

        public string Direction
        {
            get { return _direction; }
            set
            {
                _direction = value;
                RaisePropertyChanged(() => Direction);
            }
        }

        public string StopName
        {
            get { return _stopName; }
            set
            {
                _stopName = value;
                RaisePropertyChanged(() => StopName);
            }
        }

        public DateTime DateSchedule
        {
            get { return _DateSchedule; }
            set
            {
                _DateSchedule = value;
                RaisePropertyChanged(() => DateSchedule);
            }
        }
        public bool IsFavorite
        {
            get { return _IsFavorite; }
            set
            {
                _IsFavorite = value;
                RaisePropertyChanged(() => IsFavorite);
            }
        }

        public Public_Transport_Route.Ravaliable_Route_Types RouteType
        {
            get { return _rType; }
            set
            {
                _rType = value;
                RaisePropertyChanged(() => RouteType);
            }
        }
        #endregion properties

        #region public methodes
        public void SetCurrentStopId(int stopId)
        {
            CurrentStopId = stopId;
        }

        /// <summary>
        /// Resets the ids to -1 and clears the collections in place, so every list field must be
        /// non-null before this is called. The favourite flag is set through its field and raises
        /// no change.
        /// </summary>
        public void CleanData()
        {
            _routeId = -1;
            _agencyId = -1;

            HasBanner = false;
            _Stops.Clear();
            _Routes.Clear();

            _route = new Public_Transport_Route();

            RaisePropertyChanged(() => Route);

            _stop = new Route_Stop();
            _stops.Clear();

            _lstStops.Clear();
            _lstStopHours.Clear();
            RaisePropertyChanged(() => LstStopHours);

            _ScheduleList.Clear();
            _DicStops.Clear();

            _Routes.Clear();
            _IsFavorite = false;
        }
        #endregion public methodes
     }
}

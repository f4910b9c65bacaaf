/*
 * Drives one line's timetable card. The constructor copies the route's labels and color, takes the
 * given pattern, then sets DateSchedule to today, and that setter starts LoadStops. LoadStops asks
 * the transport service for the day's patterns and hands them to InitRoute. InitRoute either picks
 * a pattern and calls LoadStop or, when none runs, shows a placeholder. LoadStop groups the chosen
 * stop's times by hour into StopHoursModel rows, choosing a stop name in DicStops sets
 * CurrentStopId and reloads those rows, and CleanData empties the card in place.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using Renbevio.Common;
using Renbevio.Client.Transport;
using Renbevio.Business;
using Renbevio.Business.BP;
using MvvmCross;
using MvvmCross.ViewModels;

namespace Renbevio.Presentation.ViewModels
{
    public partial class ScheduleItemViewModel : TransportIemViewModel
    {
        #region Models
        public partial class StopHoursModel : MvxViewModel
        {
            /// <summary>
            /// Formats one hour row; displayTT picks 12-hour text with an am/pm mark. For example,
            /// a key at 14:00 shows "02:00" and "pm" when displayTT is set, but "14:00" and no mark
            /// when it is not; a key at 09:00 shows "09:00" either way.
            /// </summary>
            public StopHoursModel(KeyValuePair<DateTime, List<DateTime>> hour, bool displayTT)
            {
                if (hour.Key.Hour < 12 || !displayTT)
                    Hour = hour.Key.ToString(@"HH:mm");
                else
                    Hour = hour.Key.ToString(@"hh:mm");
                if (displayTT)
                {
                    if (hour.Key.Hour < 12)
                        tt = "am";
                    else
                        tt = "pm";
                }
                var minutes = new List<string>();
                foreach (var item in hour.Value)
                {
                    // A time whose 12-hour hh:mm text matches the key's is left out, since the
                    // row's Hour already shows it; a key at 14:00 with times 14:00 and 14:35 lists
                    // only "35".
                    if (item.ToString(" hh:mm ") != hour.Key.ToString(" hh:mm "))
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


            /// <summary>
            /// Stays null when displayTT is false.
            /// </summary>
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
                // The headsign is the pattern's sign. A pattern without stops (a fresh one) lists
                // none; each stop listed can be chosen by its name in DicStops.
                Destination = _Pattern.Sign;
                // Copies the stops into a new list, so later clears of LstStops leave the
                // pattern's own stop list untouched.
                LstStops = new List<Route_Pattern_Details.Route_Pattern_Stop>(_Pattern.Stops ?? new List<Route_Pattern_Details.Route_Pattern_Stop>());
                var dic = new Dictionary<string, Action>();
                // Keys are stop names, so when two stops share a name the later one's action wins;
                // each lambda captures its own loop stop, so it sets that stop's id.
                foreach (var stop in LstStops)
                    dic[stop.Name] = () => { SetCurrentStopId(stop.Internal_Stop_ID); LoadStop(); };
                DicStops = dic;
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
        /// One line's card, on its pattern's first stop, with the timetable of today.
        /// </summary>
        public ScheduleItemViewModel(Pattern_Flat_Item item)
        {
            Route = item.Route_Info;
            Id = Route.Internal_Route_ID;
            AgencyId = Route.Agency_ID;
            ItemType = ItemType.BusRoute;
            TableID = Line.TableID;
            Title = Route.Line + " " + Route.Descriptition;
            // The favorite key joins the table id and the route id with a comma.
            IsFavorite = Favorites.Instance.IsFavorite(Line.TableID + "," + Id);
            Num = Route.Line;
            Name = Route.Descriptition;
            Direction = Route.Direction;
            // Route_Color is hex text without the leading "#", which is added here; an empty or
            // null one gives Color.Empty.
            LineColor = string.IsNullOrEmpty(Route.Route_Color) ? Color.Empty : ColorTranslator.FromHtml("#" + Route.Route_Color);
            RouteType = Route.Route_Type;
            // Pattern is set before DateSchedule so Destination already holds this pattern's sign
            // when InitRoute looks for a matching pattern of the day.
            Pattern = item;
            // The service must be resolved before DateSchedule is set, because that setter starts
            // the query that uses it.
            InitServices();
            DateSchedule = DateTime.Today;
        }

        /// <summary>
        /// Without a pattern running that day, this shows one placeholder hour row for the
        /// current time with no minutes, and an empty pattern.
        /// </summary>
        private void InitRoute(List<Route_Pattern_Details> patterns)
        {
            if (patterns == null || patterns.Count == 0)
            {
                LstStopHours = new ObservableCollection<StopHoursModel>();
                // The placeholder row uses 24-hour text of the current time, e.g. 14:37 shows
                // "14:37", and it lists no minutes.
                LstStopHours.Add(new StopHoursModel(new KeyValuePair<DateTime, List<DateTime>>(DateTime.Now, new List<DateTime>()),false));
                ScheduleList = new Dictionary<DateTime, List<DateTime>>();

                PatternLoaded = false;
                Pattern = new Route_Pattern_Details();
                // The Pattern setter just above overwrites Destination with the new pattern's
                // sign, so this message has to be set after it.
                Destination = "AUCUN HORRAIRE DISPONIBLE";
            }
            else
            {
                PatternLoaded = true;
                // Keeps the headsign shown when a pattern towards it runs that day; the first
                // pattern otherwise.
                Pattern = patterns.FirstOrDefault(p => p.Sign == Destination) ?? patterns[0];
                LoadStop();
            }
            // ScheduleLoaded turns true on both paths, with patterns or without.
            ScheduleLoaded = true;
            RaisePropertyChanged(() => Route);
        }

        private void InitServices()
        {
            _transportService = Mvx.IoCProvider.Resolve<ITransportService>();
        }

        /// <summary>
        /// Brings the line's patterns running on DateSchedule, with their times of that day, then
        /// shows them. The screens' queries run one after the other; a failed one shows no
        /// timetable.
        /// </summary>
        public async Task LoadStops()
        {
            ScheduleLoaded = false;
            List<Route_Pattern_Details> patterns = null;
            // The day is read once, before the query, so GetPatterns uses that date.
            var day = DateSchedule.Date;
            await Reactions.UIQueries.Await(async () =>
            {
                try
                {
                    patterns = await _transportService.GetPatterns(Route, day);
                }
                catch (Exception)
                {
                    // Any exception becomes null, which InitRoute treats like a day with no
                    // pattern running.
                    patterns = null;
                }
            });
            InitRoute(patterns);
        }

        /// <summary>
        /// Shows the hours at the current stop, by hour; at the pattern's first stop when the
        /// pattern does not serve it.
        /// </summary>
        private void LoadStop()
        {
            // Falls back to the first stop when CurrentStopId is not on the pattern; with no stops
            // at all it returns and the previous name and hours stay shown.
            var stop = LstStops.FirstOrDefault(s => s.Internal_Stop_ID == CurrentStopId) ?? LstStops.FirstOrDefault();
            if (stop == null)
                return;
            StopName = stop.Name;
            ScheduleList = stop.Collect_Hours_By_Day();
            // Rows here use 24-hour text without an am/pm mark.
            LstStopHours = new ObservableCollection<StopHoursModel>(ScheduleList.Select(h => new StopHoursModel(h, false)));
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

        /// <summary>
        /// The day whose timetable the card shows; choosing one brings it.
        /// </summary>
        public DateTime DateSchedule
        {
            get { return _DateSchedule; }
            set
            {
                _DateSchedule = value;
                RaisePropertyChanged(() => DateSchedule);
                // The returned task is not awaited, so the setter returns while the query runs;
                // ScheduleLoaded goes false at once and turns true when InitRoute ends.
                LoadStops();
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
        /// <summary>
        /// Only stores the id; the DicStops actions call LoadStop right after this to show that
        /// stop's hours.
        /// </summary>
        public void SetCurrentStopId(int stopId)
        {
            CurrentStopId = stopId;
        }

        /// <summary>
        /// Resets the ids to -1 and clears the collections in place, so every list field must be
        /// non-null before this is called (the timetable of a day has been shown).
        /// </summary>
        public void CleanData()
        {
            Id = -1;
            AgencyId = -1;

            HasBanner = false;
            _Stops.Clear();
            _Routes.Clear();

            // The route field is replaced directly, bypassing the setter, so Route is raised by
            // hand just below.
            _route = new Public_Transport_Route();

            RaisePropertyChanged(() => Route);

            _stop = new Route_Stop();
            _stops.Clear();

            // Clears the copy made by the Pattern setter, not the pattern's own stop list.
            _lstStops.Clear();
            _lstStopHours.Clear();
            RaisePropertyChanged(() => LstStopHours);

            _ScheduleList.Clear();
            _DicStops.Clear();

            _Routes.Clear();
            IsFavorite = false;
        }
        #endregion public methodes
     }
}

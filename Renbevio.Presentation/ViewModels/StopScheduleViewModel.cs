/*
 * Shows the timetable of one route stop: the stop's Collect_Hours_By_Day gives a dictionary from a
 * key time to a list of times, and each entry becomes one StopHoursModel row. Each row holds a
 * heading time and the times listed under it. The rows appear in the order the dictionary
 * enumerates its entries.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Renbevio.Client.Transport;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Renbevio.Presentation.ViewModels
{
    public class StopScheduleViewModel : MvxViewModel
    {
        private ObservableCollection<StopHoursModel> _lstStopHours;
        private Dictionary<DateTime, List<DateTime>> _scheduleList;
        private string _number;
        private string _name;
        private Route_Pattern_Details.Route_Pattern_Stop _stop;
        private ICommand _showAllStops;

        public ObservableCollection<StopHoursModel> LstStopHours{get => _lstStopHours; set => _lstStopHours = value;}
        public Dictionary<DateTime, List<DateTime>> ScheduleList{get => _scheduleList; set => _scheduleList = value;}

        public StopScheduleViewModel(Route_Pattern_Details.Route_Pattern_Stop stop)
        {
            Number = stop.Stop_Code;
            Name = stop.Name;

            Stop = stop;
            // The command is created before ScheduleList is set, which works because the lambda
            // reads _scheduleList only when run. It rebuilds the rows from the same dictionary, so
            // they match what the constructor produced.
            ShowAllStops = new MvxCommand(() =>
            {
                LstStopHours = new ObservableCollection<StopHoursModel>();
                _lstStopHours.Clear();
                foreach (var i in _scheduleList)
                {
                    _lstStopHours.Add(new StopHoursModel(i));
                }
            });
            
            ScheduleList = stop.Collect_Hours_By_Day();
            LstStopHours = new ObservableCollection<StopHoursModel>();
            foreach (var i in _scheduleList)
            {
                _lstStopHours.Add(new StopHoursModel(i));
            }
        }

        public string Number
        {
            get => _number;
            set => _number = value;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }

        public Route_Pattern_Details.Route_Pattern_Stop Stop
        {
            get => _stop;
            set => _stop = value;
        }

        public ICommand ShowAllStops
        {
            get => _showAllStops;
            set => _showAllStops = value;
        }

        public class StopHoursModel: MvxViewModel
        {
            private string _hour;
            private List<string> _hours;
            private string _tt;
                
            public StopHoursModel(KeyValuePair<DateTime, List<DateTime>> hour)
            {
                // A key whose time of day has already passed is labelled Earlier. At 14:30 under
                // an en-US culture, a 09:00 key gives "Earlier (9:00 AM)" and a 16:00 key gives
                // "4:00 PM". Only the time of day is compared, so the key's date is ignored.
                Hour = DateTime.Now.TimeOfDay > hour.Key.TimeOfDay ? $"Earlier ({hour.Key.ToShortTimeString()})": hour.Key.ToShortTimeString();
                // Each time is formatted with the current culture's short time pattern.
                Hours = hour.Value.ConvertAll(new Converter<DateTime, string>(t => t.ToShortTimeString()));
            }

            public string Hour
            {
                get => _hour;
                set => _hour = value;
            }

            public List<string> Hours
            {
                get => _hours;
                set => _hours = value;
            }

            public string tt
            {
                get => _tt;
                set => _tt = value;
            }
        }
    }
}

/*
 * Item view model for one saved trip in a list: it parses the trip's stored JSON into an itinerary
 * and exposes date, hour, origin and destination for display. Deleting goes through the planner
 * service and then raises TripDeleted, so subscribers learn that the trip is gone.
 */
using System;
using System.Windows.Input;
using Renbevio.Business.Services;
using Renbevio.Presentation.Framework;
using Renbevio.Common;
using Renbevio.Sqlite;
using Newtonsoft.Json;
using TripPlanner;

using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Renbevio.Presentation.ViewModels
{
    public class SavedTripItemViewModel : MvxViewModel
    {
        private readonly IPlannerService _plannerService;
        private SavedTrip _savedTrip;
        private Itineraries _itinerary;

        public event EventHandler TripDeleted;

        public SavedTripItemViewModel(SavedTrip trip, IPlannerService plannerService)
        {
            _savedTrip = trip;
            _plannerService = plannerService;
            try
            {
                // The itinerary JSON is stored in the trip's Key. Any failure while parsing is
                // replaced by an Exception with a fixed message, without the original as inner
                // exception.
                Itinerary = JsonConvert.DeserializeObject<Itineraries>(trip.Key);
            }
            catch
            {
                throw new Exception("Unable to retrive savedTrip plan");
            }
            
        }

        public SavedTrip SavedTripItem
        {
            set => _savedTrip = value;
        }

        public Itineraries Itinerary
        {
            set => _itinerary = value;
        }

        public string DateSaved => _savedTrip.DateSaved;
        public string HourSaved => _savedTrip.HourSaved;
        /// <summary>
        /// From and To read the first leg's origin and the last leg's destination. An itinerary
        /// with no legs throws here.
        /// </summary>
        public string From => _itinerary.legs[0].@from.name;
        public string To => _itinerary.legs[_itinerary.legs.Count - 1].to.name;

        /// <summary>
        /// Opens the saved trip.
        /// </summary>
        public ICommand ToDetails { get; set; }

        /// <summary>
        /// Each read builds a new command. The event fires only after DeleteTrip's task completes,
        /// and not if it throws.
        /// </summary>
        public ICommand DeleteTrip =>
            new MvxCommand(async () =>
            {
                await _plannerService.DeleteTrip(_savedTrip);
                OnTripDeleted(EventArgs.Empty);
            });

        protected virtual void OnTripDeleted(EventArgs e)
        {
            TripDeleted?.Invoke(this, e);
        }

    }
}

using System;
using System.Windows.Input;
using Renbevio.Business.Services;
using Renbevio.Presentation.Framework;
using ISR_Transit_TripReader;
using Renbevio.Common;

using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Renbevio.Presentation.ViewModels
{
    /// <summary>
    /// One row in the saved trips list. The itinerary is decoded from the saved trip's Key when the
    /// row is built.
    /// </summary>
    public class SavedTripItemViewModel : MvxViewModel
    {
        private readonly IPlannerService _plannerService;
        private SavedTrip _savedTrip;
        private itinerary _itinerary;

        public event EventHandler TripDeleted;

        public SavedTripItemViewModel(SavedTrip trip)
        {
            _savedTrip = trip;
            // Any failure while extracting the plan is rethrown as a plain Exception without the
            // original as inner exception, so building the row fails.
            try
            {
                Itinerary = new TripPlan("https://planner.example/js/satrip.rdx", "default", "original")
                    .ExtractRoutePlanStructure<Itinerary2>(trip.Key).Itinerary;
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

        public itinerary Itinerary
        {
            set => _itinerary = value;
        }

        public string DateSaved => _savedTrip.DateSaved;
        public string HourSaved => _savedTrip.HourSaved;
        /// <summary>
        /// From and To read the first segment's origin and the last segment's destination. An
        /// itinerary with no segments throws here.
        /// </summary>
        public string From => _itinerary.segment[0].@from.name;
        public string To => _itinerary.segment[_itinerary.segment.Length - 1].to.name;

        public ICommand DeleteTrip =>
            new MvxCommand(async () =>
            {
                // TripDeleted is raised only after the delete call completes without throwing.
                await _plannerService.DeleteSavedTrip(_savedTrip._id);
                OnTripDeleted(EventArgs.Empty);
            });

        protected virtual void OnTripDeleted(EventArgs e)
        {
            TripDeleted?.Invoke(this, e);
        }

    }
}

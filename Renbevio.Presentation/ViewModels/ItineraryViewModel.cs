/*
 * Wraps one trip-planner itinerary for display. The constructor copies its waiting time, walking
 * distance and fare into change-notifying properties. ExploreItinerary turns the itinerary into
 * JSON and opens the trip detail page with it.
 */
using System;


using System.Reactive.Linq;
using System.Reactive.Disposables;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Renbevio.Common;
using Renbevio.Business;
using Renbevio.Presentation.Reactions;
using Renbevio.Presentation.Framework;

using Renbevio.Client.User;
using TripPlanner;

namespace Renbevio.Presentation.ViewModels
{
    public partial class ItineraryViewModel : BaseViewModel
    {
        public ItineraryViewModel(Itineraries itinerary)
        {
            Itinerary = itinerary;
            // The planner gives waitingTime in seconds. For example, 90 becomes one minute thirty
            // seconds.
            Waiting = TimeSpan.FromSeconds(itinerary.waitingTime);
            Walking = itinerary.walkDistance;
            // Only the first entry of fare1 is read. If any link in the chain is null, the fare is
            // 0 cents.
            Fare = itinerary.fare?.fare1?.FirstOrDefault()?.value?.cents ?? 0;
        }

        /// <summary>
        /// The trip as the planner gave it: its legs, transfers, start and end times.
        /// </summary>
        public Itineraries Itinerary { get; }

        public TimeSpan Duration { get => Get<TimeSpan>(); set => Set(value); }

        public TimeSpan Waiting { get => Get<TimeSpan>(); set => Set(value); }

        public double Walking { get => Get<double>(); set => Set(value); }

        public int Fare { get => Get<int>(); set => Set(value); }

        /// <summary>
        /// The detail page gets the itinerary as a JSON string, not as the object itself.
        /// </summary>
        public Task ExploreItinerary()
        {
            // Opens the detail page, passing this itinerary.
            return NavigationService.Navigate<TripDetailViewModel, TripDetailParameter>(new TripDetailParameter { jsonObj = JsonConvert.SerializeObject(Itinerary) });
        }

    }
}

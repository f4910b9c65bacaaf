using Renbevio.Presentation.Framework;
using Renbevio.Business.Custom;
using Renbevio.Business.Services;
using Renbevio.Business.Services.LocationService;
using Renbevio.Common;
using Renbevio.Common.Google;
using Renbevio.Constants;
using Renbevio.Client.User;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using TripPlanner;
using System.Threading.Tasks;

namespace Renbevio.Presentation.ViewModels
{
    public class PlannerViewModel : BaseViewModel
    {
        readonly IPlannerService _plannerService;
        readonly IPlacesService _placesService;

        public PlannerViewModel(IPlannerService plannerService, IPlacesService placesService)
        {
            _plannerService = plannerService;
            _placesService = placesService;
            Items = new ObservableCollection<ItineraryViewModel>();
            SelectStartCommand = new MvxAsyncCommand<int>(row => ChoosePlace(row, true));
            SelectDestCommand = new MvxAsyncCommand<int>(row => ChoosePlace(row, false));
            RevertCommand = new MvxCommand(Revert);
            EvaluateCommand = new MvxAsyncCommand(InitRoute);
            InitTripDate();
        }

        public ObservableCollection<ItineraryViewModel> Items { get => Get<ObservableCollection<ItineraryViewModel>>(); set => Set(value); }

        /// <summary>
        /// The places the rider chose among the suggestions, by their row.
        /// </summary>
        public IMvxAsyncCommand<int> SelectStartCommand { get; }

        public IMvxAsyncCommand<int> SelectDestCommand { get; }

        /// <summary>
        /// Swaps the start and the destination.
        /// </summary>
        public IMvxCommand RevertCommand { get; }

        /// <summary>
        /// Finds the itineraries between the chosen places.
        /// </summary>
        public IMvxAsyncCommand EvaluateCommand { get; }

        public async Task InitRoute()
        {
            // Nothing is asked before both places are chosen; a newer search drops an older one's
            // reply.
            if (Start == null || Destination == null) return;
            var cancellation = NewCancellation();
            IsLoading = true;
            try
            {
                var response = await _plannerService.GetItinerary(PositionOf(Start), PositionOf(Destination), TripDate);
                if (cancellation.IsCancellationRequested) return;
                ObserveInput();
                // A reply without a plan (no way found) lists no itinerary; every one found is
                // listed.
                var itineraries = response?.plan?.itineraries ?? new List<Itineraries>();
                this.Items = new ObservableCollection<ItineraryViewModel>(itineraries.Select(i => new ItineraryViewModel(i)));
                foreach(var item in this.Items)
                {
                    // The trip runs from and to the places as the rider chose them.
                    item.Itinerary.legs.First().from.name = Start.Name;
                    item.Itinerary.legs.Last().to.name = Destination.Name;
                    // Rounds seconds up to whole minutes, e.g. 125 s gives 2 + 1 = 3 and 120 s
                    // gives exactly 2.
                    item.Duration = TimeSpan.FromMinutes(item.Itinerary.duration / 60 + (item.Itinerary.duration % 60 > 0 ? 1 : 0));
                }
                if (Items.Count == 0)
                    await ShowAlert("No trip found between these places at this time.");
            }
            catch(Exception ex)
            {
                if (cancellation.IsCancellationRequested) return;
                this.Items = new ObservableCollection<ItineraryViewModel>();
                await ShowAlert("The trip planner cannot be reached.");
            }
            finally
            {
                if (!cancellation.IsCancellationRequested) IsLoading = false;
            }
        }

        void ObserveInput()
        {
        }

        static Position PositionOf(PlaceDetails place)
        {
            return new Position { Latitude = place.Geometry.Location.Lat, Longitude = place.Geometry.Location.Lng };
        }

        /// <summary>
        /// The places whose name starts with the typed text; a reply for a text the rider has
        /// typed on from is dropped.
        /// </summary>
        async void LoadPlaces(string query, bool origin)
        {
            Prediction[] places;
            try
            {
                places = string.IsNullOrWhiteSpace(query) ? new Prediction[0] : await _placesService.Autocomplete(query, null, null);
            }
            catch(Exception ex)
            {
                places = new Prediction[0];
            }
            if (origin && query == QueryStart)
                PlacesStart = new ObservableCollection<Prediction>(places);
            if (!origin && query == QueryDest)
                PlacesDest = new ObservableCollection<Prediction>(places);
        }

        /// <summary>
        /// The chosen suggestion's place becomes the start or the destination, and its name the
        /// text, without a new lookup.
        /// </summary>
        async Task ChoosePlace(int row, bool origin)
        {
            var place = await _placesService.GetDetails(((Prediction)(origin ? PlacesStart : PlacesDest)[row]).PlaceId);
            if (origin)
            {
                Start = place;
                Set(place.Name, nameof(QueryStart));
            }
            else
            {
                Destination = place;
                Set(place.Name, nameof(QueryDest));
            }
        }

        void Revert()
        {
            var start = Start;
            Start = Destination;
            Destination = start;
            var query = QueryStart;
            Set(QueryDest, nameof(QueryStart));
            Set(query, nameof(QueryDest));
            // The listed itineraries are found again the other way.
            if (Items.Count > 0)
                InitRoute();
        }

        void InitTripDate()
        {
            new Action(async () =>
            {
                {
                    // Blocks the calling thread for 100 ms before setting the date, because the
                    // lambda is invoked synchronously.
                    System.Threading.Tasks.Task.Delay(100).Wait();
                    TripDate = DateTime.Now;
                }
            }).Invoke();
        }

        #region bindings

        public bool IsLoading { get => Get<bool>(); set => Set(value); }

        public string QueryStart
        {
            get => Get<string>();
            set
            {
                // Place lookup runs only when the text actually changes, not on every assignment.
                // A cleared field has no place chosen.
                if (Set(value))
                {
                    if (string.IsNullOrEmpty(value)) Start = null;
                    LoadPlaces(value, true);
                }
            }
        }

        public PlaceDetails Start { get => Get<PlaceDetails>(); set => Set(value); }

        public IList PlacesStart { get => Get<IList>(); set => Set(value); }

        public string QueryDest
        {
            get => Get<string>();
            set
            {
                if (Set(value))
                {
                    if (string.IsNullOrEmpty(value)) Destination = null;
                    LoadPlaces(value, false);
                }
            }
        }

        public PlaceDetails Destination { get => Get<PlaceDetails>(); set => Set(value); }

        public IList PlacesDest { get => Get<IList>(); set => Set(value); }

        public System.DateTime TripDate
        {
            get => Get<System.DateTime>(); set
            {
                if (Set(value))
                {
                    // Itineraries are refreshed on a date change only once a current list exists.
                    if(Items != null && Items.Count > 0)
                        InitRoute();
                }
            }
        }

        #endregion
    }
}

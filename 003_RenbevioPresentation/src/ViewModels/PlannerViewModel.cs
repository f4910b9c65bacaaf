using Renbevio.Presentation.Framework;
using Renbevio.Business.Mvvm;
using Renbevio.Business.Custom;
using Renbevio.Common;
using Renbevio.Constants;
using Renbevio.Client.Google.GData.Location.Attributes;
using Renbevio.Client.User;
using Renbevio.Client.User.Enums;
using MvvmCross.ViewModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Reactive.Linq;
using TripPlanner.Core.Managed.BusinessObjects;
using TripPlanner.Core.Managed.BusinessObjects.Directions;
using TripPlanner.Core.Managed.Maps.Services;
using TripPlanner.Core.Managed.Services;
using TripPlanner.Core.Managed.Utilities;
using System.Threading.Tasks;
using Attribute = Renbevio.Client.Google.GData.Location.Attributes.Attribute;

namespace Renbevio.Presentation.ViewModels
{
    public class PlannerViewModel : BaseViewModel
    {
        public ObservableCollection<ItineraryViewModel> Items { get => Get<ObservableCollection<ItineraryViewModel>>(); set => Set(value); }

        public void InitRoute()
        {
            try
            {
                Itinerary[] itineraries = null;
                var mgr = new ProcessManager(Settings.GoogleServiceAPIKey);
                var start = new RootObject(new Attribute("範例路1號", 22.657, 120.319));
                var dest = new RootObject(new Attribute("高雄市城市科技大學", 22.730, 120.326));
                // Runs synchronously and fills itineraries through the out parameter before the
                // list is built.
                mgr.GetItineraries(start, dest, TripDate, out itineraries);
                ObserveInput();
                // Takes exactly the first three itineraries, so fewer than three results throws
                // and lands in the catch below, leaving Items unset.
                this.Items = new ObservableCollection<ItineraryViewModel>
                {
                    new ItineraryViewModel(this, itineraries[0]),
                    new ItineraryViewModel(this, itineraries[1]),
                    new ItineraryViewModel(this, itineraries[2]),
                };
                // Every leg of every option gets the same fixed colours here, overriding any
                // per-leg colour from the itinerary.
                foreach(var item in this.Items)
                {
                    foreach(var leg in item.Legs)
                    {
                        leg.Color = Color.Red;
                        leg.LineColor = Color.AliceBlue;
                    }
                    // Rounds seconds up to whole minutes, e.g. 125 s gives 2 + 1 = 3 and 120 s
                    // gives exactly 2.
                    item.Duration = item.DurationNum / 60 + (item.DurationNum % 60 > 0 ? 1 : 0);
                }
            }
            catch(Exception ex)
            {

            }
        }

        void ObserveInput()
        {
        }

        async void SearchTrips()
        {
            // Searches a window from TripDate to three days after it; the stop list built for each
            // result is local and discarded.
            await WebServices.Current.PostTripService(QueryStart, QueryDest, TripDate, TripDate.AddDays(3), null, (r) =>
            {
                foreach (var x in r.Data.results)
                {
                    var places = x.places.Select(p => p.stop).Select(p => new BusStopViewModel
                    {
                        No = p.stop_id,
                        Title = p.name,
                        Address = p.addr,
                        Distance = p.distance,
                        Latitude = p.location.latitude,
                        Longitude = p.location.longitude,
                    }).ToList();
                }
            });
        }

        void LoadCachedPlaces()
        {
            IList originContent = Cache.Current.OriginContent;
            // Cache contents are cast element by element, so any entry that is not an Attribute
            // throws when the collection is enumerated.
            PlacesStart = new ObservableCollection<Attribute>(originContent.Cast<Attribute>());
            var destContent = Cache.Current.DestContent;
            PlacesDest = new ObservableCollection<Attribute>(destContent.Cast<Attribute>());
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
                if (Set(value))
                    App.Current.ActivateQueryPlaces(QueryType.Origin, value);
            }
        }

        public IList PlacesStart { get => Get<IList>(); set => Set(value); }

        public string QueryDest
        {
            get => Get<string>();
            set
            {
                if (Set(value))
                    App.Current.ActivateQueryPlaces(QueryType.Destination, value);
            }
        }

        public IList PlacesDest { get => Get<IList>(); set => Set(value); }

        public System.DateTime TripDate
        {
            get => Get<System.DateTime>(); set
            {
                if (Set(value))
                {
                    // Itineraries are refreshed on a date change only once a current list exists.
                    if(App.Current.CurrentList != null)
                        App.Current.ActivateItineraries();
                }
            }
        }

        #endregion
    }
}

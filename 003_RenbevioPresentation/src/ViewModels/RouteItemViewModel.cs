using Renbevio.Presentation.Framework;
using Renbevio.Business.Mvvm;
using Renbevio.Client.User;
using Renbevio.Client.User.Enums;
using Renbevio.Client.User.Utilities;
using Renbevio.Common;
using Renbevio.Common.Device;
using Renbevio.Constants;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Input;
using tripreader;

namespace Renbevio.Presentation.ViewModels
{
    public class RouteItemViewModel : TransportIemViewModel
    {
        public List<BusStopViewModel> LstStops { get; set; }
        public List<BusStopViewModel> DisplayStops { get; set; }
        public ICommand ToDetails { get; set; }
        public Public_Transport_Near_By_Route Route
        {
            set
            {
                // Write-only: assigning a route rebuilds the details command and the live bus
                // updates at once.
                InitRoute(value);
            }
        }

        void InitRoute(Public_Transport_Near_By_Route r)
        {
            this.ToDetails = new MvxCommand(() =>
            {
                // Only the three ids are copied, so the route page receives a trimmed route
                // object.
                var new_r = new Public_Transport_Near_By_Route();
                new_r.doc_id = r.doc_id;
                new_r.stops_uuid = r.stops_uuid;
                new_r.subroute_id = r.subroute_id;
                //關掉定位
                App.Current.CloseAllRX();
                App.Current.ActivateBusRoute(new_r);
                //Initialize the list of stops
                InitServices();
                //set map view
                Renbevio.Client.Google.GData.Location.Service.Latitude = r.mid_latlon.Latitude;
                Renbevio.Client.Google.GData.Location.Service.Longitude = r.mid_latlon.Longitude;
                var h = Mvx.IoCProvider.Resolve<RoutesViewModel>();
                h.CurrentItem = this;
            });
            // One update per bus on the route, carrying its plate, current stop, position and
            // direction.
            this.Updates = r.bus_arrival.bus.Select(x => new UpdateViewModel
            {
                BusNo = x.id,
                PlateNo = x.car_number,
                StopNo = x.stops_uuid,
                StopName = x.stop_n,
                DestType = x.dest,
                Latitude = x.latlon.Latitude,
                Longitude = x.latlon.Longitude,
                CurrentStatus = x.status,
                Directions = x.direction,
            }).ToList();
            // Clears the selected stop so that no stop from a previous route stays selected.
            App.Default.CurrentStopId = default(string);
        }

        public void LoadItems()
        {
            double min = 0.0, max = 0.0;
            DisplayStops = new List<BusStopViewModel>();
            // A null stop list leaves DisplayStops empty and publishes nothing.
            if (LstStops == null) return;
            new System.Action(() =>
            {
                foreach (var s in LstStops)
                {
                    try
                    {
                        // Heading is folded into eight compass sectors by modulo 8, e.g. heading
                        // 10 gives index 2.
                        var str = App.Default.IsEn ? Renbevio.Constants.Directions.Headings_En[(int)s.Heading % 8]
                            : Renbevio.Constants.Directions.Headings_Tw[(int)s.Heading % 8];
                        s.HeadingDb = str;
                        // Saved stops are always shown, whatever their distance.
                        if (s.IsFavored == StopSaveTypes.Save)
                        {
                            DisplayStops.Add(s);
                        }
                        else
                        {
                            // The first unsaved stop sets both bounds; once min is non-zero and
                            // equals max, the action returns and skips the remaining stops.
                            if (max == min)
                            {
                                if (!(min == 0.0))
                                {
                                    max = min;
                                    return;
                                }
                                max = s.Distance;
                                min = s.Distance;
                            }
                            else
                            {
                                // A stop farther than the current maximum ends the whole pass, not
                                // just that stop, and the final change event is then not sent.
                                if (s.Distance > max)
                                    return;
                                if (s.Distance < min)
                                    min = s.Distance;
                            }
                            DisplayStops.Add(s);
                        }
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // Runs for every stop, even when processing it throws.
                        Publish(new BoolEventArgs(""));
                    }
                }
                Publish(new TransportsChangedEventArgs());
            }).Invoke();
        }

        void UnloadItems()
        {
            // Keeps only saved stops; a null stop list gives an empty list.
            DisplayStops = LstStops?.Where(s => s.IsFavored == StopSaveTypes.Save).ToList() ?? new List<BusStopViewModel>();
            Publish(new TransportsChangedEventArgs());
        }

        #region properties

        void InitServices()
        {
        }

        #endregion

        #region bindings

        public string Destination { get => Get<string>(); set => Set(value); }

        public string Num { get => Get<string>(); set => Set(value); }

        public string Name { get => Get<string>(); set => Set(value); }

        public string Direction { get => Get<string>(); set => Set(value); }

        public Color LineColor { get => Get<Color>(); private set => Set(value); }

        public Public_Transport_Route.Ravaliable_Route_Types RouteType { get => Get<Public_Transport_Route.Ravaliable_Route_Types>(); set => Set(value); }

        #endregion
    }
}

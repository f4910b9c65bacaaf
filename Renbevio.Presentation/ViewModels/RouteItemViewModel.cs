using Renbevio.Presentation.Framework;
using Renbevio.Business.Services;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Constants;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Windows.Input;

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
            _route = r;
            Id = r.Internal_Route_ID;
            AgencyId = r.Agency_ID;
            ItemType = ItemType.BusRoute;
            TableID = Line.TableID;
            Title = r.Line + " " + r.Descriptition + " " + r.Headsign;
            IsFavorite = Favorites.Instance.IsFavorite(Line.TableID + "," + r.Internal_Route_ID);
            Num = r.Line;
            Name = r.Descriptition;
            Destination = r.Headsign;
            Direction = r.Direction_Id;
            LineColor = string.IsNullOrEmpty(r.Route_Color) ? Color.Empty : ColorTranslator.FromHtml("#" + r.Route_Color);
            RouteType = r.Route_Type;
            this.ToDetails = new MvxCommand(() =>
            {
                // Only the route's id, line and stops around are copied, so the route page
                // receives a trimmed route object.
                var trimmedRoute = new Public_Transport_Near_By_Route();
                trimmedRoute.Internal_Route_ID = r.Internal_Route_ID;
                trimmedRoute.Line = r.Line;
                trimmedRoute.Stops_Arround = r.Stops_Arround;
                //關掉定位
                App.Current.CloseAllRX();
                App.Current.ActivateBusRoute(trimmedRoute);
                //Initialize the list of stops
                InitStops();
                //set map view: the middle of the route's stops around
                Mvx.IoCProvider.Resolve<IMapService>().CenterToObject(new XYComponent { X = r.Stops_Arround.Average(s => s.Position.Lon), Y = r.Stops_Arround.Average(s => s.Position.Lat) });
                // The route's details are its timetable at its stop around.
                Mvx.IoCProvider.Resolve<IRoutesService>().RequestSchedule(r.Stop_ID, r.Headsign, r.Route_Id, true);
            });
            // One update per stop of the route around, carrying the next bus there: its trip, the
            // line, the stop, its position, the headsign, the minutes left and the direction.
            this.Updates = r.Stops_Arround.Where(x => x.Stop_Timig != null && x.Stop_Timig.Count > 0 && x.Stop_Timig[0].Timing.Count > 0).Select(x => new UpdateViewModel
            {
                BusNo = x.Stop_Timig[0].Timing[0].Trip_ID,
                PlateNo = r.Line,
                StopNo = x.Stop_ID,
                StopName = x.Name,
                DestType = x.Stop_Timig[0].Headsign,
                Latitude = x.Position.Lat,
                Longitude = x.Position.Lon,
                CurrentStatus = x.Stop_Timig[0].Timing[0].Real_Time_Next_Arrival_Countdown,
                Directions = x.Shape_ID,
            }).ToList();
            // Clears the selected stop so that no stop from a previous route stays selected.
            App.Default.CurrentStopId = default(string);
            // The row lists its stops around with their next times.
            InitStops();
            LoadItems();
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
                        // Heading is the compass sector of the stop, in eighths clockwise from
                        // north.
                        s.HeadingName = App.Default.IsEn ? Renbevio.Constants.Directions.Headings_En[s.Heading % 8]
                            : Renbevio.Constants.Directions.Headings_Tw[s.Heading % 8];
                        // Saved stops are always shown, whatever their distance.
                        if (s.IsFavorite)
                        {
                            DisplayStops.Add(s);
                        }
                        else
                        {
                            // The first unsaved stop sets both bounds; once min is non-zero and
                            // equals max, the other unsaved stops are skipped.
                            if (max == min)
                            {
                                if (!(min == 0.0))
                                {
                                    max = min;
                                    continue;
                                }
                                max = s.NumDistance;
                                min = s.NumDistance;
                            }
                            else
                            {
                                // A stop farther than the current maximum is skipped.
                                if (s.NumDistance > max)
                                    continue;
                                if (s.NumDistance < min)
                                    min = s.NumDistance;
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
                        Publish(new BoolEventArgs(true));
                    }
                }
                Publish(new TransportsChangedEventArgs());
            }).Invoke();
        }

        void UnloadItems()
        {
            // Keeps only saved stops; a null stop list gives an empty list.
            DisplayStops = LstStops?.Where(s => s.IsFavorite).ToList() ?? new List<BusStopViewModel>();
            Publish(new TransportsChangedEventArgs());
        }

        #region properties

        Public_Transport_Near_By_Route _route;

        /// <summary>
        /// One row per stop of the route around, with its next three times and the sector in which
        /// it lies from the map centre.
        /// </summary>
        void InitStops()
        {
            var center = Mvx.IoCProvider.Resolve<IMapService>().GetMapCenterPos();
            LstStops = _route.Stops_Arround.Select(s => new BusStopViewModel
            {
                Name = s.Name,
                Num = s.Stop_Code,
                Hour1 = HourObject.Of(s, 0),
                Hour2 = HourObject.Of(s, 1),
                Hour3 = HourObject.Of(s, 2),
                Distance = s.Distance_From_Me + " m",
                NumDistance = s.Distance_From_Me,
                IsVisible = true,
                LstAlerts = s.Annoucments,
                IsFavorite = s.IS_Favorite,
                Heading = Sector(center, s.Position),
            }).ToList();
        }

        static int Sector(General_Position center, General_Position pos)
        {
            var degrees = Math.Atan2((pos.Lon - center.Lon) * Math.Cos(center.Lat * Math.PI / 180), pos.Lat - center.Lat) * 180 / Math.PI;
            return (int)Math.Round((degrees + 360) / 45) % 8;
        }

        #endregion

        #region bindings

        public List<UpdateViewModel> Updates { get; set; }

        public string Destination { get => Get<string>(); set => Set(value); }

        public string Num { get => Get<string>(); set => Set(value); }

        public string Name { get => Get<string>(); set => Set(value); }

        public string Direction { get => Get<string>(); set => Set(value); }

        public Color LineColor { get => Get<Color>(); private set => Set(value); }

        public Public_Transport_Route.Ravaliable_Route_Types RouteType { get => Get<Public_Transport_Route.Ravaliable_Route_Types>(); set => Set(value); }

        #endregion
    }
}

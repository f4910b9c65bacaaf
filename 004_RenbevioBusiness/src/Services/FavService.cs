using Renbevio.Business.BP;
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using Renbevio.Common;
using MvvmCross.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using TripPlanner.Utilities;

namespace Renbevio.Business.Services
{
    /// <summary>
    /// Keeps the nearby-route, favourite-route, general-item and moving-bus collections in step
    /// with the transport service. Collections are assigned through write-only properties and are
    /// expected to be set before the refresh methods run.
    /// </summary>
    public class FavService : MvxMainThreadDispatchingObject, IFavService
    {
        // importar el user service
        private readonly IUserService _userService;
        // importar el transport service
        private readonly ITransportService _transportService;
        // importar el map
        private readonly IMapService _mapService;
        // importar el provider
        private readonly IProviderService _providerService;

        // maneja la posicion
        private Location _current;
        // indica que todavia no se ha hecho un 1er llamado el agencias
        private bool _firstLoad = true;

        // indica que paradero miramos
        private int _stopId = 0;
        /// <summary>
        /// Together with _stopId and _headsign this identifies the stop and route whose schedule is
        /// requested whenever it appears among the nearby or favourite routes.
        /// </summary>
        private int _routeId = 0;
        private string _headsign = string.Empty;
        // indica que el bus esta en movimiento
        private bool _busMoving = false;
        //define la ruta seleccionada
        private Public_Transport_Route _selectedRoute;

        // indica que agencies vamos a actualizar
        private List<Agency> _selectedAgencies;
        public List<Agency> SelectedAgencies { set => _selectedAgencies = value; }

        ObservableCollection<Public_Transport_Near_By_Route> _routesAround;
        public ObservableCollection<Public_Transport_Near_By_Route> RoutesAround 
        {
            set => _routesAround = value;
        }

        ObservableCollection<Public_Transport_Near_By_Route> _routesAroundFav;
        public ObservableCollection<Public_Transport_Near_By_Route> RoutesAroundFav 
        {
            set => _routesAroundFav = value;
        }
        /// <summary>
        /// Adds new routes right away but removes stale ones only after a 500 ms delay on another
        /// thread, so a route listed in both the old and the new set stays in the collection.
        /// Routes match by Route_Id and Direction_Id. Example: the collection holds A and B and
        /// routes is B and C; C is added now and A is removed 500 ms later.
        /// </summary>
        public void SetRoutesAroundFav(List<Public_Transport_Near_By_Route> routes)
        {
            foreach (var item in routes)
                if (!_routesAroundFav.Any(f=> f.Route_Id == item.Route_Id && f.Direction_Id == item.Direction_Id))
                    _routesAroundFav.Add(item);

            TripPlanner.Utilities.PointOSM.EjecutarEnOtroThread(500, () =>
            {
                foreach (var item in _routesAroundFav.Where(r => !routes.Any(r2 => r2.Route_Id == r.Route_Id && r2.Direction_Id == r.Direction_Id)).ToList())
                    _routesAroundFav.Remove(item);
            });
        }

        ObservableCollection<Renbevio.Client.User.General_Arround_Object> _generalItems;
        public ObservableCollection<Renbevio.Client.User.General_Arround_Object> GeneralItems 
        {
            set => _generalItems = value;
        }

        ObservableCollection<Renbevio.Client.Transport.General_Arround_Object> _movingBuses;
        public ObservableCollection<Renbevio.Client.Transport.General_Arround_Object> MovingBuses 
        { 
            set => _movingBuses = value; 
        }

        List<Pattern_Flat_Item> _flattenRoutes;
        public List<Pattern_Flat_Item> FlattenRoutes 
        { 
            set => _flattenRoutes = value; 
        }
        /// <summary>
        /// Records the selection and checks it at once without opening the schedule. Nothing is
        /// requested until the first load has finished.
        /// </summary>
        public void SetStopAndSign(int stopId, int routeId, string headsign)
        {
            _stopId = stopId;
            _routeId = routeId;
            _headsign = headsign;

            GetSchedulesByStopId(false);
        }


        public FavService()
        {
        }

        #region EVENT concept to load and update

        event EventHandler<BoolEventArgs> _itemsAroundCollectionChanged;
        public event EventHandler<BoolEventArgs> ItemsAroundCollectionChanged
        {
            add => _itemsAroundCollectionChanged += value;
            remove => _itemsAroundCollectionChanged -= value;
        }
        void OnItemAroundCollectionChanged(object sender, BoolEventArgs e)
        {
            _itemsAroundCollectionChanged?.Invoke(sender, e);
        }

        /// <summary>
        /// Runs only when the event value is true. It refreshes each favourite route 300 ms apart,
        /// updates arrival texts, and sets the flag back to true after TIME_TO_REFRESH_BUSES. The
        /// result of GetMovingRouteInfo is not awaited, so the estimates may still be loading when
        /// UpdateTimeInfoRoutes reads them.
        /// </summary>
        async void UpdateRoutesOnMap(object sender, BoolEventArgs e)
        {
            _busMoving = e.value;

            if (_busMoving)
            {
                if (_routesAroundFav != null)
                {
                    foreach (var r in _routesAroundFav)
                    {
                        await Task.Delay(300);
                        var pt_tmp = GetMovingRouteInfo(new List<Public_Transport_Near_By_Route> { r });
                    }
                }

                //cambia el flag para actualizar dependiendo del tiempo
                _busMoving = false;

                UpdateTimeInfoRoutes();

                // hace un delay de n segundos y vuelve a empezar
                TripPlanner.Utilities.PointOSM.EjecutarEnOtroThread(PointOSM.TIME_TO_REFRESH_BUSES, () => { _busMoving = true; });
            }

        }

        #endregion

        #region EVENT metodos para actualizar las paradas cercanas

        async void UpdateGeneralItemsOnMap(object sender, BoolEventArgs e)
        {
            _busMoving = e.value;

            if (_busMoving)
            {
                // The selected route's general item is removed before its bus information is
                // fetched again.
                if (_selectedRoute != null && _generalItems != null)
                {
                    var item = _generalItems.FirstOrDefault(g => g.Route_ShortName == _selectedRoute.Route_ShortName);

                    if (item != null)
                        _generalItems.Remove(item);

                    await Task.Delay(300);
                    var pt_tmp = GetMovingRouteInfoById(new List<Public_Transport_Route> { _selectedRoute });

                    UpdateTimeInfoRoutes();
                }

                if (_movingBuses != null)
                {
                    foreach (var m in _movingBuses)
                    {
                        await Task.Delay(300);
                        // Cast throws unless every nearby route is also a Public_Transport_Route,
                        // and the same list is requested once for each moving bus.
                        var pt_tmp = GetMovingRouteInfoById(_routesAround.Cast<Public_Transport_Route>().ToList());
                    }
                }

                _busMoving = false;

                TripPlanner.Utilities.PointOSM.EjecutarEnOtroThread(PointOSM.TIME_TO_REFRESH_BUSES, () => { _busMoving = true; });
            }
        }



        #endregion

        #region EVENT peticion de schedules al mvxNavigation

        event EventHandler<ScheduleEventArgs> _scheduleRequested;
        public event EventHandler<ScheduleEventArgs> ScheduleRequested
        {
            add => _scheduleRequested += value;
            remove => _scheduleRequested -= value;
        }
        void OnScheduleRequested(int stopId, string headsign, int routeId, bool gotoSchedule)
        {
            _scheduleRequested?.Invoke(this, new ScheduleEventArgs(stopId, headsign, routeId, gotoSchedule));
        }

        event EventHandler _aroundRequested;
        public event EventHandler AroundRequested
        {
            add => _aroundRequested += value;
            remove => _aroundRequested -= value;
        }
        /// <summary>
        /// Setting _firstLoad to true makes GetSchedulesByStopId return early. The start is fired
        /// without waiting, so subscribers hear of the request before the location and points
        /// arrive.
        /// </summary>
        void OnAroundRequested()
        {
            _firstLoad = true;
            _ = Start();
            _aroundRequested?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        /// <summary>
        /// Both requests are started without being awaited and run side by side.
        /// </summary>
        void updateField()
        {
            // llama a la api
            GetNearByPointsAsync();
            GetMovingBusesByArround();
        }

#pragma warning disable CS1998 // Async method lacks 'await' operators and will run synchronously
        /// <summary>
        /// Does nothing until the first load is over. Exceptions are swallowed, including the one
        /// raised when the route collections are unset.
        /// </summary>
        async void GetSchedulesByStopId(bool gotoSchedule)
        {
            try
            {
                if (_firstLoad)
                    return;

                // A schedule is requested only when the stop, route and headsign appear among the
                // nearby or favourite routes. Direction is not part of this match.
                if (_routesAround.Any(r => r.Route_Id == _routeId && r.Stop_ID == _stopId && r.Headsign == _headsign)
                    || _routesAroundFav.Any(r => r.Route_Id == _routeId && r.Stop_ID == _stopId && r.Headsign == _headsign))
                {
                    OnScheduleRequested(_stopId, _headsign, _routeId, gotoSchedule);
                }

            }
            catch
            {

            }
        }
#pragma warning restore CS1998 // Async method lacks 'await' operators and will run synchronously

        private async Task<List<Renbevio.Client.Transport.General_Arround_Object>> GetMovingBusesByArround()
        {
            var points = await _transportService.GetRouteFromFlattenRoutes(_flattenRoutes);

            // actualiza las rutas
            if (points != null && points.Length > 0)
            {
                if (_movingBuses == null)
                    _movingBuses = new ObservableCollection<Renbevio.Client.Transport.General_Arround_Object>();

                // Buses are appended and never removed, so repeated calls add duplicates. The
                // method always returns null.
                foreach (var item in points)
                    _movingBuses.Add(item);
            }

            return null;
        }

        /// <summary>
        /// Metodo para obtener los paraderos
        /// </summary>
        private async void GetNearByPointsAsync()
        {
            // With no selected agencies nothing is requested and no event is raised. Agency ids
            // are sent comma-joined, for example 3 and 7 become "3,7".
            var agencies = _selectedAgencies;
            if (agencies != null && agencies.Count > 0)
            {
                var points = await _transportService.GetNearByPointsAsync(_current, string.Join(",", agencies.Select(i => i.Id)));

                // New points are matched on route, stop, headsign and direction. Stale points are
                // removed 500 ms later, after the event below has already fired.
                foreach (var p in points)
                    if (!_routesAround.Any(r => r.Route_Id == p.Route_Id && r.Stop_ID == p.Stop_ID && r.Headsign == p.Headsign && r.Direction_Id == p.Direction_Id))
                        _routesAround.Add(p);

                TripPlanner.Utilities.PointOSM.EjecutarEnOtroThread(500, () =>
                {
                    foreach (var item in _routesAround.Where(r => !points.Any(p => p.Route_Id == r.Route_Id && p.Stop_ID == r.Stop_ID && p.Headsign == r.Headsign && p.Direction_Id == r.Direction_Id)).ToList())
                        _routesAround.Remove(item);
                });

                OnItemAroundCollectionChanged(null, new BoolEventArgs(true));

                if (_routesAround.Any(r => r.Route_Id == _routeId && r.Stop_ID == _stopId && r.Headsign == _headsign)
                    || _routesAroundFav.Any(r => r.Route_Id == _routeId && r.Stop_ID == _stopId && r.Headsign == _headsign))
                    OnScheduleRequested(_stopId, _headsign, _routeId, false);

            }
        }

        /// <summary>
        /// Metodo para actualizar las rutas del favorito
        /// </summary>
        public async void UpdateRoutesForFavs()
        {
            // Unlike GetNearByPointsAsync, this has no guard against an empty favourite set or a
            // null result.
            var points = await _transportService.GetFavNearByPointsAsync(_current, _routesAroundFav);

                foreach (var p in points)
                    if (!_routesAroundFav.Any(r => r.Route_Id == p.Route_Id && r.Stop_ID == p.Stop_ID && r.Headsign == p.Headsign && r.Direction_Id == p.Direction_Id))
                        _routesAroundFav.Add(p);

                TripPlanner.Utilities.PointOSM.EjecutarEnOtroThread(500, () =>
                {
                    foreach (var item in _routesAroundFav.Where(r => !points.Any(p => p.Route_Id == r.Route_Id && p.Stop_ID == r.Stop_ID && p.Headsign == r.Headsign && p.Direction_Id == r.Direction_Id)).ToList())
                        _routesAroundFav.Remove(item);
                });

                OnItemAroundCollectionChanged(null, new BoolEventArgs(true));

            if (_routesAround.Any(r => r.Route_Id == _routeId && r.Stop_ID == _stopId && r.Headsign == _headsign) 
                || _routesAroundFav.Any(r => r.Route_Id == _routeId && r.Stop_ID == _stopId && r.Headsign == _headsign))
                OnScheduleRequested(_stopId, _headsign, _routeId, false);
        }

        /// <summary>
        /// Obtiene las estimaciones de un paradero
        /// </summary>
        private async Task<List<Public_Transport_Near_By_Route>> GetMovingRouteInfo(List<Public_Transport_Near_By_Route> routes)
        {
            if (_current != null && routes != null && routes.Count > 0)
            {
                foreach (var item in routes)
                {
                    var result = await _transportService.GetMovingRouteByPointId(item, _current);

                    if (result == null)
                        continue;

                    // A route counts as operating only when a departure exists and
                    // Distance_To_Stop parses as an invariant-culture number. Otherwise its
                    // previous estimate is cleared.
                    if (result.Headsign == TripPlanner.Utilities.PointOSM.HTML_NO_DEPARTURE)
                        item.Ej_Operacion = null;
                    else if (!double.TryParse(result.Distance_To_Stop, NumberStyles.Any, CultureInfo.InvariantCulture, out _))
                        item.Ej_Operacion = null;
                    else
                        item.Ej_Operacion = result;
                }

                return routes;
            }

            return null;
        }

        /// <summary>
        /// Retorna informacion de la parada
        /// </summary>
        /// <param name="routes"></param>
        private async Task<Public_Transport_Route> GetMovingRouteInfoById(List<Public_Transport_Route> routes)
        {
            // The results are discarded and null is always returned, so this only triggers the
            // requests.
            if (_current != null && routes != null)
            {
                foreach (var item in routes)
                {
                    var result = await _transportService.GetMovingRouteById(item, _current);

                    if (result == null)
                        continue;
                }
            }

            return null;
        }

        /// <summary>
        /// Actualiza el tiempo y la proximidad de la posicion actual
        /// </summary>
        private async void UpdateTimeInfoRoutes()
        {
            foreach (var route in _routesAround)
            {
                if (route.Ej_Operacion == null)
                    continue;

                string ret = await _transportService.UpdateNearText(route.Ej_Operacion.Time_To_Stop);

                if (string.IsNullOrEmpty(ret))
                {
                    if (_selectedRoute != null && route.Route_ShortName == _selectedRoute.Route_ShortName)
                    {
                        // double.Parse uses the current culture and throws on text that is not a
                        // number, and an exception in this async void method is not returned to
                        // the caller.
                        double t = double.Parse(route.Ej_Operacion.Time_To_Stop);

                        if (t < 1)
                        {
                            // borrar la parada
                            var gen_tmp = new List<Renbevio.Client.User.General_Arround_Object>(_generalItems.Where(g => g.Route_ShortName == route.Ej_Operacion.Route_ShortName));

                            if (gen_tmp.Count > 0)
                            {
                                // gen_tmp holds only items of this route and the re-add filter
                                // excludes that same route, so the general items end up empty.
                                _generalItems.Clear();

                                foreach (var g in gen_tmp.Where(g => g.Route_ShortName != route.Ej_Operacion.Route_ShortName))
                                    _generalItems.Add(g);
                            }
                        }
                        else if (t < 2)
                        {
                            // cambia el color de fondo
                            foreach (var item in _generalItems.Where(g => g.Route_ShortName == route.Ej_Operacion.Route_ShortName))
                                item.background = "#FF8080";
                        }
                        else
                        {
                            // color normal
                        }
                    }

                    if (_routesAroundFav.Any(r => r.Route_Id == route.Route_Id && r.Stop_ID == route.Stop_ID && r.Headsign == route.Headsign && r.Direction_Id == route.Direction_Id))
                    {
                        var rtTmp = _routesAroundFav.Where(r => r.Route_Id == route.Route_Id && r.Stop_ID == route.Stop_ID && r.Headsign == route.Headsign && r.Direction_Id == route.Direction_Id);

                        foreach (var r in rtTmp)
                        {
                            double t = double.Parse(route.Ej_Operacion.Time_To_Stop);

                            if (t < 1)
                            {
                                // borrar la parada
                                if (_routesAroundFav.Any(g => g.Route_Id == route.Route_Id && g.Stop_ID == route.Stop_ID && g.Headsign == route.Headsign && g.Direction_Id == route.Direction_Id))
                                {
                                    // Removing inside the enumeration of rtTmp would break it, so
                                    // the loop stops immediately after.
                                    _routesAroundFav.Remove(r);
                                }

                                break;
                            }
                            else if (t < 2)
                            {
                                // cambia el color de fondo
                                r.background = "#D2691E";
                            }
                            else
                            {
                                // color normal
                            }
                        }
                    }


                    // First throws if no nearby route matches the estimate's short name, headsign
                    // and direction.
                    _routesAround.First(r => r.Route_ShortName == route.Ej_Operacion.Route_ShortName && r.Headsign == route.Ej_Operacion.Headsign &&
                        r.Direction_Id == route.Direction_Id).Ej_Operacion.Time_To_Stop = ret;
                }
                else
                    route.Ej_Operacion.Time_To_Stop = ret;

            }
        }

        private async Task<bool> Start()
        {
            await TryUpdateRouteAround();
            return true;
        }

        private async Task TryUpdateRouteAround()
        {
            // The location is read before any request because every nearby, favourite and
            // moving-bus query uses _current.
            _current = await _providerService.GetCurrentAsync();
            updateField();
        }
    }
}

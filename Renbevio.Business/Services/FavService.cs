using Renbevio.Business.BP;
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Common.Google;
using MvvmCross.Base;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using TripPlanner.Utilities;
using Public_Transport_Route = Renbevio.Client.Transport.Public_Transport_Route;

namespace Renbevio.Business.Services
{
    /// <summary>
    /// Keeps the nearby-route, favourite-route, general-item and moving-bus collections in step
    /// with the user and transport services. Collections start empty and can be replaced through
    /// write-only properties.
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

        ObservableCollection<Public_Transport_Near_By_Route> _routesAround = new ObservableCollection<Public_Transport_Near_By_Route>();
        public ObservableCollection<Public_Transport_Near_By_Route> RoutesAround 
        {
            set => _routesAround = value;
        }

        ObservableCollection<Public_Transport_Near_By_Route> _routesAroundFav = new ObservableCollection<Public_Transport_Near_By_Route>();
        public ObservableCollection<Public_Transport_Near_By_Route> RoutesAroundFav 
        {
            set => _routesAroundFav = value;
        }
        /// <summary>
        /// Adds new routes right away but removes stale ones only after a 500 ms delay, back on the
        /// main thread, so a route listed in both the old and the new set stays in the collection.
        /// Routes match by Route_Id and Direction_Id. Example: the collection holds A and B and
        /// routes is B and C; C is added now and A is removed 500 ms later.
        /// </summary>
        public void SetRoutesAroundFav(List<Public_Transport_Near_By_Route> routes)
        {
            foreach (var item in routes)
                if (!_routesAroundFav.Any(f=> f.Route_Id == item.Route_Id && f.Direction_Id == item.Direction_Id))
                    _routesAroundFav.Add(item);

            TripPlanner.Utilities.PointOSM.EjecutarEnOtroThread(500, () => InvokeOnMainThread(() =>
            {
                foreach (var item in _routesAroundFav.Where(r => !routes.Any(r2 => r2.Route_Id == r.Route_Id && r2.Direction_Id == r.Direction_Id)).ToList())
                    _routesAroundFav.Remove(item);
            }));
        }

        ObservableCollection<Renbevio.Client.User.General_Arround_Object> _generalItems = new ObservableCollection<Renbevio.Client.User.General_Arround_Object>();
        public ObservableCollection<Renbevio.Client.User.General_Arround_Object> GeneralItems 
        {
            set => _generalItems = value;
        }

        ObservableCollection<Renbevio.Client.Transport.General_Arround_Object> _movingBuses = new ObservableCollection<Renbevio.Client.Transport.General_Arround_Object>();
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


        public FavService(IUserService userService, ITransportService transportService, IMapService mapService, IProviderService providerService)
        {
            _userService = userService;
            _transportService = transportService;
            _mapService = mapService;
            _providerService = providerService;

            ItemsAroundCollectionChanged += UpdateRoutesOnMap;
            ItemsAroundCollectionChanged += UpdateGeneralItemsOnMap;
        }

        public List<Public_Transport_Near_By_Route> GetRoutesAround()
        {
            return _routesAround.ToList();
        }

        public List<Public_Transport_Near_By_Route> GetRoutesAroundFav()
        {
            return _routesAroundFav.ToList();
        }

        public async Task<List<Pattern_Flat_Item>> GetFlattenRoutes()
        {
            _flattenRoutes = (await _transportService.GetFlattenRoutes(false))?.ToList();
            return _flattenRoutes;
        }

        public List<Renbevio.Client.User.General_Arround_Object> GetGeneralItems()
        {
            return _generalItems.ToList();
        }

        public async Task RequestSchedule(int stopId = 0, string headsign = "", int routeId = 0, bool gotoSchedule = false)
        {
            _stopId = stopId;
            _routeId = routeId;
            _headsign = headsign;

            GetSchedulesByStopId(gotoSchedule);
        }

        public async Task RequestAround()
        {
            OnAroundRequested();
        }

        /// <summary>
        /// Hands the stops of the routes around, the general items and the moving buses to the map.
        /// </summary>
        public async Task UpdateMapForAround()
        {
            _mapService.SetBusValues(_routesAround.Where(r => r.Stops_Arround != null).SelectMany(r => r.Stops_Arround).ToList());
            _mapService.SetGeneralValues(_generalItems.ToList());
            _mapService.SetMovingBusesValues(_movingBuses.ToList());

            await _mapService.RefreshStopIcons();
            await _mapService.RefreshGeneralIcons();
            await _mapService.RefreshMovingBuses();
        }

        /// <summary>
        /// Selects the route and brings its moving buses.
        /// </summary>
        public async Task SelectRoute(Public_Transport_Route route)
        {
            _selectedRoute = route;

            await GetMovingRouteInfoById(new List<Public_Transport_Route> { route });
        }

        public Tuple<int, int, string> GetStopAndSign()
        {
            return new Tuple<int, int, string>(_stopId, _routeId, _headsign);
        }

        /// <summary>
        /// Selects the agencies whose routes are listed, then asks for the routes around again.
        /// </summary>
        public async Task SelectAgencies(List<Agency> agencies)
        {
            _selectedAgencies = agencies;

            await TryUpdateRouteAround();
        }

        public List<Agency> GetAgenciesAround()
        {
            return _providerService.GetAgenciesAround();
        }

        public List<Agency> GetSelectedAgencies()
        {
            return _selectedAgencies;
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
            _busMoving = e.Value;

            if (_busMoving)
            {
                if (_routesAroundFav != null)
                {
                    foreach (var r in _routesAroundFav.ToList())
                    {
                        await Task.Delay(300);
                        _ = GetMovingRouteInfo(new List<Public_Transport_Near_By_Route> { r });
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
            _busMoving = e.Value;

            if (_busMoving)
            {
                // trae los items generales del user service
                _generalItems.Clear();
                foreach (var g in _userService.GetGeneralObjects())
                    _generalItems.Add(g);

                // The selected route's general item is removed before its bus information is
                // fetched again.
                if (_selectedRoute != null && _generalItems != null)
                {
                    var item = _generalItems.FirstOrDefault(g => g.Route_ShortName == _selectedRoute.Line);

                    if (item != null)
                        _generalItems.Remove(item);

                    await Task.Delay(300);
                    _ = GetMovingRouteInfoById(new List<Public_Transport_Route> { _selectedRoute });

                    UpdateTimeInfoRoutes();
                }

                if (_movingBuses != null)
                {
                    // Each route of the moving buses is asked once.
                    foreach (var m in _movingBuses.ToList().DistinctBy(b => b.Route?.Internal_Route_ID))
                    {
                        await Task.Delay(300);
                        _ = GetMovingRouteInfoById(new List<Public_Transport_Route> { m.Route });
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
        /// The moving buses are asked once the routes around are in.
        /// </summary>
        async Task updateField()
        {
            // llama a la api
            await GetNearByPointsAsync();
            await GetMovingBusesByArround();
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
            var points = await GetFlattenRoutes();

            // actualiza las rutas
            if (points != null && points.Count > 0)
            {
                if (_movingBuses == null)
                    _movingBuses = new ObservableCollection<Renbevio.Client.Transport.General_Arround_Object>();

                // The buses of each route replace the ones it had.
                await GetMovingRouteInfoById(points.Where(p => p.Is_Base).Select(p => p.Route_Info).ToList());
            }

            return _movingBuses.ToList();
        }

        /// <summary>
        /// Metodo para obtener los paraderos
        /// </summary>
        private async Task GetNearByPointsAsync()
        {
            // With no selected agencies nothing is requested and no event is raised. Only the
            // routes of the selected agencies are kept.
            var agencies = _selectedAgencies;
            if (agencies != null && agencies.Count > 0)
            {
                await _userService.SetUserPosition();
                var points = _userService.GetRoutes().Where(p => agencies.Any(i => i.ID == p.Agency_ID)).ToList();

                // New points are matched on route, stop, headsign and direction. Stale points are
                // removed before the event below fires.
                foreach (var p in points)
                    if (!_routesAround.Any(r => r.Route_Id == p.Route_Id && r.Stop_ID == p.Stop_ID && r.Headsign == p.Headsign && r.Direction_Id == p.Direction_Id))
                        _routesAround.Add(p);

                    foreach (var item in _routesAround.Where(r => !points.Any(p => p.Route_Id == r.Route_Id && p.Stop_ID == r.Stop_ID && p.Headsign == r.Headsign && p.Direction_Id == r.Direction_Id)).ToList())
                        _routesAround.Remove(item);

                OnItemAroundCollectionChanged(null, new BoolEventArgs(true));

                if (_routesAround.Any(r => r.Route_Id == _routeId && r.Stop_ID == _stopId && r.Headsign == _headsign)
                    || _routesAroundFav.Any(r => r.Route_Id == _routeId && r.Stop_ID == _stopId && r.Headsign == _headsign))
                    OnScheduleRequested(_stopId, _headsign, _routeId, false);

            }
        }

        /// <summary>
        /// Metodo para actualizar las rutas del favorito
        /// </summary>
        public async Task UpdateRoutesAroundFav()
        {
            // Unlike GetNearByPointsAsync, this has no guard against an empty favourite set;
            // without an answer the favourites stay as they are.
            _current = await _providerService.GetCurrentAsync();
            var points = await _userService.GetItemsAroundFav();
            if (points == null)
                return;

                foreach (var p in points)
                    if (!_routesAroundFav.Any(r => r.Route_Id == p.Route_Id && r.Stop_ID == p.Stop_ID && r.Headsign == p.Headsign && r.Direction_Id == p.Direction_Id))
                        _routesAroundFav.Add(p);

                TripPlanner.Utilities.PointOSM.EjecutarEnOtroThread(500, () => InvokeOnMainThread(() =>
                {
                    foreach (var item in _routesAroundFav.Where(r => !points.Any(p => p.Route_Id == r.Route_Id && p.Stop_ID == r.Stop_ID && p.Headsign == r.Headsign && p.Direction_Id == r.Direction_Id)).ToList())
                        _routesAroundFav.Remove(item);
                }));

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
                    var result = await GetMovingRouteByPointId(item);

                    if (result == null)
                        continue;

                    // A route counts as operating only when a departure exists and
                    // Time_To_Stop parses as an invariant-culture number. Otherwise its
                    // previous estimate is cleared.
                    if (result.Headsign == TripPlanner.Utilities.PointOSM.HTML_NO_DEPARTURE)
                        item.Ej_Operacion = null;
                    else if (!double.TryParse(result.Time_To_Stop, NumberStyles.Any, CultureInfo.InvariantCulture, out _))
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
            // The moving buses of each route are replaced by the ones the server gives now; null is
            // always returned.
            if (_current != null && routes != null)
            {
                foreach (var item in routes)
                {
                    var result = await _transportService.GetMovingBuses(item, new Renbevio.Client.Transport.General_Position { Lat = _current.Lat, Lon = _current.Lng });

                    if (result == null)
                        continue;

                    foreach (var b in _movingBuses.ToList().Where(b => b.Route?.Internal_Route_ID == item.Internal_Route_ID))
                        _movingBuses.Remove(b);
                    foreach (var b in result)
                        _movingBuses.Add(b);
                }
            }

            return null;
        }

        /// <summary>
        /// La proxima salida de la ruta en su paradero y hacia su letrero, del horario de hoy
        /// </summary>
        private async Task<Route_Estimate> GetMovingRouteByPointId(Public_Transport_Near_By_Route route)
        {
            var now = DateTime.Now;
            var patterns = await _transportService.GetPatterns(new Public_Transport_Route { Internal_Route_ID = route.Route_Id }, now);
            if (patterns == null)
                return null;

            var next = patterns.Where(p => p.Sign == route.Headsign && p.Stops != null).SelectMany(p => p.Stops)
                .Where(s => s.Internal_Stop_ID == route.Stop_ID && s.Schedule_Time != null).SelectMany(s => s.Schedule_Time)
                .Where(t => t >= now).OrderBy(t => t).ToList();

            return new Route_Estimate
            {
                Route_ShortName = route.Route_ShortName,
                Headsign = next.Count == 0 ? TripPlanner.Utilities.PointOSM.HTML_NO_DEPARTURE : route.Headsign,
                Distance_To_Stop = (route.Stops_Arround?.FirstOrDefault()?.Distance_From_Me ?? 0).ToString(CultureInfo.InvariantCulture),
                Time_To_Stop = next.Count == 0 ? null : Math.Floor((next[0] - now).TotalMinutes).ToString(CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// Texto del tiempo de llegada: vacio cuando el bus llega en menos de 2 minutos; un texto
        /// que no es numero queda igual
        /// </summary>
        private static string UpdateNearText(string timeToStop)
        {
            if (!double.TryParse(timeToStop, NumberStyles.Any, CultureInfo.InvariantCulture, out double t))
                return timeToStop;

            return t < 2 ? string.Empty : t.ToString(CultureInfo.InvariantCulture) + " min";
        }

        /// <summary>
        /// Actualiza el tiempo y la proximidad de la posicion actual
        /// </summary>
        private async void UpdateTimeInfoRoutes()
        {
            foreach (var route in _routesAround.ToList())
            {
                // An estimate already shown as near waits for the next one.
                if (route.Ej_Operacion == null || string.IsNullOrEmpty(route.Ej_Operacion.Time_To_Stop))
                    continue;

                string ret = UpdateNearText(route.Ej_Operacion.Time_To_Stop);

                if (string.IsNullOrEmpty(ret))
                {
                    if (_selectedRoute != null && route.Route_ShortName == _selectedRoute.Line)
                    {
                        // UpdateNearText gives an empty text only for a number.
                        double t = double.Parse(route.Ej_Operacion.Time_To_Stop, CultureInfo.InvariantCulture);

                        if (t < 1)
                        {
                            // borrar la parada
                            var gen_tmp = new List<Renbevio.Client.User.General_Arround_Object>(_generalItems.Where(g => g.Route_ShortName == route.Ej_Operacion.Route_ShortName));

                            if (gen_tmp.Count > 0)
                            {
                                foreach (var g in gen_tmp)
                                    _generalItems.Remove(g);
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
                            double t = double.Parse(route.Ej_Operacion.Time_To_Stop, CultureInfo.InvariantCulture);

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
            // en la 1era carga, sin agencias elegidas se usan las agencias alrededor
            if (_selectedAgencies == null)
                _selectedAgencies = GetAgenciesAround();

            await TryUpdateRouteAround();
            _firstLoad = false;
            return true;
        }

        private async Task TryUpdateRouteAround()
        {
            // The location is read before any request because every nearby, favourite and
            // moving-bus query uses _current.
            _current = await _providerService.GetCurrentAsync();
            await updateField();
        }
    }
}

/*
 * Exposes route, stop, agency and nearby-item operations by passing every call straight to the
 * injected fav service and returning its result unchanged. The fav service's three events are
 * raised again from this object, so listeners see it as the sender. They are raised synchronously
 * on whatever thread the fav service raised them, because nothing here calls InvokeOnMainThread.
 * The collection and agency properties have setters only, so values assigned to them cannot be
 * read back through this class.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using MvvmCross.Base;
using Renbevio.Common;
using Renbevio.Business.BP;
using Renbevio.Client.User;
using Renbevio.Client.Transport;
using System.Threading.Tasks;
using Public_Transport_Route = Renbevio.Client.Transport.Public_Transport_Route;

namespace Renbevio.Business.Services
{	
    /// <summary>
    /// Dispatches work to the UI thread through MvvmCross, so changes to the bound observable
    /// collections can be raised where the views expect them. The work itself is FavService's:
    /// each member hands on to it and its events are raised again from here.
    /// </summary>
    public class RoutesService : MvxMainThreadDispatchingObject, IRoutesService
    {
        private readonly IFavService _favService;
        private readonly IUserService _userService;
        private readonly ITransportService _transportService;
        private readonly IMapService _mapService;
        private readonly IProviderService _providerService;
        private bool _firstLoad;
        private int _stopId;
        private int _routeId;
        private string _headsign;
        private bool _busMoving;
        /// <summary>
        /// This property is write-only, and the list is stored by reference rather than copied, so
        /// later changes the caller makes to it also show through the stored field.
        /// </summary>
        public List<Agency> SelectedAgencies
        {
            set
            {
                _selectedAgencies = value;
            }
        }
        private Public_Transport_Route _selectedRoute;
        private List<Agency> _selectedAgencies;
        private ObservableCollection<Public_Transport_Near_By_Route> _routesAround;
        private ObservableCollection<Renbevio.Client.User.General_Arround_Object> _generalItems;
        private ObservableCollection<Renbevio.Client.Transport.General_Arround_Object> _movingBuses;
        private List<Pattern_Flat_Item> _flattenRoutes;
        public ObservableCollection<Public_Transport_Near_By_Route> RoutesAround
        {
            set
            {
                _routesAround = value;
            }
        }
        public ObservableCollection<Renbevio.Client.User.General_Arround_Object> GeneralItems
        {
            set
            {
                _generalItems = value;
            }
        }
        public ObservableCollection<Renbevio.Client.Transport.General_Arround_Object> MovingBuses
        {
            set
            {
                _movingBuses = value;
            }
        }
        public List<Pattern_Flat_Item> FlattenRoutes
        {
            set
            {
                _flattenRoutes = value;
            }
        }
        /// <summary>
        /// The fav service holds these handlers, which keeps this object reachable for as long as
        /// it is. The lambdas read ScheduleRequested and AroundRequested at raise time, so
        /// listeners added after construction still get the events, and with no listener attached
        /// the raise is skipped.
        /// </summary>
        public RoutesService(IFavService favService)
        {
            _favService = favService;

            _favService.ItemsAroundCollectionChanged += OnItemAroundCollectionChanged;
            _favService.ScheduleRequested += (s, e) => ScheduleRequested?.Invoke(this, e);
            _favService.AroundRequested += (s, e) => AroundRequested?.Invoke(this, e);
        }
        public List<Public_Transport_Near_By_Route> GetRoutesAround()
        {
            return _favService.GetRoutesAround();
        }
        public Task<List<Pattern_Flat_Item>> GetFlattenRoutes()
        {
            return _favService.GetFlattenRoutes();
        }
        public List<Renbevio.Client.User.General_Arround_Object> GetGeneralItems()
        {
            return _favService.GetGeneralItems();
        }
        /// <summary>
        /// The defaults of 0, an empty string and false are passed on unchanged; whether they mean
        /// no selection is decided by the fav service, not here.
        /// </summary>
        public Task RequestSchedule(int stopId = 0, string headsign = "", int routeId = 0, bool gotoSchedule = false)
        {
            return _favService.RequestSchedule(stopId, headsign, routeId, gotoSchedule);
        }
        public Task RequestAround()
        {
            return _favService.RequestAround();
        }
        public Task UpdateMapForAround()
        {
            return _favService.UpdateMapForAround();
        }
        public Task SelectRoute(Public_Transport_Route route)
        {
            return _favService.SelectRoute(route);
        }
        /// <summary>
        /// Returns the fav service's tuple as it is; this class does not define which int holds the
        /// stop and which holds the route.
        /// </summary>
        public Tuple<int, int, string> GetStopAndSign()
        {
            return _favService.GetStopAndSign();
        }
        public Task SelectAgencies(List<Agency> agencies)
        {
            return _favService.SelectAgencies(agencies);
        }
        public List<Agency> GetAgenciesAround()
        {
            return _favService.GetAgenciesAround();
        }
        public List<Agency> GetSelectedAgencies()
        {
            return _favService.GetSelectedAgencies();
        }
        /// <summary>
        /// Takes the stop, then the route, then the headsign, and passes them on in that same
        /// order.
        /// </summary>
        public void SetStopAndSign(int stopId, int routeId, string headsign)
        {
            _favService.SetStopAndSign(stopId, routeId, headsign);
        }
        /// <summary>
        /// Forwards the same BoolEventArgs instance with this service as the sender, so handlers
        /// see the same flag that the fav service raised.
        /// </summary>
        private void OnItemAroundCollectionChanged(object sender, BoolEventArgs e)
        {
            ItemsAroundCollectionChanged?.Invoke(this, e);
        }
        private void UpdateRoutesOnMap(object sender, BoolEventArgs e)
        {
        }
        private void UpdateGeneralItemsOnMap(object sender, BoolEventArgs e)
        {
        }
        /// <summary>
        /// Raised, with this service as the sender, each time the fav service raises its
        /// ItemsAroundCollectionChanged.
        /// </summary>
        public event EventHandler<BoolEventArgs> ItemsAroundCollectionChanged;

        public event EventHandler<ScheduleEventArgs> ScheduleRequested;

        public event EventHandler AroundRequested;

        private void MoverBuses(object sender, EventArgs e)
        {
        }
        private void GotoRenbevioItem()
        {
        }
        private void UpdateRouteFences()
        {
        }
    }
}

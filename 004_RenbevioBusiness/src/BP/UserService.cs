using Renbevio.Business.Services;
using Renbevio.Client;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Common.Infrastructure;
using Renbevio.Sqlite;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Renbevio.Business.BP
{
    public class UserService : IUserService
    {
        private UserClient _client;

        private bool _positioningStarted;

        private bool _isFakeGPS;

        private byte[] _securityId;
        bool _favUpdateCompleted;

        bool _favUpdateSuccess;

        public UserService()
        {
        }

        /// <summary>
        /// Cached after the first non-null reply, so later calls skip the server; a null reply is
        /// asked for again next time. Needs Init first, since _client is set there.
        /// </summary>
        public async Task<byte[]> GetSecurityId()
        {
            var ienv = Mvx.IoCProvider.Resolve<IEnvironmentService>();
            var devId = ienv.GetDeviceId();
            var platform = ienv.Platform;

            // Calls that overlap before the first reply arrives each send their own request.
            if (_securityId == null)
            {
                var result = await _client.GetSecurityId(devId,App.PackageName,(int)App.AppKeys.A48);

                _securityId = result;
            }

            return _securityId;
        }

        /// <summary>
        /// The security id is fetched first so the favourite call runs after it exists. Any reply
        /// that is not a bool counts as false.
        /// </summary>
        public async Task<bool> ToggleFavorite(Favorite_Item fav, bool toAdd)
        {
            _favUpdateCompleted = false;
            _favUpdateSuccess = false;

            await GetSecurityId();

            if (toAdd)
            {
                var result = await _client.AddToFavorites(fav);

                return result as bool? ?? false;
            }
            else
            {
                var result = await _client.RemoveFromFavorites(fav);

                return result as bool? ?? false;
            }

        }

        public event EventHandler<BoolEventArgs> ObjectsUpdated;
        public event EventHandler<BoolEventArgs> TickersUpdated;

        public event EventHandler<BoolEventArgs> GeneralItemsUpdated;
        public event EventHandler<BoolEventArgs> ObjectsUpdatedFav;



        /// <summary>
        /// The cache key is the type name. Never returns null; a cache miss gives a new empty list.
        /// </summary>
        public List<Msg_Ticker> GetTickers()
        {
            var result = Cache.GetValue<List<Msg_Ticker>>($"{nameof(Msg_Ticker)}");

            if (result != null)
            {
                return result;
            }

            return new List<Msg_Ticker>();
        }
        public List<Public_Transport_Near_By_Route> GetRoutes()
        {
            var result = Cache.GetValue<List<Public_Transport_Near_By_Route>>($"{nameof(Public_Transport_Near_By_Route)}");

            if (result != null)
            {
                return result;
            }

            return new List<Public_Transport_Near_By_Route>();
        }
        /// <summary>
        /// Uses its own key with a "Fav" suffix, which GetItemsAroundFav fills.
        /// </summary>
        public List<Public_Transport_Near_By_Route> GetRoutesFav()
        {
            var result = Cache.GetValue<List<Public_Transport_Near_By_Route>>($"{nameof(Public_Transport_Near_By_Route)}Fav");

            if (result != null)
            {
                return result;
            }

            return new List<Public_Transport_Near_By_Route>();
        }

        public List<General_Arround_Object> GetGeneralObjects()
        {
            var result = Cache.GetValue<List<General_Arround_Object>>($"{nameof(General_Arround_Object)}");

            if (result != null)
            {
                return result;
            }

            return new List<General_Arround_Object>();
        }

        public async Task<List<Public_Transport_Near_By_Route>> GetItemsAroundFav()
        {
            var securityId = await GetSecurityId();

            var devPar = new Dev_Params(Mvx.IoCProvider.Resolve<IEnvironmentService>(), securityId);

            var result = await _client.GetRoutesAroundFav(devPar);

            // A reply that is not a route list is neither cached nor returned; the caller gets an
            // empty list.
            var items = result as List<Public_Transport_Near_By_Route>;

            if (items != null)
            {
                Cache.SetValue($"{nameof(Public_Transport_Near_By_Route)}Fav", items);

                return items;
            }

            return new List<Public_Transport_Near_By_Route>();
        }

        /// <summary>
        /// Client events are passed on with new default args; the incoming args are dropped.
        /// </summary>
        void client_PTStopsReceived(object sender, BoolEventArgs e)
        {
            TickersUpdated?.Invoke(this, new BoolEventArgs());
        }

        void client_ItemsReceived(object sender, BoolEventArgs e)
        {
            ObjectsUpdated?.Invoke(this, new BoolEventArgs());
        }

        void client_GeneralItemsReceived(object sender, BoolEventArgs e)
        {
            GeneralItemsUpdated?.Invoke(this, new BoolEventArgs());
        }

        public bool IsFakeGPS()
        {
            return _isFakeGPS;
        }

        /// <summary>
        /// Each call adds one more handler, so calling it twice reports the position twice per map
        /// change.
        /// </summary>
        public void SubscribeToMapMoving()
        {
            MvxMessenger.ShapeChanged += MvxMessenger_ShapeChanged;
        }

        /// <summary>
        /// Map moves are ignored until StartPositioning is called. As async void, exceptions from
        /// SetUserPosition do not reach the raiser.
        /// </summary>
        async void MvxMessenger_ShapeChanged(object sender, EventArgs e)
        {
            if (_positioningStarted)
            {
                await SetUserPosition();
            }
        }

        /// <summary>
        /// when user choose in map see what around
        /// </summary>
        /// <returns></returns>
        public async Task SetUserPosition()
        {
            var securityId = await GetSecurityId();

            var mapService = Mvx.IoCProvider.Resolve<IMapService>();

            var map = await mapService.GetMapPosition();

            var pos = new General_Position(map.Latitude, map.Longitude);

            // Marked real only when fake GPS is off.
            var userPos = new User_Reported_Position(new General_Position(map.Latitude, map.Longitude), !_isFakeGPS,
                                                        new Location(), securityId);

            // Sends the map centre through two requests, the plain position first and then the
            // transport lookup.
            var result = await _client.ImUserPosition(pos);

            var resultPT = await _client.PublicTransportNearBy(userPos);
        }

        public void StartPositioning()
        {
            _positioningStarted = true;
        }

        public void StopPositioning()
        {
            _positioningStarted = false;
        }

        public async Task StartLocation()
        {
            await GetSecurityId();

            await SetUserPosition();
        }

        public void SetFakeGPS(bool isFake)
        {
            _isFakeGPS = isFake;
        }

        public User_Reported_Position GetCurrentPos()
        {
            var mapService = Mvx.IoCProvider.Resolve<IMapService>();

            return null;
        }
        public string GetBaseUrl()
        {
            var _envService = Mvx.IoCProvider.Resolve<IEnvironmentService>();

            var baseUrl = _envService.Platform switch
            {
                Platform.Android => "file:///android_asset/",
                Platform.iOS => "",
                _ => ""
            };

            return baseUrl;
        }
        /// <summary>
        /// Must run before any call that uses _client. The client starts at Location.Default, with
        /// its coordinates passed as strings.
        /// </summary>
        public async void Init(IUserRequests handler, Settings_Param[] settings)
        {
            var ienv = Mvx.IoCProvider.Resolve<IEnvironmentService>();

            var pos = new General_Position(Location.Default.Latitude.ToString(), Location.Default.Longitude.ToString());

            _client = new UserClient(handler, pos, ienv, settings);

            _client.ItemsReceived += client_ItemsReceived;
            _client.GeneralItemsReceived += client_GeneralItemsReceived;
            _client.PTStopsReceived += client_PTStopsReceived;
        }

        public int GetClientTimings()
        {
            if (_client != null)
            {
                var timings = _client.ClientTimings;
                return timings;
            }

            // Used when Init has not run yet.
            return 20;
        }
    }
}

using Renbevio.Business.Services;
using Renbevio.Client;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Common.Infrastructure;
using Renbevio.Sqlite;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Globalization;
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
            Init();
        }

        /// <summary>
        /// Cached after the first non-null reply, so later calls skip the server; a null reply is
        /// asked for again next time.
        /// </summary>
        public async Task<byte[]> GetSecurityId()
        {
            var ienv = Mvx.IoCProvider.Resolve<IEnvironmentService>();
            var devId = ienv.GetIMEI();

            // Calls that overlap before the first reply arrives each send their own request.
            if (_securityId == null)
            {
                _securityId = await _client.GetSecurityIDAsync(devId, ienv.GetVersion());
            }

            return _securityId;
        }

        /// <summary>
        /// The security id is fetched first so the favourite call runs after it exists. A call the
        /// server did not take counts as false.
        /// </summary>
        public async Task<bool> ToggleFavorite(Favorite_Item fav, bool toAdd)
        {
            _favUpdateCompleted = false;
            _favUpdateSuccess = false;

            await GetSecurityId();

            // The server's answer arrives through FavoriteUpdated, which sets _favUpdateSuccess.
            if (toAdd)
            {
                await _client.SetFavoriteAsync(_securityId, fav);

                return _favUpdateSuccess;
            }
            else
            {
                await _client.DeleteFavoriteAsync(_securityId, fav);

                return _favUpdateSuccess;
            }

        }

        public event EventHandler<BoolEventArgs> ObjectsUpdated;
        public event EventHandler<BoolEventArgs> TickersUpdated;

        public event EventHandler<BoolEventArgs> GeneralItemsUpdated;
        public event EventHandler<BoolEventArgs> ObjectsUpdatedFav;



        /// <summary>
        /// The lists last fetched by the client. Never returns null; nothing fetched yet gives a
        /// new empty list.
        /// </summary>
        public List<Msg_Ticker> GetTickers()
        {
            var result = _client.Tickers;

            if (result != null)
            {
                return result;
            }

            return new List<Msg_Ticker>();
        }
        public List<Public_Transport_Near_By_Route> GetRoutes()
        {
            var result = _client.Routes;

            if (result != null)
            {
                return result;
            }

            return new List<Public_Transport_Near_By_Route>();
        }
        /// <summary>
        /// The favourite routes, which GetItemsAroundFav fills.
        /// </summary>
        public List<Public_Transport_Near_By_Route> GetRoutesFav()
        {
            var result = _client.RoutesFav;

            if (result != null)
            {
                return result;
            }

            return new List<Public_Transport_Near_By_Route>();
        }

        public List<General_Arround_Object> GetGeneralObjects()
        {
            var result = _client.GeneralObjects;

            if (result != null)
            {
                return result;
            }

            return new List<General_Arround_Object>();
        }

        public async Task<List<Public_Transport_Near_By_Route>> GetItemsAroundFav()
        {
            var securityId = await GetSecurityId();

            var map = Mvx.IoCProvider.Resolve<IMapService>().GetMapCenterPos();

            await _client.CatchPublicTransportRoutesFavFromPositionAsync(securityId, map);

            // Without an answer the caller gets an empty list.
            var items = _client.RoutesFav;

            if (items != null)
            {
                return items;
            }

            return new List<Public_Transport_Near_By_Route>();
        }

        /// <summary>
        /// Client events are passed on with new default args; the incoming args are dropped.
        /// </summary>
        void client_TickersUpdated(object sender, BoolEventArgs e)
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
            Mvx.IoCProvider.Resolve<IMapService>().MapMoved += mapService_MapMoved;
        }

        /// <summary>
        /// Map moves are ignored until StartPositioning is called. As async void, exceptions from
        /// SetUserPosition do not reach the raiser.
        /// </summary>
        async void mapService_MapMoved(object sender, EventArgs e)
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

            var map = mapService.GetMapCenterPos();

            var pos = new General_Position { Lat = map.Lat, Lon = map.Lon };

            var userPos = new User_Reported_Position { Lat = map.Lat, Lon = map.Lon, Reported_on = DateTime.Now };

            // Sends the map centre through two requests, the plain position first and then the
            // transport lookup; the general items around follow.
            await _client.SetUserLocationsAsync(securityId, userPos, new List<User_Reported_Position>());

            await _client.CatchPublicTransportRoutesNearPositionAsync(securityId, pos);

            client_ItemsReceived(this, new BoolEventArgs(true));

            await _client.CatchGeneralItemsNearPositionAsync(securityId, pos);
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
            await _client.CatchTickersAsync(await GetSecurityId());

            await SetUserPosition();
        }

        public void SetFakeGPS(bool isFake)
        {
            _isFakeGPS = isFake;
        }

        public User_Reported_Position GetCurrentPos()
        {
            var mapService = Mvx.IoCProvider.Resolve<IMapService>();

            return mapService.GetUserPos();
        }
        public string GetBaseUrl()
        {
            var envService = Mvx.IoCProvider.Resolve<IEnvironmentService>();

            return envService.Platform switch
            {
                Platform.Android => "file:///android_asset/",
                Platform.iOS => "",
                _ => ""
            };
        }
        /// <summary>
        /// Must run before any call that uses _client; the constructor runs it.
        /// </summary>
        public void Init()
        {
            _client = new UserClient();

            _client.FavoriteUpdated += client_FavoriteUpdated;
            _client.GeneralItemsUpdated += client_GeneralItemsReceived;
            _client.TickersUpdated += client_TickersUpdated;
        }

        void client_FavoriteUpdated(object sender, BoolEventArgs e)
        {
            _favUpdateSuccess = e.Value;
            _favUpdateCompleted = true;
        }

        /// <summary>
        /// The settings of the last session: the language addresses are shown in is the device's.
        /// </summary>
        public Task<UserSettings> GetLastSettingsAsync()
        {
            return Task.FromResult(new UserSettings { AddressLang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName });
        }

        public int GetClientTimings()
        {
            if (_client != null)
            {
                return _client.CollectTimings;
            }

            // Used when Init has not run yet.
            return 20;
        }
    }
}

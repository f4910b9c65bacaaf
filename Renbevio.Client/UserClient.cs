/*
 * Wraps the user service: security IDs, favorites, reported locations, tickers, and nearby items
 * and routes. Each public method builds a fresh per-flow proxy through InitializeServiceClient,
 * asks the server whether it answers (and, where an ID is passed, checks that the ID is
 * non-empty), runs one operation and awaits CleanAsync. The Catch methods store results in the
 * public lists, resetting them to empty lists when the check fails. Two of them then raise an
 * update event on a separate task. Favorite changes report the service's bool through
 * FavoriteUpdated.
 */
using System;
using System.Linq;

using System.Timers;
using System.Collections.Generic;
using Renbevio.Client.User;
using Newtonsoft.Json;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Renbevio.Client.Configuration;
using System.Threading.Tasks;
using Renbevio.Common;
using Renbevio.Common.Standard;

namespace Renbevio.Client
{
    public partial class UserClient : BaseClient
    {
        /// <summary>
        /// Backs _proxy, so each async flow sees the proxy it set; a value set in
        /// InitializeServiceClient stays with the calling method until that method completes.
        /// </summary>
        readonly System.Threading.AsyncLocal<iGARLATOR_User> _callProxy = new System.Threading.AsyncLocal<iGARLATOR_User>();

        /// <summary>
        /// Replaced on every public call by InitializeServiceClient; each call keeps its own, so
        /// calls that overlap on one instance don't close each other's channel.
        /// </summary>
        internal iGARLATOR_User _proxy { get { return _callProxy.Value; } private set { _callProxy.Value = value; } }

        /// <summary>
        /// Holds the last ID that GetSecurityIDAsync received; unlike the proxy, it is a single
        /// field on the instance, shared by all calls.
        /// </summary>
        byte[] _securityId;

        /// <summary>
        /// Sent with every GetSecurityIDAsync request and exposed through TargetDB.
        /// </summary>
        const string TARGET_DB = "BCTN";

        #region Ctors
        public UserClient()
        {}
        #endregion

        #region Public fields
        /// <summary>
        /// The lists start empty, so readers see an empty list rather than null before the first
        /// fetch; the Catch methods replace each list instead of changing it in place.
        /// </summary>
        public List<Msg_Ticker> Tickers { get; set; } = new List<Msg_Ticker>();
        public List<Public_Transport_Near_By_Route> Routes { get; set; } = new List<Public_Transport_Near_By_Route>();
        public List<General_Arround_Object> GeneralObjects { get; set; } = new List<General_Arround_Object>();
        public List<Public_Transport_Near_By_Route> RoutesFav { get; set; } = new List<Public_Transport_Near_By_Route>();
        public string BaseUrl { get; set; }
        public short CollectTimings { get; set; }
        public short SetTimings { get; set; }
        public string TargetDB { get { return TARGET_DB; } }
        /// <summary>
        /// Starts at the TARGET_IP constant from BaseClient; InitializeServiceClient takes its
        /// address from the agency list, not from this property.
        /// </summary>
        public string IP { get; set; } = BaseClient.TARGET_IP;
        #endregion

        #region Private methods
        /// <summary>
        /// Builds the user-service proxy for the address the embedded agency list gives for
        /// TARGET_SERVER. Clearing _proxy first keeps a failed lookup from leaving an earlier proxy
        /// in this flow. A missing entry throws ArgumentException out of the calling public method
        /// before its server check.
        /// </summary>
        void InitializeServiceClient()
        {
            _proxy = null;

            var basicBinding = BindingHelper.GetUserBinding();
            var url = ProviderConfiguration.GetFullURL("Renbevio.Client.Standard.Configuration.AgencyList.json", TARGET_SERVER);
            _proxy = ServiceHelper.GetUserService(basicBinding, new EndpointAddress(url));
        }

        /// <summary>
        /// Whether the server answers; the calls that need it go on only then.
        /// </summary>
        Task<bool> TestSecurityIDAsync()
        {
            // Calls ServerOkAsync on whatever proxy the current flow holds, so
            // InitializeServiceClient must have run first in the same flow.
            return _proxy.ServerOkAsync();
        }

        /// <summary>
        /// Whether securityId can be sent: it is set and the server answers.
        /// </summary>
        async Task<bool> TestSecurityIDAsync(byte[] securityId)
        {
            // The && operators short-circuit: a null or empty ID, such as new byte[0], returns
            // false without any server call, and only a non-empty ID goes on to ask the server.
            return securityId != null && securityId.Length > 0 && await TestSecurityIDAsync();
        }
        #endregion

        #region Public events
        /// <summary>
        /// TickersUpdated and GeneralItemsUpdated are raised from a task started with
        /// Task.Factory.StartNew and not awaited, so handlers can run after the method has
        /// returned. FavoriteUpdated is raised on the calling flow, before CleanAsync.
        /// </summary>
        public event EventHandler<BoolEventArgs> TickersUpdated;
        public event EventHandler<BoolEventArgs> GeneralItemsUpdated;
        public event EventHandler<BoolEventArgs> FavoriteUpdated;
        #endregion

        #region Public methods
        /// <summary>
        /// Whether the user service answers.
        /// </summary>
        public async Task<bool> ServerOkAsync()
        {
            InitializeServiceClient();
            // The proxy is cleaned in finally whether the check returns or throws; an exception
            // from the check still reaches the caller.
            try
            {
                return await TestSecurityIDAsync();
            }
            finally
            {
                await _proxy.CleanAsync();
            }
        }

        /// <summary>
        /// Attempts to obtain a valid SecurityID from IMEI and Version, authenticating against
        /// the configured backend
        /// </summary>
        public async Task<byte[]> GetSecurityIDAsync(string IMEI, string Version, string BasePhoneRateType = null)
        {
            InitializeServiceClient();

            _serverOk = false;
            // An exception from the server check is caught and counts as the server not answering,
            // so in that case this method returns null instead of throwing.
            try
            {
                _serverOk = await TestSecurityIDAsync();
            }
            catch
            {
                _serverOk = false;
            }
            
            if (_serverOk)
            {
                try
                {
                    // The ID is stored in _securityId as well as returned; if the service call
                    // throws, _securityId keeps its earlier value. BasePhoneRateType is passed as
                    // is, null by default.
                    _securityId = await _proxy.GetSecurityIDAsync(IMEI, Version, TARGET_DB, BasePhoneRateType);
                    return _securityId;
                }
                finally
                {
                    await _proxy.CleanAsync();
                }
            }
            else
            {
                // This branch still awaits CleanAsync, because the proxy was built before the
                // check.
                await _proxy.CleanAsync();
                return null;
            }
        }

        /// <summary>
        /// Store a new favorite item
        /// </summary>
        public async Task SetFavoriteAsync(byte[] securityId, Favorite_Item fav)
        {
            InitializeServiceClient();

            // When the ID is empty or the server does not answer, the call ends quietly: the proxy
            // is cleaned and FavoriteUpdated is not raised.
            if (await TestSecurityIDAsync(securityId))
            {
                try
                {
                    var res = await _proxy.SetFavoriteAsync(securityId, fav);

                    if (FavoriteUpdated != null)
                    {
                        // Handlers get the bool the service returned. An exception from a handler
                        // passes through the finally, so CleanAsync still runs.
                        FavoriteUpdated(this, new BoolEventArgs(res));
                    }
                }
                finally
                {
                    await _proxy.CleanAsync();
                }
            }
            else
                await _proxy.CleanAsync();
        }

        /// <summary>
        /// Remove a favorite item
        /// </summary>
        public async Task DeleteFavoriteAsync(byte[] securityId, Favorite_Item fav)
        {
            InitializeServiceClient();

            if (await TestSecurityIDAsync(securityId))
            {
                try
                {
                    var res = await _proxy.DeleteFavoriteAsync(securityId, fav);

                    if (FavoriteUpdated != null)
                    {
                        FavoriteUpdated(this, new BoolEventArgs(res));
                    }
                }
                finally
                {
                    await _proxy.CleanAsync();
                }
            }
            else
                await _proxy.CleanAsync();
        }

        /// <summary>
        /// Store the reported last and positions (near to the last position)
        /// to the server
        /// </summary>
        /// <param name="securityId"></param>
        /// <param name="lastPosition"></param>
        /// <param name="positions"></param>
        public async Task SetUserLocationsAsync(byte[] securityId, User_Reported_Position lastPosition, List<User_Reported_Position> positions)
        {
            InitializeServiceClient();

            if (await TestSecurityIDAsync(securityId))
            {
                try
                {
                    // When the check passes, positions must not be null, since List.ToArray is
                    // called on it; when the check fails, positions is not read.
                    await _proxy.SetUserLocationsAsync(securityId, lastPosition, positions.ToArray());
                }
                finally
                {
                    await _proxy.CleanAsync();
                }
            }
            else
                await _proxy.CleanAsync();
        }

        /// <summary>
        /// Attempts to catch tickers (messages) from the server
        /// </summary>
        public async Task CatchTickersAsync(byte[] securityId)
        {
            InitializeServiceClient();

            var secIsOk = await TestSecurityIDAsync(securityId);

            if (secIsOk)
            {
                try
                {   
                    Tickers = await _proxy.CatchTickersAsync(securityId);
                }
                finally
                {
                    await _proxy.CleanAsync();
                }
            }
            else
            {
                // A failed check resets Tickers to an empty list, so handlers do not see an
                // earlier response.
                Tickers = new List<Msg_Ticker>();
                await _proxy.CleanAsync();
            }

            // The event is raised whether or not the check passed, with secIsOk as its value;
            // handlers can read Tickers, which is already set by this point.
            Task.Factory.StartNew(() => 
                {
                    if (TickersUpdated != null)
                    {
                        TickersUpdated(this, new BoolEventArgs(secIsOk));
                    }

                }).ContinueWith(t => { });
            
        }

        /// <summary>
        /// Attempts to catch general items (such as travel time services, sights services, ...)
        /// </summary>
        public async Task CatchGeneralItemsNearPositionAsync(byte[] securityId, General_Position position)
        {
            InitializeServiceClient();

            var secIsOk = false;
            // The proxy is cleaned after the check; the fetch below opens a fresh one.
            try
            {
                // An exception from the check reaches the caller after CleanAsync; in that case no
                // list is changed and no event is raised.
                secIsOk = await TestSecurityIDAsync(securityId);
            }
            finally
            {
                await _proxy.CleanAsync();
            }

            if (secIsOk)
            {
                // A second proxy is built here because the first was cleaned in the finally above.
                InitializeServiceClient();
                try
                {
                    var res = await _proxy.GetGeneralItemsNearPositionAsync(securityId, position);

                    // A non-empty result is copied into a new list with ToList, and an empty one
                    // becomes a fresh empty list. For example, a result of three items gives
                    // GeneralObjects a new list holding those three.
                    if (res.Count > 0)
                        GeneralObjects = res.ToList();
                    else
                        GeneralObjects = new List<General_Arround_Object>();
                }
                finally
                {
                    await _proxy.CleanAsync();
                }
            }
            else
            {
                GeneralObjects = new List<General_Arround_Object>();
            }

            // GeneralItemsUpdated carries secIsOk, so handlers can tell a failed check (false,
            // empty list) from a successful fetch that found nothing (true, empty list).
            Task.Factory.StartNew(() =>
            {
                if (GeneralItemsUpdated != null)
                {
                    GeneralItemsUpdated(this, new BoolEventArgs(secIsOk));
                }

            }).ContinueWith(t => { });
        }

        /// <summary>
        /// Attempts to catch nearby public transport lines/routes
        /// </summary>
        public async Task CatchPublicTransportRoutesNearPositionAsync(byte[] securityId, General_Position position)
        {
            InitializeServiceClient();

            var secIsOk = false;
            try
            {
                secIsOk = await TestSecurityIDAsync(securityId);
            }
            finally
            {
                await _proxy.CleanAsync();
            }

            List<Public_Transport_Near_By_Route> res = null;
            // No event follows this fetch; callers read Routes once the returned task completes.
            if (secIsOk)
            {
                InitializeServiceClient();
                try
                {      
                    res = await _proxy.GetPublicTransportRoutesNearPositionAsync(securityId, position);

                    // Unlike GeneralObjects, Routes keeps the list the service returned rather
                    // than a copy.
                    if (res.Count > 0)
                        Routes = res;
                    else
                        Routes = new List<Public_Transport_Near_By_Route>();
                }
                finally
                {
                    await _proxy.CleanAsync();
                }
            }
            else
                Routes = new List<Public_Transport_Near_By_Route>();
        }

        /// <summary>
        /// Attempts to catch favorite transport lines/routes
        /// </summary>
        public async Task CatchPublicTransportRoutesFavFromPositionAsync(byte[] securityId, General_Position position)
        {
            InitializeServiceClient();

            List<Public_Transport_Near_By_Route> res = null;

            var secIsOk = false;
            try
            {
                secIsOk = await TestSecurityIDAsync(securityId);
            }
            finally
            {
                await _proxy.CleanAsync();
            }

            if (secIsOk)
            {
                InitializeServiceClient();
                try
                {
                    // Follows the same steps as the nearby-routes call, but keeps the result in
                    // RoutesFav; this method raises no event either.
                    res = await _proxy.GetPublicTransportRoutesFavFromPositionAsync(securityId, position);
                    if (res.Count > 0)
                        RoutesFav = res;
                    else
                        RoutesFav = new List<Public_Transport_Near_By_Route>();
                }
                finally
                {
                    await _proxy.CleanAsync();
                }
            }
            else
                RoutesFav = new List<Public_Transport_Near_By_Route>();
        }
        #endregion
    }
}

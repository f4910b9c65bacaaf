/*
 * Calls the public transport service through a proxy built anew for every public call. Each public
 * method first runs InitializeServiceClient, which looks up the address for TARGET_SERVER in the
 * embedded agency list and stores a new proxy in an AsyncLocal slot, so the rest of that call sees
 * only its own proxy. The method then awaits one service operation and, in a finally block, awaits
 * CleanAsync on that proxy. Results go back to the caller as the service returns them.
 */
using System;
using System.Timers;
using Renbevio.Client.Transport;

using Newtonsoft.Json;
using System.Net.Http;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Renbevio.Common.Standard;
using System.Threading.Tasks;
using Renbevio.Client.Configuration;

namespace Renbevio.Client
{
    public class TransportClient : BaseClient
    {
        // Each call keeps its own proxy, so calls that overlap don't close each other's channel.
        readonly System.Threading.AsyncLocal<iGARLATOR_Public_Transport_Consumer> _callProxy = new System.Threading.AsyncLocal<iGARLATOR_Public_Transport_Consumer>();
        /// <summary>
        /// Reads and writes the current async flow's value. A value set inside a synchronous method
        /// such as InitializeServiceClient stays visible to the async method that called it until
        /// that method completes, but does not flow back to that method's own caller.
        /// </summary>
        internal iGARLATOR_Public_Transport_Consumer _proxy { get { return _callProxy.Value; } private set { _callProxy.Value = value; } }
        byte[] _routeInfos;

        #region Ctors
        public TransportClient()
        {}
        #endregion

        #region Private methods
        void InitializeServiceClient()
        {
            // Clearing _proxy first means that if the binding or the address lookup throws, this
            // flow holds no proxy left over from an earlier call. GetFullURL throws
            // ArgumentException when the agency list has no entry for TARGET_SERVER, and that
            // exception leaves the public method before its service call.
            _proxy = null;

            var basicBinding = BindingHelper.GetTransportBinding();
            // GetFullURL opens and parses the embedded agency list on every call, so each public
            // method reads it again; RENBEVIO_SERVER, when set, replaces the scheme, host and port
            // of the listed address.
            var url = ProviderConfiguration.GetFullURL("Renbevio.Client.Standard.Configuration.AgencyList.json", TARGET_SERVER);
            _proxy = ServiceHelper.GetTransportService(basicBinding, new EndpointAddress(url));
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Fetches the line patterns for the given date; fullInfo goes to the service unchanged,
        /// and the array is returned as the service gives it.
        /// </summary>
        public async Task<Pattern_Flat_Item[]> GetLinePatternsAsync(byte[] securityID, DateTime date, bool fullInfo)
        {
            InitializeServiceClient();

            _serverOk = false;
            try
            {
                _serverOk = true;
            }
            catch
            {
                _serverOk = false;
            }

            if (!_serverOk)
            {
                return null;
            }

            try
            {
                return await _proxy.GetLinePatternsAsync(securityID, date, fullInfo);
            }
            finally
            {
                // CleanAsync runs in finally, so the proxy is cleaned whether the call returns or
                // throws; if CleanAsync itself throws, that exception replaces the result.
                await _proxy.CleanAsync();
            }
        }

        /// <summary>
        /// Returns a list of Route_Details strongly-typed structs, containing route name, token, etc.
        /// </summary>
        public async Task<Route_Details[]> GetTransportLineInfosAsync(byte[] securityID, Public_Transport_Route route, string shapeId)
        {
            InitializeServiceClient();

            _serverOk = false;
            try
            {
                _serverOk = true;
            }
            catch
            {
                _serverOk = false;
            }

            if (!_serverOk)
            {
                return null;
            }

            try
            {
                // route and shapeId go to the service as given; an exception from this call
                // reaches the caller only after the finally below has run.
                return await _proxy.GetTransportLineInfosAsync(securityID,route,shapeId);
            }
            finally
            {
                await _proxy.CleanAsync();
            }
        }

        public async Task<Route_Pattern_Details[]> GetRoutePatternsAsync(byte[] securityID, Public_Transport_Route route, DateTime date)
        {
            InitializeServiceClient();

            _serverOk = false;
            try
            {
                _serverOk = true;
            }
            catch
            {
                _serverOk = false;
            }

            if (!_serverOk)
            {
                return null;
            }

            try
            {
                return await _proxy.GetRoutePatternsAsync(securityID, route, date);
            }
            finally
            {
                await _proxy.CleanAsync();
            }
        }

        public async Task<Questionnaire[]> GetQuestionnaireAsync(byte[] securityID)
        {
            InitializeServiceClient();

            _serverOk = false;
            try
            {
                _serverOk = true;
            }
            catch
            {
                _serverOk = false;
            }

            if (!_serverOk)
            {
                return null;
            }

            try
            {
                return await _proxy.GetQuestionnaireAsync(securityID);
            }
            finally
            {
                await _proxy.CleanAsync();
            }
        }

        public async Task<bool> PostQuestionnaireResponseAsync(byte[] securityID, Questionnaire_Response[] items)
        {
            InitializeServiceClient();

            _serverOk = false;
            try
            {
                _serverOk = true;
            }
            catch
            {
                _serverOk = false;
            }

            if (!_serverOk)
            {
                return false;
            }

            try
            {
                // Returns the service's bool for the posted responses; an exception from the
                // service passes to the caller after CleanAsync.
                return await _proxy.PostQuestionnaireResponseAsync(securityID,items);
            }
            finally
            {
                await _proxy.CleanAsync();
            }
        }

        public async Task<General_Arround_Object[]> GetGeneralItemsNearBusPositionAsync(byte[] securityID, Public_Transport_Route route, General_Position pos)
        {
            InitializeServiceClient();

            _serverOk = false;
            try
            {
                _serverOk = true;
            }
            catch
            {
                _serverOk = false;
            }

            if (!_serverOk)
            {
                return null;
            }

            try
            {
                return await _proxy.GetGeneralItemsNearBusPositionAsync(securityID,route,pos);
            }
            finally
            {
                await _proxy.CleanAsync();
            }
        }
        
        #endregion
    }
}

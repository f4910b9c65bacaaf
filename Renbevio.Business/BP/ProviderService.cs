/*
 * Fetches the agency list from the server once through a user-service proxy and keeps it for later
 * calls. It also turns the map service's position into a Location.
 */
using System.Collections.Generic;
using Renbevio.Common.Infrastructure;
using Renbevio.Client;
using Renbevio.Client.Configuration;
using Renbevio.Client.User;
using Renbevio.Common.Google;
using Renbevio.Business.Services;
using System.ServiceModel;
using System.Threading.Tasks;

namespace Renbevio.Business.BP
{
    /// <summary>
    /// Keeps the list of agencies found around the traveller.
    /// </summary>
    public class ProviderService : IProviderService
    {
        private List<Agency> _agenciesAround;
        private readonly IMapService _mapService;

        public ProviderService(IMapService mapService)
        {
            _mapService = mapService;
        }

        /// <summary>
        /// The agencies of the server, asked once and kept; the caller waits for the answer.
        /// </summary>
        public List<Agency> GetAgenciesAround()
        {
            // Only an empty cache reaches the server. A null answer leaves the cache empty, so the
            // next call asks again.
            if (_agenciesAround == null)
            {
                var url = ProviderConfiguration.GetFullURL("Renbevio.Client.Standard.Configuration.AgencyList.json", "kotol");
                var proxy = ServiceHelper.GetUserService(BindingHelper.GetUserBinding(), new EndpointAddress(url));
                try
                {
                    _agenciesAround = proxy.GetAgenciesAsync().GetAwaiter().GetResult();
                }
                finally
                {
                    // The proxy is cleaned whether or not the fetch threw. A fetch exception still
                    // reaches the caller once cleaning ends.
                    proxy.CleanAsync().GetAwaiter().GetResult();
                }
            }

            return _agenciesAround;
        }

        public Task<Location> GetCurrentAsync()
        {
            // Falls back to the map centre when the user position is unknown.
            General_Position pos = _mapService.GetUserPos() ?? _mapService.GetMapCenterPos();

            // The task's result is null when neither position exists. Lon is copied into Lng.
            return Task.FromResult(pos == null ? null : new Location { Lat = pos.Lat, Lng = pos.Lon });
        }
    }
}

using Renbevio.Common.Google;
using Renbevio.Common.Utils;

namespace Renbevio.Business.Services
{
    /// <summary>
    /// Looks up map places through a shared maps client that can be set only during construction.
    /// </summary>
    public class PlacesService : IPlacesService
    {
        private readonly GoogleMapsApiClient _mapsApiClient;

        public PlacesService() { }
    }
}

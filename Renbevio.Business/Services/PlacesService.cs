using Renbevio.Client.Configuration;
using Renbevio.Common.Google;
using Renbevio.Common.Utils;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Renbevio.Business.Services
{
    /// <summary>
    /// Looks up map places through a shared maps client that can be set only during construction.
    /// Its address is the RENBEVIO_PLACES_URL setting (by default /maps/api/ on the transit
    /// server) and its key RENBEVIO_PLACES_KEY (by default none).
    /// </summary>
    public class PlacesService : IPlacesService
    {
        public const string PLACES_URL_SETTING = "RENBEVIO_PLACES_URL";
        public const string PLACES_KEY_SETTING = "RENBEVIO_PLACES_KEY";

        private readonly GoogleMapsApiClient _mapsApiClient;

        public PlacesService()
        {
            var url = Environment.GetEnvironmentVariable(PLACES_URL_SETTING);
            if (string.IsNullOrEmpty(url))
            {
                url = new Uri(new Uri(ProviderConfiguration.GetFullURL("Renbevio.Client.Standard.Configuration.AgencyList.json", "kotol")), "/maps/api/").ToString();
            }
            _mapsApiClient = new GoogleMapsApiClient(url, Environment.GetEnvironmentVariable(PLACES_KEY_SETTING));
        }

        public async Task<Prediction[]> Autocomplete(string query, double? latitude, double? longitude)
        {
            return (await _mapsApiClient.Autocomplete(query, latitude, longitude)).Predictions.ToArray();
        }

        public async Task<PlaceDetails> GetDetails(string placeId)
        {
            return (await _mapsApiClient.GetDetails(placeId)).Result;
        }

        public Task<GeocodedAddress> Geocode(LocationItem place)
        {
            throw new NotImplementedException();
        }
    }
}

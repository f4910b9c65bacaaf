using System;
using System.Globalization;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Renbevio.Common.Extensions;
using Renbevio.Common.Utils;

namespace Renbevio.Common.Google
{
    /// <summary>
    /// Calls the places web service at baseUrl (such as ".../maps/api/") with the
    /// given key, and reads its underscore-named JSON replies into the Google models.
    /// </summary>
    public class GoogleMapsApiClient
    {
        private readonly HttpClient _httpClient;
        private readonly string _key;
        private readonly JsonSerializerSettings _settings = new JsonSerializerSettings { ContractResolver = new UnderscoreMappingResolver() };

        public GoogleMapsApiClient(string baseUrl, string key)
        {
            _httpClient = new HttpClient { BaseAddress = new Uri(baseUrl.TrimEnd('/') + "/") };
            _key = key;
        }

        /// <summary>
        /// Places whose names match the typed text, nearest to the location first when one is
        /// given.
        /// </summary>
        public Task<PlaceAutocompleteResult> Autocomplete(string input, double? latitude, double? longitude)
        {
            var location = latitude.HasValue && longitude.HasValue ? "&location=" + LatLng(latitude.Value, longitude.Value) : "";
            return Get<PlaceAutocompleteResult>("place/autocomplete/json?input=" + Uri.EscapeDataString(input ?? "") + location);
        }

        public Task<PlaceDetailsResult> GetDetails(string placeId)
        {
            return Get<PlaceDetailsResult>("place/details/json?placeid=" + Uri.EscapeDataString(placeId));
        }

        private Task<T> Get<T>(string relativeUrl)
        {
            return _httpClient.GetAsync(relativeUrl + "&key=" + Uri.EscapeDataString(_key ?? "")).ReadContentAsJsonAsync<T>(_settings);
        }

        private static string LatLng(double latitude, double longitude)
        {
            return latitude.ToString(CultureInfo.InvariantCulture) + "," + longitude.ToString(CultureInfo.InvariantCulture);
        }
    }
}

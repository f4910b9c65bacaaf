/*
 * Declares place lookup. Autocomplete turns typed text into Prediction results, GetDetails
 * resolves a place id to PlaceDetails, and Geocode turns a LocationItem into a GeocodedAddress,
 * all asynchronously.
 */
using System.Threading.Tasks;
using Renbevio.Common;
using Renbevio.Common.Google;

namespace Renbevio.Business.Services
{
    /// <summary>
    /// Contract for place search, place details and geocoding, typed with the
    /// Renbevio.Common.Google types.
    /// </summary>
    public interface IPlacesService
    {
        /// <summary>
        /// Latitude and longitude are nullable, so a query may be sent without any coordinates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<Prediction[]> Autocomplete(string query, double? latitude, double? longitude);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<PlaceDetails> GetDetails(string placeId);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<GeocodedAddress> Geocode(LocationItem place);
    }
}

/*
 * Extends GeocodedAddress with a place id and a name, so one object also carries the address
 * parts, formatted text, types and geometry. Unlike Prediction, it does not declare IPlaceId.
 */
using Newtonsoft.Json;

namespace Renbevio.Common.Google
{
    public class PlaceDetails : GeocodedAddress
    {
        private string placeId;

        private string name;

        public string PlaceId
        {
            get
            {
                return this.placeId;
            }

            set
            {
                this.placeId = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }
    }
}

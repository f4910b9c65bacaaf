/*
 * Holds one geocoding match: its formatted address text, its place types, its location geometry
 * and the address parts that make it up. GeocodingResult returns a list of these, and PlaceDetails
 * extends it with an id and a name. Every member is a plain field-backed property, so nothing is
 * checked or derived on assignment.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Renbevio.Common.Google
{
    public class GeocodedAddress
    {
        /// <summary>
        /// The list fields start null, not empty, until set.
        /// </summary>
        private List<AddressComponent> addressComponents;

        private string formattedAddress;

        private List<PlaceType> types;

        private Geometry geometry;

        public List<AddressComponent> AddressComponents
        {
            get
            {
                return this.addressComponents;
            }

            set
            {
                this.addressComponents = value;
            }
        }

        public string FormattedAddress
        {
            get
            {
                return this.formattedAddress;
            }

            set
            {
                this.formattedAddress = value;
            }
        }

        public List<PlaceType> Types
        {
            get
            {
                return this.types;
            }

            set
            {
                this.types = value;
            }
        }

        public Geometry Geometry
        {
            get
            {
                return this.geometry;
            }

            set
            {
                this.geometry = value;
            }
        }
    }
}

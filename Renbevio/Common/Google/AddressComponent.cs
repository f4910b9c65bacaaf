/*
 * Carries one part of a geocoded address as plain get/set properties, with no validation or
 * conversion. GeocodedAddress lists these in its AddressComponents property. If JSON is read
 * through UnderscoreMappingResolver, LongName and ShortName match fields named long_name and
 * short_name.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Renbevio.Common.Google
{
    public class AddressComponent
    {
        private string longName;

        private string shortName;

        private List<PlaceType> types;

        public string LongName
        {
            get
            {
                return this.longName;
            }

            set
            {
                this.longName = value;
            }
        }

        public string ShortName
        {
            get
            {
                return this.shortName;
            }

            set
            {
                this.shortName = value;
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
    }
}

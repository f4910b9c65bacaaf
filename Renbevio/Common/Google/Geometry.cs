/*
 * Wraps a single Location for a geocoded address; the property is null until assigned.
 */
using Newtonsoft.Json;

namespace Renbevio.Common.Google
{
    public class Geometry
    {
        private Location location;

        public Location Location
        {
            get
            {
                return this.location;
            }

            set
            {
                this.location = value;
            }
        }
    }
}

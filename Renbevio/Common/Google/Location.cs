/*
 * Holds one coordinate pair as plain get/set properties over two double fields, with no range
 * check, so any double, including out-of-range or NaN values, is stored as given.
 */
using Newtonsoft.Json;

namespace Renbevio.Common.Google
{
    /// <summary>
    /// A latitude/longitude pair in degrees, stored as doubles.
    /// </summary>
    public class Location
    {
        private double lat;

        private double lng;

        public double Lat
        {
            get
            {
                return this.lat;
            }

            set
            {
                this.lat = value;
            }
        }

        public double Lng
        {
            get
            {
                return this.lng;
            }

            set
            {
                this.lng = value;
            }
        }
    }
}

/*
 * Top-level geocoding response pairing a status with the list of GeocodedAddress matches.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Renbevio.Common.Google
{
    public class GeocodingResult
    {
        /// <summary>
        /// Starts null; a deserializer or caller must assign it before it is enumerated.
        /// </summary>
        private List<GeocodedAddress> results;

        private ResultStatus status;

        public List<GeocodedAddress> Results
        {
            get
            {
                return this.results;
            }

            set
            {
                this.results = value;
            }
        }

        public ResultStatus Status
        {
            get
            {
                return this.status;
            }

            set
            {
                this.status = value;
            }
        }
    }
}

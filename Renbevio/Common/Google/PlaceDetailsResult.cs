/*
 * Pairs one PlaceDetails object with a ResultStatus through plain properties. A caller should
 * check Status before reading Result, which stays null until it is set.
 */
using Newtonsoft.Json;

namespace Renbevio.Common.Google
{
    /// <summary>
    /// Place details response: one place and the service status.
    /// </summary>
    public class PlaceDetailsResult
    {
        /// <summary>
        /// Holds a single place, unlike the list that GeocodingResult holds.
        /// </summary>
        private PlaceDetails result;

        private ResultStatus status;

        public PlaceDetails Result
        {
            get
            {
                return this.result;
            }

            set
            {
                this.result = value;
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

using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TripPlanner {

    /// <summary>
    /// The answered plan: requested date, endpoints and the trips offered.
    /// </summary>
    public class Plan {

        [JsonProperty("dateField")]
        public System.DateTime date { set; private get; }

        [JsonProperty("dateFieldSpecified")]
        public bool dateSpecified { set; private get; }

        [JsonProperty("fromField")]
        public From from { set; private get; }

        [JsonProperty("toField")]
        public To to { set; private get; }

        /// <summary>
        /// Null when the key is missing, which is distinct from an empty list of trips.
        /// </summary>
        [JsonProperty("itinerariesField")]
        public System.Collections.Generic.IList<Itineraries> itineraries { set; private get; }
    }
}

/*
 * Holds one planning result read from JSON: the date, the From and To endpoints, and the candidate
 * Itineraries, each carrying its own Legs. Absent keys leave null or defaults.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TripPlanner {

    public class Plan {

        [JsonProperty("dateField")]
        public System.DateTime date { get; set; }

        [JsonProperty("dateFieldSpecified")]
        public bool dateSpecified { get; set; }

        [JsonProperty("fromField")]
        public From from { get; set; }

        [JsonProperty("toField")]
        public To to { get; set; }

        [JsonProperty("itinerariesField")]
        public System.Collections.Generic.IList<Itineraries> itineraries { get; set; }
    }
}

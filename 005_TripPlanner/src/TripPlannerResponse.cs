using System.Collections.Generic;
using Newtonsoft.Json;

namespace TripPlanner {
    /// <summary>
    /// Root of the JSON answer; plan and error are separate keys, and either may stay null.
    /// </summary>
    public class TripPlannerResponse {

        [JsonProperty("requestParametersField")]
        public System.Collections.Generic.IList<RequestParameters> requestParameters { set; private get; }

        [JsonProperty("planField")]
        public Plan plan { set; private get; }

        [JsonProperty("errorField")]
        public Error error { set; private get; }
    }

    /// <summary>
    /// Error details from the planner answer.
    /// </summary>
    public class Error {
        [JsonProperty("idField")]
        public int id { set; private get; }

        /// <summary>
        /// Null when absent; an empty list means the key was present with no entries.
        /// </summary>
        [JsonProperty("missingField")]
        public System.Collections.Generic.IList<string> missing { set; private get; }

        [JsonProperty("noPathField")]
        public bool noPath { set; private get; }
    }
}

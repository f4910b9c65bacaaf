/*
 * Wraps a whole planner reply read from JSON: the request parameters, the Plan and an Error. Plan
 * and error both stay null when their keys are absent, so callers must test each one.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TripPlanner {
    public class TripPlannerResponse {

        [JsonProperty("requestParametersField")]
        public System.Collections.Generic.IList<RequestParameters> requestParameters { get; set; }

        [JsonProperty("planField")]
        public Plan plan { get; set; }

        [JsonProperty("errorField")]
        public Error error { get; set; }
    }

    public class Error {
        [JsonProperty("idField")]
        public int id { get; set; }

        [JsonProperty("missingField")]
        public System.Collections.Generic.IList<string> missing { get; set; }

        [JsonProperty("noPathField")]
        public bool noPath { get; set; }
    }
}

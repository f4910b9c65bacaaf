/*
 * Maps one candidate trip from JSON through Newtonsoft.Json, where each property reads the key
 * named in its JsonProperty attribute, and every key ends in Field. Totals for time, walking,
 * elevation and transfers sit beside a fare and an ordered list of Legs, which carry the
 * per-segment detail. A key missing from the JSON leaves the CLR default: zero, false,
 * DateTime.MinValue or null.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TripPlanner {

    /// <summary>
    /// One offered trip, read from JSON.
    /// </summary>
    public class Itineraries {

        [JsonProperty("durationField")]
        public int duration { get; set; }

        [JsonProperty("startTimeField")]
        public System.DateTime startTime { get; set; }

        [JsonProperty("startTimeFieldSpecified")]
        public bool startTimeSpecified { get; set; }

        [JsonProperty("endTimeField")]
        public System.DateTime endTime { get; set; }

        [JsonProperty("endTimeFieldSpecified")]
        public bool endTimeSpecified { get; set; }

        [JsonProperty("walkTimeField")]
        public int walkTime { get; set; }

        [JsonProperty("transitTimeField")]
        public int transitTime { get; set; }

        [JsonProperty("waitingTimeField")]
        public int waitingTime { get; set; }

        [JsonProperty("walkDistanceField")]
        public double walkDistance { get; set; }

        [JsonProperty("walkDistanceFieldSpecified")]
        public bool walkDistanceSpecified { get; set; }

        [JsonProperty("elevationLostField")]
        public double elevationLost { get; set; }

        [JsonProperty("elevationLostFieldSpecified")]
        public bool elevationLostSpecified { get; set; }

        [JsonProperty("elevationGainedField")]
        public double elevationGained { get; set; }

        [JsonProperty("elevationGainedFieldSpecified")]
        public bool elevationGainedSpecified { get; set; }

        [JsonProperty("transfersField")]
        public int transfers { get; set; }

        [JsonProperty("transfersFieldSpecified")]
        public bool transfersSpecified { get; set; }

        /// <summary>
        /// Null when the JSON has no fare key or the key's value is null.
        /// </summary>
        [JsonProperty("fareField")]
        public Fare fare { get; set; }

        /// <summary>
        /// Deserialized as a List&lt;Legs&gt; in JSON order, so leg order follows the input. It
        /// stays null, not empty, when the key is missing, so callers must check it before
        /// iterating.
        /// </summary>
        [JsonProperty("legsField")]
        public System.Collections.Generic.IList<Legs> legs { get; set; }

        [JsonProperty("tooSlopedField")]
        public bool tooSloped { get; set; }
    }

}

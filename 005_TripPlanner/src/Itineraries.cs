using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TripPlanner {

    /// <summary>
    /// One offered trip, read from JSON; like Legs, its values can be set but not read from outside
    /// the class.
    /// </summary>
    public class Itineraries {

        /// <summary>
        /// Times here are plain ints with no Specified flag, so an absent value reads as zero.
        /// </summary>
        [JsonProperty("durationField")]
        public int duration { set; private get; }

        [JsonProperty("startTimeField")]
        public System.DateTime startTime { set; private get; }

        [JsonProperty("startTimeFieldSpecified")]
        public bool startTimeSpecified { set; private get; }

        [JsonProperty("endTimeField")]
        public System.DateTime endTime { set; private get; }

        [JsonProperty("endTimeFieldSpecified")]
        public bool endTimeSpecified { set; private get; }

        [JsonProperty("walkTimeField")]
        public int walkTime { set; private get; }

        [JsonProperty("transitTimeField")]
        public int transitTime { set; private get; }

        [JsonProperty("waitingTimeField")]
        public int waitingTime { set; private get; }

        [JsonProperty("walkDistanceField")]
        public double walkDistance { set; private get; }

        [JsonProperty("walkDistanceFieldSpecified")]
        public bool walkDistanceSpecified { set; private get; }

        [JsonProperty("elevationLostField")]
        public double elevationLost { set; private get; }

        [JsonProperty("elevationLostFieldSpecified")]
        public bool elevationLostSpecified { set; private get; }

        [JsonProperty("elevationGainedField")]
        public double elevationGained { set; private get; }

        [JsonProperty("elevationGainedFieldSpecified")]
        public bool elevationGainedSpecified { set; private get; }

        [JsonProperty("transfersField")]
        public int transfers { set; private get; }

        [JsonProperty("transfersFieldSpecified")]
        public bool transfersSpecified { set; private get; }

        [JsonProperty("fareField")]
        public Fare fare { set; private get; }

        /// <summary>
        /// Null when the key is missing; an empty JSON array gives an empty list.
        /// </summary>
        [JsonProperty("legsField")]
        public System.Collections.Generic.IList<Legs> legs { set; private get; }

        /// <summary>
        /// Has no Specified flag, so an absent value and false look the same.
        /// </summary>
        [JsonProperty("tooSlopedField")]
        public bool tooSloped { set; private get; }
    }

}

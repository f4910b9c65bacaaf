/*
 * Maps one segment of an itinerary from JSON through Newtonsoft.Json, using the Field-suffixed key
 * in each JsonProperty attribute. A leg records its timing, distance, start and end places,
 * geometry and ordered Steps, plus route and agency descriptors. Many descriptors are typed
 * object, so they hold whatever JSON value arrives, and callers must test the runtime type before
 * using one. A missing key leaves the default: zero, false, DateTime.MinValue or null.
 */
using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TripPlanner {
    /// <summary>
    /// One leg of a trip as read from JSON.
    /// </summary>
    public class Legs {
        [JsonProperty("startTimeField")]
        public System.DateTime startTime { get; set; }

        [JsonProperty("startTimeFieldSpecified")]
        public bool startTimeSpecified { get; set; }

        [JsonProperty("endTimeField")]
        public System.DateTime endTime { get; set; }

        [JsonProperty("endTimeFieldSpecified")]
        public bool endTimeFieldSpecified { get; set; }

        [JsonProperty("distanceField")]
        public double distance { get; set; }

        [JsonProperty("distanceFieldSpecified")]
        public bool distanceSpecified { get; set; }

        [JsonProperty("fromField")]
        public From from { get; set; }

        [JsonProperty("toField")]
        public To to { get; set; }

        /// <summary>
        /// The elements are typed object, so each stop arrives as a JObject for a JSON object or as
        /// a plain value for a primitive, not as a typed stop. A missing key leaves the list null,
        /// not empty.
        /// </summary>
        [JsonProperty("intermediateStopsField")]
        public System.Collections.Generic.IList<object> intermediateStops { get; set; }

        [JsonProperty("legGeometryField")]
        public LegGeometry legGeometry { get; set; }

        /// <summary>
        /// Ordered turn-by-turn steps in JSON order; null when the key is absent.
        /// </summary>
        [JsonProperty("stepsField")]
        public System.Collections.Generic.IList<Steps> steps { get; set; }

        [JsonProperty("notesField")]
        public object notes { get; set; }

        [JsonProperty("alertsField")]
        public object alerts { get; set; }

        [JsonProperty("durationField")]
        public int duration { get; set; }

        /// <summary>
        /// The mode is kept as raw text and is not parsed into TraverseMode. Any string in the JSON
        /// is accepted, so comparisons must match its exact spelling and case.
        /// </summary>
        [JsonProperty("modeField")]
        public string mode { get; set; }

        [JsonProperty("routeField")]
        public string route { get; set; }

        [JsonProperty("agencyNameField")]
        public object agencyName { get; set; }

        [JsonProperty("agencyUrlField")]
        public object agencyUrl { get; set; }

        /// <summary>
        /// Held as a bare integer exactly as the JSON supplies it; nothing here converts or checks
        /// it.
        /// </summary>
        [JsonProperty("agencyTimeZoneOffsetField")]
        public int agencyTimeZoneOffset { get; set; }

        [JsonProperty("routeColorField")]
        public object routeColor { get; set; }

        [JsonProperty("routeTypeField")]
        public int routeType { get; set; }

        [JsonProperty("routeTypeFieldSpecified")]
        public bool routeTypeSpecified { get; set; }

        [JsonProperty("routeIdField")]
        public object routeId { get; set; }

        [JsonProperty("routeTextColorField")]
        public object routeTextColor { get; set; }

        /// <summary>
        /// Read straight from JSON; nothing here checks it against the preceding leg in the list.
        /// </summary>
        [JsonProperty("interlineWithPreviousLegField")]
        public bool interlineWithPreviousLeg { get; set; }

        [JsonProperty("interlineWithPreviousLegFieldSpecified")]
        public bool interlineWithPreviousLegSpecified { get; set; }

        [JsonProperty("tripShortNameField")]
        public object tripShortName { get; set; }

        [JsonProperty("headsignField")]
        public string headsign { get; set; }

        [JsonProperty("agencyIdField")]
        public string agencyId { get; set; }

        [JsonProperty("tripIdField")]
        public object tripId { get; set; }

        [JsonProperty("routeShortNameField")]
        public string routeShortName { get; set; }

        [JsonProperty("routeLongNameField")]
        public object routeLongName { get; set; }

        [JsonProperty("boardRuleField")]
        public object boardRule { get; set; }

        [JsonProperty("alightRuleField")]
        public object alightRule { get; set; }

        [JsonProperty("rentedBikeField")]
        public bool rentedBike { get; set; }

        [JsonProperty("rentedBikeFieldSpecified")]
        public bool rentedBikeSpecified { get; set; }
    }
}

using System;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace TripPlanner {
    /// <summary>
    /// One leg of a trip as read from JSON; every property has a public setter and a private
    /// getter, so Json.NET can fill it but other code cannot read it back.
    /// </summary>
    public class Legs {
        /// <summary>
        /// JSON keys carry a "Field" suffix, so each JsonProperty name must keep that suffix or the
        /// value stays at its default.
        /// </summary>
        [JsonProperty("startTimeField")]
        public System.DateTime startTime { set; private get; }

        /// <summary>
        /// Each "Specified" flag tells whether its value type was present; without it a missing
        /// time is indistinguishable from DateTime.MinValue, and a missing number from zero.
        /// </summary>
        [JsonProperty("startTimeFieldSpecified")]
        public bool startTimeSpecified { set; private get; }

        [JsonProperty("endTimeField")]
        public System.DateTime endTime { set; private get; }

        /// <summary>
        /// Unlike its siblings this flag keeps "Field" in the property name; only the JsonProperty
        /// key decides the binding.
        /// </summary>
        [JsonProperty("endTimeFieldSpecified")]
        public bool endTimeFieldSpecified { set; private get; }

        [JsonProperty("distanceField")]
        public double distance { set; private get; }

        [JsonProperty("distanceFieldSpecified")]
        public bool distanceSpecified { set; private get; }

        [JsonProperty("fromField")]
        public From from { set; private get; }

        [JsonProperty("toField")]
        public To to { set; private get; }

        /// <summary>
        /// Typed as object, so each stop stays an untyped JSON token.
        /// </summary>
        [JsonProperty("intermediateStopsField")]
        public System.Collections.Generic.IList<object> intermediateStops { set; private get; }

        [JsonProperty("legGeometryField")]
        public LegGeometry legGeometry { set; private get; }

        [JsonProperty("stepsField")]
        public System.Collections.Generic.IList<Steps> steps { set; private get; }

        /// <summary>
        /// Declared as object, so whatever JSON shape arrives is kept without a typed schema.
        /// </summary>
        [JsonProperty("notesField")]
        public object notes { set; private get; }

        [JsonProperty("alertsField")]
        public object alerts { set; private get; }

        [JsonProperty("durationField")]
        public int duration { set; private get; }

        [JsonProperty("modeField")]
        public string mode { set; private get; }

        [JsonProperty("routeField")]
        public string route { set; private get; }

        [JsonProperty("agencyNameField")]
        public object agencyName { set; private get; }

        [JsonProperty("agencyUrlField")]
        public object agencyUrl { set; private get; }

        [JsonProperty("agencyTimeZoneOffsetField")]
        public int agencyTimeZoneOffset { set; private get; }

        [JsonProperty("routeColorField")]
        public object routeColor { set; private get; }

        [JsonProperty("routeTypeField")]
        public int routeType { set; private get; }

        [JsonProperty("routeTypeFieldSpecified")]
        public bool routeTypeSpecified { set; private get; }

        [JsonProperty("routeIdField")]
        public object routeId { set; private get; }

        [JsonProperty("routeTextColorField")]
        public object routeTextColor { set; private get; }

        /// <summary>
        /// Without the Specified flag, false here may mean either absent or really false.
        /// </summary>
        [JsonProperty("interlineWithPreviousLegField")]
        public bool interlineWithPreviousLeg { set; private get; }

        [JsonProperty("interlineWithPreviousLegFieldSpecified")]
        public bool interlineWithPreviousLegSpecified { set; private get; }

        [JsonProperty("tripShortNameField")]
        public object tripShortName { set; private get; }

        [JsonProperty("headsignField")]
        public string headsign { set; private get; }

        [JsonProperty("agencyIdField")]
        public string agencyId { set; private get; }

        [JsonProperty("tripIdField")]
        public object tripId { set; private get; }

        [JsonProperty("routeShortNameField")]
        public string routeShortName { set; private get; }

        [JsonProperty("routeLongNameField")]
        public object routeLongName { set; private get; }

        [JsonProperty("boardRuleField")]
        public object boardRule { set; private get; }

        [JsonProperty("alightRuleField")]
        public object alightRule { set; private get; }

        [JsonProperty("rentedBikeField")]
        public bool rentedBike { set; private get; }

        [JsonProperty("rentedBikeFieldSpecified")]
        public bool rentedBikeSpecified { set; private get; }
    }
}

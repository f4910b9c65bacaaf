/*
 * Json.NET data classes for a trip-planning API's responses, whose JSON keys all end in "Field",
 * with optional values paired with a "FieldSpecified" flag key. Each JsonProperty attribute maps
 * one such key onto a lowercase C# property, so renaming a property is safe but changing an
 * attribute string breaks the mapping. From and To describe the two ends of a trip part.
 * FareEntry, Value and Currency nest inside Fare, while LegGeometry and Steps carry the route
 * shape and turn-by-turn data. The classes hold no logic beyond FareEntry's computed type.
 */
using System;
using System.Net.Http;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TripPlanner
{
    /// <summary>
    /// A single string key and value pair, read from the keyField and valueField keys.
    /// </summary>
    public class RequestParameters
    {
        [JsonProperty("keyField")]
        public string key { get; set; }

        [JsonProperty("valueField")]
        public string value { get; set; }
    }

    public class From
    {
        [JsonProperty("nameField")]
        public string name { get; set; }

        /// <summary>
        /// Typed object, so Json.NET stores whatever token arrives here, such as a boxed primitive
        /// or a JObject, and null for JSON null; callers must check the runtime type.
        /// </summary>
        [JsonProperty("stopIdField")]
        public object stopId { get; set; }

        [JsonProperty("stopCodeField")]
        public object stopCode { get; set; }

        /// <summary>
        /// A missing lonField leaves lon at 0.0, a real coordinate, so lonSpecified is what tells
        /// the two apart; lat, arrival, departure and stopIndex pair with their flags the same way.
        /// </summary>
        [JsonProperty("lonField")]
        public double lon { get; set; }

        [JsonProperty("lonFieldSpecified")]
        public bool lonSpecified { get; set; }

        [JsonProperty("latField")]
        public double lat { get; set; }

        [JsonProperty("latFieldSpecified")]
        public bool latSpecified { get; set; }

        /// <summary>
        /// If arrivalField is absent this stays DateTime.MinValue.
        /// </summary>
        [JsonProperty("arrivalField")]
        public DateTime arrival { get; set; }

        [JsonProperty("arrivalFieldSpecified")]
        public bool arrivalSpecified { get; set; }

        [JsonProperty("departureField")]
        public DateTime departure { get; set; }

        [JsonProperty("departureFieldSpecified")]
        public bool departureSpecified { get; set; }

        [JsonProperty("origField")]
        public object orig { get; set; }

        [JsonProperty("zoneIdField")]
        public object zoneId { get; set; }

        [JsonProperty("stopIndexField")]
        public int stopIndex { get; set; }

        [JsonProperty("stopIndexFieldSpecified")]
        public bool stopIndexSpecified { get; set; }
    }

    /// <summary>
    /// Repeats every member and JSON key of From; the two are separate types, so a change to one
    /// must be copied to the other by hand.
    /// </summary>
    public class To
    {
        [JsonProperty("nameField")]
        public string name { get; set; }

        [JsonProperty("stopIdField")]
        public object stopId { get; set; }

        [JsonProperty("stopCodeField")]
        public object stopCode { get; set; }

        [JsonProperty("lonField")]
        public double lon { get; set; }

        [JsonProperty("lonFieldSpecified")]
        public bool lonSpecified { get; set; }

        [JsonProperty("latField")]
        public double lat { get; set; }

        [JsonProperty("latFieldSpecified")]
        public bool latSpecified { get; set; }

        [JsonProperty("arrivalField")]
        public DateTime arrival { get; set; }

        [JsonProperty("arrivalFieldSpecified")]
        public bool arrivalSpecified { get; set; }

        [JsonProperty("departureField")]
        public DateTime departure { get; set; }

        [JsonProperty("departureFieldSpecified")]
        public bool departureSpecified { get; set; }

        [JsonProperty("origField")]
        public object orig { get; set; }

        [JsonProperty("zoneIdField")]
        public object zoneId { get; set; }

        [JsonProperty("stopIndexField")]
        public int stopIndex { get; set; }

        [JsonProperty("stopIndexFieldSpecified")]
        public bool stopIndexSpecified { get; set; }
    }

    public class Currency
    {
        //Currency is an empty JSON object in the API. This is here just to make the response match the internal classes...
    }

    public class Value
    {

        /// <summary>
        /// Whole cents as an int, so a value of 250 means 2.50 in the fare's currency unit.
        /// </summary>
        [JsonProperty("centsField")]
        public int cents { get; set; }

        [JsonProperty("currencyField")]
        public Currency currency { get; set; }
    }

    public class FareEntry
    {

        [JsonProperty("keyField")]
        public int key { get; set; }

        /// <summary>
        /// Computed from key on every read and never stored; it has no setter, so Json.NET cannot
        /// fill it from JSON.
        /// </summary>
        public fareType type { get { return (fareType)key; } }

        [JsonProperty("valueField")]
        public Value value { get; set; }
    }

    /// <summary>
    /// Lists one FareEntry per fare type; null if the response omits fare1Field.
    /// </summary>
    public class Fare
    {
        /// <summary>
        /// Json.NET fills this interface with a List of FareEntry when the key is present.
        /// </summary>
        [JsonProperty("fare1Field")]
        public IList<FareEntry> fare1 { get; set; }
    }

    public class LegGeometry
    {

        /// <summary>
        /// Typed object, so its runtime type depends on the JSON token received.
        /// </summary>
        [JsonProperty("levelsField")]
        public object levels { get; set; }

        /// <summary>
        /// Kept as the raw string from pointsField; nothing here parses it.
        /// </summary>
        [JsonProperty("pointsField")]
        public string points { get; set; }

        [JsonProperty("lengthField")]
        public int length { get; set; }
    }

    public class Steps
    {

        [JsonProperty("distanceField")]
        public double distance { get; set; }

        /// <summary>
        /// Kept as a raw int, paired with relativeDirectionSpecified because 0 is also the default
        /// for a missing key.
        /// </summary>
        [JsonProperty("relativeDirectionField")]
        public int relativeDirection { get; set; }

        [JsonProperty("relativeDirectionFieldSpecified")]
        public bool relativeDirectionSpecified { get; set; }

        [JsonProperty("streetNameField")]
        public string streetName { get; set; }

        [JsonProperty("absoluteDirectionField")]
        public int absoluteDirection { get; set; }

        [JsonProperty("absoluteDirectionFieldSpecified")]
        public bool absoluteDirectionSpecified { get; set; }

        [JsonProperty("exitField")]
        public object exit { get; set; }

        [JsonProperty("stayOnField")]
        public bool stayOn { get; set; }

        [JsonProperty("stayOnFieldSpecified")]
        public bool stayOnSpecified { get; set; }

        [JsonProperty("areaField")]
        public bool area { get; set; }

        [JsonProperty("areaFieldSpecified")]
        public bool areaSpecified { get; set; }

        /// <summary>
        /// Its flag property keeps the "Field" in its C# name, bogusNameFieldSpecified, while every
        /// other flag here drops it.
        /// </summary>
        [JsonProperty("bogusNameField")]
        public bool bogusName { get; set; }

        [JsonProperty("bogusNameFieldSpecified")]
        public bool bogusNameFieldSpecified { get; set; }

        [JsonProperty("lonField")]
        public double lon { get; set; }

        [JsonProperty("latField")]
        public double lat { get; set; }

        [JsonProperty("alertsField")]
        public object alerts { get; set; }

        /// <summary>
        /// Held as a string, unlike lon and lat, so any numeric use needs parsing.
        /// </summary>
        [JsonProperty("elevationField")]
        public string elevation { get; set; }
    }
}

// Stand-in for the plain HTTP services the app calls besides GarlaTor: the trip planner (its
// reply in the JSON shape of 005 TripPlanner), the places service (Google-style
// replies, as 002 Common/Google reads them), the settings document and the timetable database
// download. All answered from data.json.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Renbevio.Common;
using Renbevio.Common.Utils;

namespace TransitServer
{
    public static class HttpEndpoints
    {
        /// <summary>
        /// The address of the database file; its version is at the same address with ".version".
        /// </summary>
        public const string DatabasePath = "/projet/MyRide/GTFS_TO_SQLITE.db";

        /// <summary>
        /// Walking speed of the planner, in metres a minute.
        /// </summary>
        const double WalkSpeed = 80;

        record Trip(LineData Line, PatternData Pattern, int Board, int Alight, double WalkIn, double WalkOut, DateTime Departure, DateTime Arrival);

        public static void Map(WebApplication app)
        {
            app.MapPost("/otp/routers/default/plan", (TripPlannerRequest request, TransitData data) => Results.Json(Plan(data, request)));
            app.MapGet("/settings", (HttpRequest request, TransitData data) => Results.Json(new
            {
                FeedBackUrl = request.Scheme + "://" + request.Host + data.Settings.FeedBackUrl,
                InfoUrl = request.Scheme + "://" + request.Host + data.Settings.InfoUrl
            }));
            // Google's autocomplete refuses a request without a valid key parameter and answers
            // REQUEST_DENIED, but this stub reads no key and answers every request.
            app.MapGet("/maps/api/place/autocomplete/json", (string input, string location, TransitData data) => Autocomplete(data, input, location));
            app.MapGet("/maps/api/place/details/json", (string placeid, TransitData data) =>
            {
                var place = data.Places.FirstOrDefault(p => p.Id == placeid);
                // An unknown placeid gives status ZERO_RESULTS here, while Google's Place Details
                // service reports a place_id it cannot find as NOT_FOUND.
                return Results.Json(new { result = place == null ? null : Address(place), status = place == null ? "ZERO_RESULTS" : "OK" });
            });
            app.MapGet(DatabasePath, (TransitData data) => Results.File(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new
            {
                data.Database, data.DatabaseVersion, data.Agencies, data.Stops, data.Lines
            })), "application/octet-stream"));
            app.MapGet(DatabasePath + ".version", (TransitData data) => Results.Text(data.DatabaseVersion));
            // Each agency's logo at the address its data gives: a one-pixel picture.
            app.MapGet("/logos/{id:int}.png", (int id, TransitData data) => data.Agencies.Any(a => a.Id == id)
                ? Results.File(Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg=="), "image/png")
                : Results.NotFound());
            app.MapGet("/games/", (TransitData data) => Results.Content(
                "<html><head><title>Renbevio game</title></head><body><h1>Find the line</h1><p>Which line stops at "
                + data.Stops[new Random().Next(data.Stops.Count)].Name + "?</p></body></html>", "text/html"));
        }

        #region Trip planner
        /// <summary>
        /// Trips that walk to a stop, ride one line and walk on, leaving at the time asked: for
        /// each line the one arriving first, the first three in all; an error with noPath when no
        /// ride saves walking within the walking limit.
        /// </summary>
        static object Plan(TransitData data, TripPlannerRequest request)
        {
            XYComponent from = request.From, to = request.To;
            var start = DateTime.ParseExact(request.Date + " " + request.Time, "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
            var direct = TransitData.Distance(from.Y, from.X, to.Y, to.X);
            var trips = new List<Trip>();
            foreach (var line in data.Lines)
            {
                foreach (var pattern in line.Patterns)
                {
                    for (int i = 0; i < pattern.Stops.Count; i++)
                    {
                        for (int j = i + 1; j < pattern.Stops.Count; j++)
                        {
                            StopData board = data.Stop(pattern.Stops[i]), alight = data.Stop(pattern.Stops[j]);
                            var walkIn = TransitData.Distance(from.Y, from.X, board.Lat, board.Lon);
                            var walkOut = TransitData.Distance(alight.Lat, alight.Lon, to.Y, to.X);
                            var departure = pattern.Next(i, start + Walk(walkIn), 1);
                            if (walkIn + walkOut > request.MaxWalk || walkIn + walkOut >= direct || departure.Count == 0)
                            {
                                continue;
                            }
                            trips.Add(new Trip(line, pattern, i, j, walkIn, walkOut, departure[0], departure[0].AddMinutes(pattern.Minutes[j] - pattern.Minutes[i])));
                        }
                    }
                }
            }
            var best = trips.GroupBy(t => t.Line.Id)
                .Select(g => g.OrderBy(t => t.Arrival + Walk(t.WalkOut)).ThenBy(t => t.WalkIn + t.WalkOut).First())
                .OrderBy(t => t.Arrival + Walk(t.WalkOut)).Take(3).ToList();
            if (best.Count == 0)
            {
                return new { planField = (object)null, errorField = new { idField = 404, missingField = new string[0], noPathField = true } };
            }
            return new
            {
                planField = new
                {
                    dateField = start, dateFieldSpecified = true,
                    fromField = Point("Origin", from.Y, from.X, null), toField = Point("Destination", to.Y, to.X, null),
                    itinerariesField = best.Select(t => Itinerary(data, from, to, t))
                },
                errorField = (object)null
            };
        }

        static object Itinerary(TransitData data, XYComponent from, XYComponent to, Trip t)
        {
            var stops = t.Pattern.Stops.Skip(t.Board).Take(t.Alight - t.Board + 1).Select(data.Stop).ToList();
            StopData board = stops.First(), alight = stops.Last();
            var leave = t.Departure - Walk(t.WalkIn);
            var end = t.Arrival + Walk(t.WalkOut);
            var ride = stops.Skip(1).Select((s, n) => TransitData.Distance(stops[n].Lat, stops[n].Lon, s.Lat, s.Lon)).Sum();
            var legs = new[]
            {
                Leg("WALK", null, null, Point("Origin", from.Y, from.X, null), Point(board.Name, board.Lat, board.Lon, board), leave, t.Departure, t.WalkIn,
                    new[] { (from.Y, from.X), (board.Lat, board.Lon) }),
                Leg(Mode(t.Line.Type), t.Line, t.Pattern, Point(board.Name, board.Lat, board.Lon, board), Point(alight.Name, alight.Lat, alight.Lon, alight), t.Departure, t.Arrival, ride,
                    stops.Select(s => (s.Lat, s.Lon))),
                Leg("WALK", null, null, Point(alight.Name, alight.Lat, alight.Lon, alight), Point("Destination", to.Y, to.X, null), t.Arrival, end, t.WalkOut,
                    new[] { (alight.Lat, alight.Lon), (to.Y, to.X) })
            };
            return new
            {
                durationField = (int)(end - leave).TotalSeconds,
                startTimeField = leave, startTimeFieldSpecified = true,
                endTimeField = end, endTimeFieldSpecified = true,
                walkTimeField = (int)(Walk(t.WalkIn) + Walk(t.WalkOut)).TotalSeconds,
                transitTimeField = (int)(t.Arrival - t.Departure).TotalSeconds,
                waitingTimeField = 0,
                walkDistanceField = Math.Round(t.WalkIn + t.WalkOut), walkDistanceFieldSpecified = true,
                transfersField = 0, transfersFieldSpecified = true,
                legsField = legs
            };
        }

        static object Leg(string mode, LineData line, PatternData pattern, object from, object to, DateTime begin, DateTime end, double distance, IEnumerable<(double Lat, double Lon)> points)
        {
            var path = points.ToList();
            return new
            {
                startTimeField = begin, startTimeFieldSpecified = true,
                endTimeField = end, endTimeFieldSpecified = true,
                distanceField = Math.Round(distance), distanceFieldSpecified = true,
                fromField = from, toField = to,
                legGeometryField = new { pointsField = Encode(path), lengthField = path.Count },
                durationField = (int)(end - begin).TotalSeconds,
                modeField = mode,
                routeField = line?.Line ?? "",
                routeShortNameField = line?.Line,
                routeLongNameField = line?.Name,
                routeIdField = line?.Id.ToString(),
                routeColorField = line?.Color,
                routeTextColorField = line?.TextColor,
                routeTypeField = line?.Type ?? 0, routeTypeFieldSpecified = line != null,
                agencyIdField = line?.AgencyId.ToString(),
                headsignField = pattern?.Sign
            };
        }

        /// <summary>
        /// The time a walk takes, in whole minutes.
        /// </summary>
        static TimeSpan Walk(double metres)
        {
            return TimeSpan.FromMinutes(Math.Ceiling(metres / WalkSpeed));
        }

        static object Point(string name, double lat, double lon, StopData stop)
        {
            return new { nameField = name, stopIdField = stop?.Id, stopCodeField = stop?.Code, latField = lat, latFieldSpecified = true, lonField = lon, lonFieldSpecified = true };
        }

        /// <summary>
        /// The TraverseMode of a GTFS route type.
        /// </summary>
        static string Mode(int routeType)
        {
            return routeType switch { 0 => "TRAM", 1 => "SUBWAY", 2 => "RAIL", 4 => "FERRY", _ => "BUS" };
        }

        /// <summary>
        /// The encoded polyline of the points: latitude and longitude deltas in 1e-5 degrees,
        /// zig-zag signed, in 5-bit chunks offset by 63.
        /// </summary>
        public static string Encode(IEnumerable<(double Lat, double Lon)> points)
        {
            var text = new StringBuilder();
            long lastLat = 0, lastLon = 0;
            foreach (var point in points)
            {
                long lat = (long)Math.Round(point.Lat * 1e5), lon = (long)Math.Round(point.Lon * 1e5);
                foreach (var delta in new[] { lat - lastLat, lon - lastLon })
                {
                    var value = delta < 0 ? ~(delta << 1) : delta << 1;
                    for (; value >= 0x20; value >>= 5)
                    {
                        text.Append((char)((0x20 | (value & 0x1f)) + 63));
                    }
                    text.Append((char)(value + 63));
                }
                lastLat = lat;
                lastLon = lon;
            }
            return text.ToString();
        }
        #endregion

        #region Places
        /// <summary>
        /// Places with a word of their name starting with the input, nearest to the location
        /// ("lat,lng") first when one is given, otherwise by name.
        /// </summary>
        static IResult Autocomplete(TransitData data, string input, string location)
        {
            var near = LatLng(location);
            var found = data.Places.Where(p => !string.IsNullOrWhiteSpace(input) && (" " + p.Name).IndexOf(" " + input.Trim(), StringComparison.OrdinalIgnoreCase) >= 0)
                .OrderBy(p => near == null ? 0 : TransitData.Distance(near.Value.Lat, near.Value.Lon, p.Lat, p.Lon)).ThenBy(p => p.Name)
                .Select(p => new { description = p.Name + ", " + p.Address + ", " + p.City, place_id = p.Id, types = p.Types }).ToList();
            return Results.Json(new { predictions = found, status = found.Count > 0 ? "OK" : "ZERO_RESULTS" });
        }

        static object Address(PlaceData p)
        {
            return new
            {
                place_id = p.Id,
                name = p.Name,
                formatted_address = p.Address + ", " + p.City,
                address_components = new[]
                {
                    new { long_name = p.Address, short_name = p.Address, types = new[] { "route" } },
                    new { long_name = p.City, short_name = p.City, types = new[] { "locality", "political" } }
                },
                geometry = new { location = new { lat = p.Lat, lng = p.Lon } },
                types = p.Types
            };
        }

        static (double Lat, double Lon)? LatLng(string text)
        {
            var parts = (text ?? "").Split(',');
            return parts.Length == 2 ? (double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture)) : null;
        }
        #endregion
    }
}

/*
 * Plans transit trips through a remote trip planner and keeps the user's saved trips in a local
 * SQLite file. Itinerary requests go through the injected REST service to the URL that the
 * settings service supplies. Polyline decoding runs locally and returns a task that is already
 * complete. The saved-trip calls share one async connection to Renbevio.db3 in the personal
 * folder, and CheckTable must create the SavedTrip table before any of them runs.
 */
using Renbevio.Business.Services.LocationService;
using Renbevio.Common;
using Renbevio.Common.Google;
using Renbevio.Common.Infrastructure;
using Renbevio.Common.Utils;
using Renbevio.Sqlite;
using SQLite;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Http;
using System.Reactive.Linq;
using System.Threading.Tasks;
using TripPlanner;

namespace Renbevio.Business.Services
{
    public class PlannerService : IPlannerService
    {
        private ISQLiteAsyncConnection _cnx;
        private StreamReader _content;
        private readonly ISettingsService _settingsService;
        private readonly IRestService _restService;

        public PlannerService(IFileManager fileManager, ISettingsService settingsService, IRestService restService)
        {
            _cnx = new SQLiteAsyncConnection(fileManager.Combine(fileManager.PersonalFolder, "Renbevio.db3"));
            _settingsService = settingsService;
            _restService = restService;
        }

        /// <summary>
        /// Asks the trip planner for trips leaving at date; a reply without a path carries its
        /// error instead of a plan.
        /// </summary>
        public async Task<TripPlannerResponse> GetItinerary(Position start, Position end, DateTime date, int maxWalk = 9000)
        {
            // X carries longitude and Y latitude. Date and time are sent as two invariant-culture
            // strings, so the device locale can't change the digits or the 24-hour clock; for
            // example, 9:05 PM is sent as "21:05".
            var request = new TripPlannerRequest
            {
                From = new XYComponent { X = start.Longitude, Y = start.Latitude },
                To = new XYComponent { X = end.Longitude, Y = end.Latitude },
                MaxWalk = maxWalk,
                Date = date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
                Time = date.ToString("HH:mm", CultureInfo.InvariantCulture),
                Mode = new[] { "TRANSIT", "WALK" }
            };
            return await _restService.MakeApiCall<TripPlannerResponse>(_settingsService.GetTripPlanUrl(), HttpMethod.Post, request);
        }

        /// <summary>
        /// Decodes an encoded polyline (pairs of zig-zag, 5-bit chunked latitude and longitude
        /// deltas in 1e-5 degrees) into its positions.
        /// </summary>
        public Task<List<Position>> DecodePolylinePoints(string encodedPoints)
        {
            var points = new List<Position>();
            // Each encoded value is a delta from the previous point, so lat and lng add up across
            // pairs. An empty string yields an empty list.
            int index = 0, lat = 0, lng = 0;
            while (index < encodedPoints.Length)
            {
                lat += NextPolylineValue(encodedPoints, ref index);
                lng += NextPolylineValue(encodedPoints, ref index);
                points.Add(new Position { Latitude = lat / 1e5, Longitude = lng / 1e5 });
            }
            return Task.FromResult(points);
        }

        private static int NextPolylineValue(string encodedPoints, ref int index)
        {
            int result = 0, shift = 0, chunk;
            do
            {
                // A character minus 63 gives a chunk. Its low five bits are placed at shifts of 0,
                // 5, 10 and so on, and bit 0x20 means another chunk follows. A string that ends
                // inside a value makes the indexer throw.
                chunk = encodedPoints[index++] - 63;
                result |= (chunk & 0x1f) << shift;
                shift += 5;
            } while (chunk >= 0x20);
            // The low bit marks a negative value. A result of 4 gives 2, and a result of 1 gives
            // ~0, which is -1.
            return (result & 1) != 0 ? ~(result >> 1) : result >> 1;
        }

        public async Task CheckTable()
        {
            await _cnx.CreateTableAsync<SavedTrip>();
        }

        public async Task<List<SavedTrip>> GetSavedTrips()
        {
            return await _cnx.Table<SavedTrip>().ToListAsync();
        }

        public async Task SaveTrip(SavedTrip st)
        {
            await _cnx.InsertAsync(st);
        }

        public async Task DeleteTrip(SavedTrip st)
        {
            await _cnx.DeleteAsync(st);
        }
    }
}

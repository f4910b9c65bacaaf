/*
 * Declares trip planning and saved-trip storage. GetItinerary asks for a TripPlannerResponse
 * between two Position values at a given DateTime, and DecodePolylinePoints turns an encoded
 * string into a list of Position. CheckTable, GetSavedTrips, SaveTrip and DeleteTrip deal with
 * SavedTrip records from Renbevio.Sqlite.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TripPlanner;
using Renbevio.Business.Services.LocationService;
using Renbevio.Common;
using Renbevio.Sqlite;

namespace Renbevio.Business.Services
{
    public interface IPlannerService
        {
        /// <summary>
        /// maxWalk is 9000 when the caller omits it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<TripPlannerResponse> GetItinerary(Position start, Position end, DateTime date, int maxWalk = 9000);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<List<Position>> DecodePolylinePoints(string encodedPoints);

        /// <summary>
        /// It takes no arguments and returns a bare Task, so callers can await it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task CheckTable();

        //save trip
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<List<SavedTrip>> GetSavedTrips();

        /// <summary>
        /// SaveTrip and DeleteTrip both take a whole SavedTrip object rather than an id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task SaveTrip(SavedTrip st);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task DeleteTrip(SavedTrip st);
    }
}

/*
 * Declares the device-location contract. Start and Stop switch tracking, and IsStarted reports the
 * state. Positions gives a stream of Position values, while LastKnownPosition and BestPosition are
 * read-only snapshots. GetNextBest and GetUserPosition return single readings, and the contract
 * also covers authorization requests and reverse geocoding.
 */
using System;
using System.Threading.Tasks;
using Renbevio.Common;
using Renbevio.Common.Google;


namespace Renbevio.Business.Services.LocationService
{
    public interface ILocationService
        {
        bool IsStarted { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get; }

        /// <summary>
        /// This is an IObservable, so callers receive positions by subscribing rather than by
        /// awaiting.
        /// </summary>
        IObservable<Position> Positions { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get; }
        Position LastKnownPosition { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get; }
        Position BestPosition { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get; }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Start();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void Stop();

        /// <summary>
        /// The TimeSpan sets how long to wait. The result is an observable rather than a Task, so
        /// callers subscribe to it like Positions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        IObservable<Position> GetNextBest(TimeSpan timeout);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<Position> GetUserPosition();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void RequestLocationAuthorization();

        /// <summary>
        /// Takes latitude first and longitude second, as separate doubles rather than a Position,
        /// and returns a LocationItem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<LocationItem> GeocodeAddress(double lat, double lon);
    }

}

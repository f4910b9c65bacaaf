/*
 * Abstract base for location services. Derived classes supply starting and stopping, the last
 * known and best positions, geocoding from coordinates and the authorization request. The two
 * position streams are held here and can be assigned only by derived classes, through the
 * protected setters.
 */
using System;
using System.Threading.Tasks;
using Renbevio.Common.Google;

namespace Renbevio.Business.Services.LocationService
{
	public abstract class BaseLocationService : ILocationService
	{
        private IObservable<Position> _positions;
        private IObservable<Position> _bestPositions;
        public IObservable<Position> Positions
        {
            get
            {
                return _positions;
            }
            // Until a derived class assigns a stream, this property returns null, so a subscriber
            // has to wait until it has been set.
            protected set
            {
                _positions = value;
            }
        }
        public IObservable<Position> BestPositions
        {
            get
            {
                return _bestPositions;
            }
            protected set
            {
                _bestPositions = value;
            }
        }
        public abstract bool IsStarted { get; }
        public abstract Position LastKnownPosition { get; }
        public abstract Position BestPosition { get; }
        protected BaseLocationService()
		{
		}
        public abstract void Start();
        public abstract void Stop();
        public abstract Task<LocationItem> GeocodeAddress(double lat, double lon);
        public abstract void RequestLocationAuthorization();

        public IObservable<Position> GetNextBest(TimeSpan timeout)
        {
            throw new NotImplementedException();
        }

        public Task<Position> GetUserPosition()
        {
            throw new NotImplementedException();
        }
    }
}

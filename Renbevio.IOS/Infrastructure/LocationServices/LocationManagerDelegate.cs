using System;
using System.Collections.Generic;
using System.Reactive.Subjects;
using Renbevio.Business.Helper;
using Renbevio.Business.Services.LocationService;
using Renbevio.Client;
using CoreGraphics;
using CoreLocation;
using UIKit;

namespace Renbevio.IOS.Infrastructure.LocationServices
{
	/// <summary>
	/// Pushes positions to subscribers through _bestPositions.
	/// </summary>
	public class LocationManagerDelegate : CLLocationManagerDelegate, IObservable<Position>
	{
		public LocationManagerDelegate()
		{
			_bestPositions = new Subject<Position>();
		}

		public IDisposable Subscribe(IObserver<Position> observer)
		{
			return _bestPositions.Subscribe(observer);
		}

		ISubject<Position> _bestPositions;

		List<IObserver<Position>> _observers;

		List<IObserver<Position>> Observers
		{
			set
			{
				_observers = value;

				// Subscribes each observer to _bestPositions. Errors and completion are dropped.
				for (int i = 0; i < value.Count; i++)
				{
					var obs = value[i];

					_bestPositions.Subscribe(
						onNext: (position) => obs.OnNext(position),
						onError: (exc) => { },
						onCompleted: () => { });
				}
			}
		}

		Position _lastKnownPosition;

		public Position LastKnownPosition
		{
			get { return _lastKnownPosition; }
			set
			{
				_lastKnownPosition = value;
				// A last-known position and a best position go out on the same stream, and
				// observers cannot tell which one they received.
				if (_bestPositions != null)
				{
					_bestPositions.OnNext(value);
				}
			}
		}

		Position _bestPosition;

		public Position BestPosition
		{
			get { return _bestPosition; }
			set
			{
				_bestPosition = value;
				if (_bestPositions != null)
				{
					_bestPositions.OnNext(value);
				}
			}
		}

		public IObservable<Position> BestPositions
		{
			get
			{
				return _bestPositions;
			}
		}

		[Obsolete("Deprecated in iOS 6.0")]
		public override void UpdatedLocation(CLLocationManager manager, CLLocation newLocation, CLLocation oldLocation)
		{
		}

		/// <summary>
		/// The newest location becomes the last known one, and the best one when it is at least as
		/// accurate as the best so far or that one is older than ValidCoordinateTime.
		/// </summary>
		public override void LocationsUpdated(CLLocationManager manager, CLLocation[] locations)
		{
			THLogger.LogActivity();
			if (locations == null || locations.Length == 0)
			{
				return;
			}
			var newest = locations[locations.Length - 1];
			var position = new Position
			{
				Latitude = newest.Coordinate.Latitude,
				Longitude = newest.Coordinate.Longitude,
				Error = (float)newest.HorizontalAccuracy,
				Time = DateTime.Now
			};
			LastKnownPosition = position;
			if (_bestPosition == null || position.Error <= _bestPosition.Error
				|| DateTime.Now - _bestPosition.Time > PositionExtensions.ValidCoordinateTime)
			{
				BestPosition = position;
			}
		}
	}
}

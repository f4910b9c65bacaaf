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
	/// Pushes positions to subscribers through _bestPositions. That subject is never created here,
	/// so nothing is published while it is null.
	/// </summary>
	public class LocationManagerDelegate : CLLocationManagerDelegate, IObservable<Position>
	{
		public LocationManagerDelegate()
		{
		}

		ISubject<Position> _bestPositions;

		List<IObserver<Position>> _observers;

		List<IObserver<Position>> Observers
		{
			set
			{
				_observers = value;

				// Subscribes each observer to _bestPositions, which throws while that subject is
				// null. Errors and completion are dropped.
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
		/// The received locations are only logged and are not forwarded to either position setter.
		/// </summary>
		public override void LocationsUpdated(CLLocationManager manager, CLLocation[] locations)
		{
			THLogger.LogActivity();
		}
	}
}

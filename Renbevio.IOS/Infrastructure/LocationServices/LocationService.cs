/*
 * Drives iOS location updates through a CLLocationManager whose delegate turns each fix into a
 * Position and publishes it. The constructor wires up the delegate and exposes it as both position
 * streams. It also copies the tuning values from LocationServiceSettings onto the manager, so
 * changing the settings afterwards has no effect on them. Authorization is requested separately.
 * Start then chooses between continuous updates, significant-change monitoring and a single
 * request, according to the same settings. GeocodeAddress turns a coordinate into a place name
 * through a CLGeocoder that is created on first use.
 */
using System;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Renbevio.Business.Services.LocationService;
using Renbevio.Client;
using CoreLocation;
using UIKit;
using Renbevio.Common.Google;

namespace Renbevio.IOS.Infrastructure.LocationServices
{
	public class LocationService : BaseLocationService
	{
		readonly CLLocationManager _locationManager;
		readonly LocationManagerDelegate _locationDelegate;
		readonly LocationServiceSettings _locationServiceSettings;
		CLGeocoder _geocoder;

		public LocationService(LocationServiceSettings locationServiceSettings)
		{
			_locationManager = new CLLocationManager();
			_locationDelegate = new LocationManagerDelegate();
			_locationServiceSettings = locationServiceSettings;

			_locationManager.Delegate = _locationDelegate;
			// Positions and BestPositions both lead to the delegate's single subject. That subject
			// is pushed every last-known and every best position, so subscribers to either stream
			// see both.
			Positions = _locationDelegate;
			BestPositions = _locationDelegate.BestPositions;
			_locationManager.PausesLocationUpdatesAutomatically = _locationServiceSettings.PausesLocationUpdatesAutomatically;
			_locationManager.ActivityType = _locationServiceSettings.ActivityType;
			_locationManager.DesiredAccuracy = _locationServiceSettings.DesiredAccuracy;
			_locationManager.DistanceFilter = _locationServiceSettings.DistanceFilter;
		}

		public override bool IsStarted { get { return _isStarted; } }

		bool _isStarted;

		public override void RequestLocationAuthorization()
		{
			// Asks only while neither always nor when-in-use access is granted. Always wins when
			// both flags are set, and with neither flag nothing is asked.
			if (IsAuthorized == false)
			{
				if (_locationServiceSettings.RequestAlwaysAuthorization)
				{
					_locationManager.RequestAlwaysAuthorization();
				}
				else if (_locationServiceSettings.RequestWhenInUseAuthorization)
				{
					_locationManager.RequestWhenInUseAuthorization();
				}
			}
		}

		bool IsAuthorized
		{
			get
			{
				return CLLocationManager.Status == CLAuthorizationStatus.AuthorizedAlways ||
					   CLLocationManager.Status == CLAuthorizationStatus.AuthorizedWhenInUse;
			}
		}

		public override void Start()
		{
			_isStarted = true;
			if (!CLLocationManager.LocationServicesEnabled)
			{
			}
			else
			{
				if (_locationServiceSettings.MonitorSignificantLocationChanges)
				{
					_locationManager.StartMonitoringSignificantLocationChanges();
				}

				if (_locationServiceSettings.MonitorLocationChanges)
				{
					_locationManager.StartUpdatingLocation();
				}
				else
				{
					// With continuous updates off, one fix is requested. Significant-change
					// monitoring can run alongside either choice.
					_locationManager.RequestLocation();
				}
			}
		}

		public override void Stop()
		{
			_isStarted = false;
			// Both kinds of updates are stopped, whichever ones Start began.
			_locationManager.StopUpdatingLocation();
			_locationManager.StopMonitoringSignificantLocationChanges();
		}

		/// <summary>
		/// The delegate's newest position.
		/// </summary>
		public override Position LastKnownPosition { get { return _locationDelegate.LastKnownPosition; } }

		public override Position BestPosition { get { return _locationDelegate.BestPosition; } }

		public override async Task<LocationItem> GeocodeAddress(double lat, double lon)
		{
			if (this._geocoder == null)
			{
				this._geocoder = new CLGeocoder();
			}

			//Do Reverse Geocoding
			CLPlacemark[] placemarks = await this._geocoder.ReverseGeocodeLocationAsync(new CLLocation(lat, lon));

			//Use the placemarks...
			LocationItem humanAddress = null;

			if (placemarks != null && placemarks.Length > 0)
			{
				var pl = placemarks[0];

				// Only the first placemark is used, with X holding longitude and Y latitude. The
				// result stays null when no placemark comes back.
				humanAddress = new LocationItem
				{
					XY = new Renbevio.Common.XYComponent { X = pl.Location.Coordinate.Longitude, Y = pl.Location.Coordinate.Latitude },
					LocationName = pl.Name,
					Country = pl.Country,
				};
			}

			return humanAddress;

		}
    }
}

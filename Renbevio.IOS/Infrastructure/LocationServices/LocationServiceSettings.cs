/*
 * Holds the options LocationService reads. Four are copied onto the CLLocationManager in its
 * constructor, two choose which authorization to request, and two choose how Start gathers
 * updates. Every value starts at its type's default, so the flags stay false until set.
 */
using CoreLocation;

namespace Renbevio.IOS.Infrastructure.LocationServices
{
	public class LocationServiceSettings
	{
		public LocationServiceSettings()
		{
		}

		bool _pausesLocationUpdatesAutomatically;
        public bool PausesLocationUpdatesAutomatically
        {
            get { return _pausesLocationUpdatesAutomatically; }
            set { _pausesLocationUpdatesAutomatically = value; }
        }

		CLActivityType _clActivityType;
        public CLActivityType ActivityType
        {
            get { return _clActivityType; }
            set { _clActivityType = value; }
        }

		double _desiredAccuracy;
        public double DesiredAccuracy
        {
            get { return _desiredAccuracy; }
            set { _desiredAccuracy = value; }
        }

        double _distanceFilter;
        public double DistanceFilter
        {
            get { return _distanceFilter; }
            set { _distanceFilter = value; }
        }

		bool _requestAlwaysAuthorization;

        /// <summary>
        /// When true, this takes precedence over RequestWhenInUseAuthorization. When both are
        /// false, no authorization is requested.
        /// </summary>
        public bool RequestAlwaysAuthorization
        {
            get { return _requestAlwaysAuthorization; }
            set { _requestAlwaysAuthorization = value; }
        }

		bool _requestWhenInUseAuthorization;

        public bool RequestWhenInUseAuthorization
        {
            get { return _requestWhenInUseAuthorization; }
            set { _requestWhenInUseAuthorization = value; }
        }
     
        bool _monitorSignificantLocationChanges;

        /// <summary>
        /// Independent of MonitorLocationChanges, so both kinds of updates can be on at once.
        /// </summary>
        public bool MonitorSignificantLocationChanges
        {
            get { return _monitorSignificantLocationChanges; }
            set { _monitorSignificantLocationChanges = value; }
        }

        bool _monitorLocationChanges;

        /// <summary>
        /// When false, Start asks for a single location instead of continuous updates.
        /// </summary>
        public bool MonitorLocationChanges
        {
            get { return _monitorLocationChanges; }
            set { _monitorLocationChanges = value; }
        }

	}

}

// Stand-in for Xamarin.iOS CoreLocation: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Foundation;
using MapKit;
using UIKit;

namespace CoreLocation
{
    public struct CLLocationCoordinate2D : IEquatable<CLLocationCoordinate2D>
    {
        public double Latitude;
        public double Longitude;

        public CLLocationCoordinate2D(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public bool Equals(CLLocationCoordinate2D other) => Latitude == other.Latitude && Longitude == other.Longitude;

        public override bool Equals(object obj) => obj is CLLocationCoordinate2D other && Equals(other);

        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);

        public override string ToString() => $"({Latitude}, {Longitude})";
    }

    /// <summary>
    /// A position with its accuracy.
    /// </summary>
    public class CLLocation : NSObject
    {
        /// <summary>
        /// Mean earth radius in metres, for great-circle distances.
        /// </summary>
        private const double EarthRadius = 6371008.8;
        public const double AccuracyBest = -1;

        public CLLocation(double latitude, double longitude)
        {
            Coordinate = new CLLocationCoordinate2D(latitude, longitude);
            HorizontalAccuracy = 5;
        }

        public CLLocationCoordinate2D Coordinate { get; }

        public double HorizontalAccuracy { get; }

        /// <summary>
        /// Great-circle distance in metres (haversine on the mean earth radius).
        /// </summary>
        public double DistanceFrom(CLLocation location)
        {
            var lat1 = Coordinate.Latitude * Math.PI / 180;
            var lat2 = location.Coordinate.Latitude * Math.PI / 180;
            var dLat = lat2 - lat1;
            var dLon = (location.Coordinate.Longitude - Coordinate.Longitude) * Math.PI / 180;
            var a = (Math.Sin(dLat / 2) * Math.Sin(dLat / 2)) + (Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2));
            return 2 * EarthRadius * Math.Asin(Math.Min(1, Math.Sqrt(a)));
        }

        public override string ToString() => $"<{Coordinate.Latitude:+0.000000;-0.000000},{Coordinate.Longitude:+0.000000;-0.000000}> +/- {HorizontalAccuracy}m";
    }

    public enum CLAuthorizationStatus
    {
        NotDetermined = 0,
        Denied = 2,
        AuthorizedAlways,
        AuthorizedWhenInUse,
    }

    public enum CLActivityType : long
    {
        Other = 1,
    }

    public class CLLocationsUpdatedEventArgs : EventArgs
    {
    }

    public class CLLocationManagerDelegate : NSObject
    {
        public CLLocationManagerDelegate()
        {
        }

        public CLLocationManagerDelegate(IntPtr handle)
            : base(handle)
        {
        }

        public virtual void LocationsUpdated(CLLocationManager manager, CLLocation[] locations)
        {
        }

        [Obsolete("Deprecated in iOS 6.0")]
        public virtual void UpdatedLocation(CLLocationManager manager, CLLocation newLocation, CLLocation oldLocation)
        {
        }
    }

    /// <summary>
    /// Location updates from the simulated device. The host sets the device's position with
    /// SetDeviceLocation; every manager that is updating (or waiting for a one-time
    /// RequestLocation) then reports it on the main loop, through its delegate. Authorization
    /// starts NotDetermined; a request is granted unless the host set UserGrantsAuthorization to
    /// false. Updates need location services enabled and the app authorized.
    /// </summary>
    public class CLLocationManager : NSObject
    {
        private static readonly object Gate = new object();
        private static readonly List<CLLocationManager> Active = new List<CLLocationManager>();
        private static CLLocation deviceLocation;
        private static CLAuthorizationStatus status = CLAuthorizationStatus.NotDetermined;
        private static bool servicesEnabled = true;

        private bool updating;
        private bool monitoringSignificant;
        private bool oneShot;
        private CLLocation lastDelivered;

        public CLLocationManager()
        {
        }

        /// <summary>
        /// For a host: whether the user grants an authorization request (default true).
        /// </summary>
        public static bool UserGrantsAuthorization { get; set; } = true;

        public static CLAuthorizationStatus Status
        {
            get
            {
                lock (Gate)
                {
                    return status;
                }
            }
        }

        public static bool LocationServicesEnabled
        {
            get
            {
                lock (Gate)
                {
                    return servicesEnabled;
                }
            }

            // In CoreLocation this property is read-only and reflects the device setting, but here
            // a host can set it, and turning services on at once delivers the position to every
            // active manager.
            set
            {
                lock (Gate)
                {
                    servicesEnabled = value;
                }

                if (value)
                {
                    DeliverToAll(true);
                }
            }
        }

        public static void SetDeviceLocation(double latitude, double longitude)
        {
            SetDeviceLocation(new CLLocation(latitude, longitude));
        }

        /// <summary>
        /// For a host: the device is now at <paramref name="location"/>. Updating managers and maps
        /// showing the user's location are told, on the main loop.
        /// </summary>
        public static void SetDeviceLocation(CLLocation location)
        {
            lock (Gate)
            {
                deviceLocation = location;
            }

            DeliverToAll(false);
        }

        /// <summary>
        /// The device position when services are on and the app is authorized, else null.
        /// </summary>
        internal static CLLocation AuthorizedDeviceLocation
        {
            get
            {
                lock (Gate)
                {
                    return servicesEnabled && IsAuthorized(status) ? deviceLocation : null;
                }
            }
        }

        private static bool IsAuthorized(CLAuthorizationStatus value)
        {
            return value == CLAuthorizationStatus.AuthorizedAlways || value == CLAuthorizationStatus.AuthorizedWhenInUse;
        }

        private static void SetStatus(CLAuthorizationStatus newStatus)
        {
            lock (Gate)
            {
                if (status == newStatus)
                {
                    return;
                }

                status = newStatus;
            }

            DeliverToAll(true);
        }

        private static void DeliverToAll(bool force)
        {
            var location = AuthorizedDeviceLocation;
            if (location == null)
            {
                return;
            }

            CLLocationManager[] managers;
            lock (Gate)
            {
                managers = Active.ToArray();
            }

            foreach (var manager in managers)
            {
                manager.Deliver(location, force);
            }

            MKMapView.DeviceLocationChanged(location);
        }

        public CLLocationManagerDelegate Delegate { get; set; }

        public double DesiredAccuracy { get; set; } = CLLocation.AccuracyBest;

        public double DistanceFilter { get; set; } = -1;

        public CLActivityType ActivityType { get; set; } = CLActivityType.Other;

        public bool PausesLocationUpdatesAutomatically { get; set; } = true;

        /// <summary>
        /// The device's latest position, when services are on and the app is authorized.
        /// </summary>
        public CLLocation Location => AuthorizedDeviceLocation;

        public void RequestWhenInUseAuthorization()
        {
            // iOS shows the user a prompt and reports the answer later through the delegate's
            // authorization callback, but here the answer is decided at once from
            // UserGrantsAuthorization, with no prompt and no delegate call.
            if (Status == CLAuthorizationStatus.NotDetermined)
            {
                SetStatus(UserGrantsAuthorization ? CLAuthorizationStatus.AuthorizedWhenInUse : CLAuthorizationStatus.Denied);
            }
        }

        public void RequestAlwaysAuthorization()
        {
            var current = Status;
            if (current == CLAuthorizationStatus.NotDetermined || current == CLAuthorizationStatus.AuthorizedWhenInUse)
            {
                SetStatus(UserGrantsAuthorization ? CLAuthorizationStatus.AuthorizedAlways : current == CLAuthorizationStatus.NotDetermined ? CLAuthorizationStatus.Denied : current);
            }
        }

        public void StartUpdatingLocation()
        {
            updating = true;
            Activate();
        }

        public void StopUpdatingLocation()
        {
            updating = false;
            DeactivateIfIdle();
        }

        public void StartMonitoringSignificantLocationChanges()
        {
            monitoringSignificant = true;
            Activate();
        }

        public void StopMonitoringSignificantLocationChanges()
        {
            monitoringSignificant = false;
            DeactivateIfIdle();
        }

        /// <summary>
        /// Reports the position once, now if it is known, else when it becomes known.
        /// </summary>
        public void RequestLocation()
        {
            // On iOS, when no position can be found the delegate is told of a failure, but here
            // the request never fails: with no authorized position it stays pending until
            // SetDeviceLocation or a granted authorization supplies one.
            oneShot = true;
            Activate();
        }

        private void Activate()
        {
            lock (Gate)
            {
                if (!Active.Contains(this))
                {
                    Active.Add(this);
                }
            }

            var location = AuthorizedDeviceLocation;
            if (location != null)
            {
                Deliver(location, true);
            }
        }

        private void DeactivateIfIdle()
        {
            lock (Gate)
            {
                if (!updating && !monitoringSignificant && !oneShot)
                {
                    Active.Remove(this);
                }
            }
        }

        private void Deliver(CLLocation location, bool force)
        {
            CLLocation previous;
            lock (Gate)
            {
                if (!updating && !monitoringSignificant && !oneShot)
                {
                    return;
                }

                previous = lastDelivered;
                if (!force && !oneShot && previous != null)
                {
                    var moved = location.DistanceFrom(previous);
                    if (DistanceFilter > 0 && moved < DistanceFilter)
                    {
                        return;
                    }

                    if (!updating && monitoringSignificant && moved < 500)
                    {
                        return;
                    }
                }

                lastDelivered = location;
                oneShot = false;
            }

            DeactivateIfIdle();
            MainLoop.Post(() => RaiseLocationsUpdated(location, previous));
        }

#pragma warning disable CS0618 // UpdatedLocation is the deprecated callback, still called for delegates that only have it
        private void RaiseLocationsUpdated(CLLocation location, CLLocation previous)
        {
            var target = Delegate;
            if (target == null)
            {
                return;
            }

            if (!Overrides(target, nameof(CLLocationManagerDelegate.LocationsUpdated)) && Overrides(target, nameof(CLLocationManagerDelegate.UpdatedLocation)))
            {
                target.UpdatedLocation(this, location, previous);
            }
            else
            {
                target.LocationsUpdated(this, new[] { location });
            }
        }
#pragma warning restore CS0618

        private static bool Overrides(CLLocationManagerDelegate target, string method)
        {
            var declared = target.GetType().GetMethods().Where(m => m.Name == method).Select(m => m.GetBaseDefinition().DeclaringType == typeof(CLLocationManagerDelegate) ? m.DeclaringType : null);
            return declared.Any(t => t != null && t != typeof(CLLocationManagerDelegate));
        }
    }

    public class CLPlacemark : NSObject
    {
        public CLLocation Location { get; set; }

        public string Name { get; set; }

        public string Country { get; set; }
    }

    /// <summary>
    /// Geocoding needs Apple's servers, which are not here: every lookup finds no placemark.
    /// </summary>
    public class CLGeocoder : NSObject
    {
        public Task<CLPlacemark[]> ReverseGeocodeLocationAsync(CLLocation location)
        {
            // On iOS a lookup that finds nothing ends in an error, which the Xamarin task raises
            // as an exception, but here the task always completes with an empty array.
            if (location == null)
            {
                throw new ArgumentNullException(nameof(location));
            }

            return Task.FromResult(Array.Empty<CLPlacemark>());
        }
    }
}

// Stand-in for Xamarin.iOS MapKit: only the members Renbevio's iOS code uses; the device and its screen are simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using CoreGraphics;
using CoreLocation;
using Foundation;
using UIKit;

namespace MapKit
{
    /// <summary>
    /// Imitates the MapKit types the app uses: an MKMapView keeps annotations, overlays, selection
    /// and region in memory without drawing anything. It calls its delegate directly from each
    /// call, and takes the user's location from the simulated device through CLLocationManager and
    /// MainLoop.
    /// </summary>
    public interface IMKAnnotation
    {
        CLLocationCoordinate2D Coordinate { get; }
    }

    public interface IMKOverlay : IMKAnnotation
    {
    }

    public struct MKCoordinateSpan
    {
        public double LatitudeDelta;
        public double LongitudeDelta;

        public MKCoordinateSpan(double latitudeDelta, double longitudeDelta)
        {
            LatitudeDelta = latitudeDelta;
            LongitudeDelta = longitudeDelta;
        }

        public override string ToString() => $"({LatitudeDelta}, {LongitudeDelta})";
    }

    public struct MKCoordinateRegion
    {
        public CLLocationCoordinate2D Center;
        public MKCoordinateSpan Span;

        public MKCoordinateRegion(CLLocationCoordinate2D center, MKCoordinateSpan span)
        {
            Center = center;
            Span = span;
        }

        public override string ToString() => $"{{Center={Center}, Span={Span}}}";
    }

    /// <summary>
    /// A point on the flat (Web Mercator) map, in map points; the whole world is 2^28 points
    /// square.
    /// </summary>
    public struct MKMapPoint
    {
        internal const double WorldSize = 268435456.0;

        public double X;
        public double Y;

        public MKMapPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static MKMapPoint FromCoordinate(CLLocationCoordinate2D coordinate)
        {
            var latitude = Math.Max(-85.05112878, Math.Min(85.05112878, coordinate.Latitude)) * Math.PI / 180;
            var x = (coordinate.Longitude + 180) / 360 * WorldSize;
            var y = (1 - (Math.Log(Math.Tan(latitude) + (1 / Math.Cos(latitude))) / Math.PI)) / 2 * WorldSize;
            return new MKMapPoint(x, y);
        }

        public static CLLocationCoordinate2D ToCoordinate(MKMapPoint mapPoint)
        {
            var longitude = (mapPoint.X / WorldSize * 360) - 180;
            var n = Math.PI - (2 * Math.PI * mapPoint.Y / WorldSize);
            var latitude = 180 / Math.PI * Math.Atan(Math.Sinh(n));
            return new CLLocationCoordinate2D(latitude, longitude);
        }
    }

    public struct MKMapSize
    {
        public double Width;
        public double Height;

        public MKMapSize(double width, double height)
        {
            Width = width;
            Height = height;
        }
    }

    public struct MKMapRect
    {
        public MKMapPoint Origin;
        public MKMapSize Size;

        public MKMapRect(double x, double y, double width, double height)
        {
            Origin = new MKMapPoint(x, y);
            Size = new MKMapSize(width, height);
        }

        public double MinX => Math.Min(Origin.X, Origin.X + Size.Width);

        public double MaxX => Math.Max(Origin.X, Origin.X + Size.Width);

        public double MinY => Math.Min(Origin.Y, Origin.Y + Size.Height);

        public double MaxY => Math.Max(Origin.Y, Origin.Y + Size.Height);

        public double MidX => (MinX + MaxX) / 2;

        public double MidY => (MinY + MaxY) / 2;
    }

    /// <summary>
    /// Only None and Follow exist in this stub; MapKit also has FollowWithHeading (2), which cannot
    /// be set here.
    /// </summary>
    public enum MKUserTrackingMode : long
    {
        None,
        Follow,
    }

    /// <summary>
    /// Only AboveLabels exists in this stub; MapKit also has AboveRoads (0). AddOverlay ignores the
    /// level anyway.
    /// </summary>
    public enum MKOverlayLevel : long
    {
        AboveLabels = 1,
    }

    public abstract class MKShape : NSObject, IMKAnnotation
    {
        public virtual CLLocationCoordinate2D Coordinate { get; set; }

        public virtual string Title { get; set; }
    }

    public class MKPointAnnotation : MKShape
    {
        public MKPointAnnotation()
        {
        }
    }

    public class MKMultiPoint : MKShape
    {
        private readonly CLLocationCoordinate2D[] points;

        protected MKMultiPoint(CLLocationCoordinate2D[] coordinates)
        {
            points = (CLLocationCoordinate2D[])(coordinates ?? Array.Empty<CLLocationCoordinate2D>()).Clone();
        }

        /// <summary>
        /// A copy of the shape's points.
        /// </summary>
        public CLLocationCoordinate2D[] Coordinates => (CLLocationCoordinate2D[])points.Clone();
    }

    public class MKPolyline : MKMultiPoint, IMKOverlay
    {
        private MKPolyline(CLLocationCoordinate2D[] coordinates)
            : base(coordinates)
        {
        }

        public static MKPolyline FromCoordinates(CLLocationCoordinate2D[] coords)
        {
            return new MKPolyline(coords);
        }

        /// <summary>
        /// The middle of the line's bounding box.
        /// </summary>
        public override CLLocationCoordinate2D Coordinate
        {
            get
            {
                var rect = BoundingMapRect;
                return MKMapPoint.ToCoordinate(new MKMapPoint(rect.MidX, rect.MidY));
            }
        }

        public MKMapRect BoundingMapRect
        {
            get
            {
                var mapPoints = Coordinates.Select(MKMapPoint.FromCoordinate).ToArray();
                if (mapPoints.Length == 0)
                {
                    return default(MKMapRect);
                }

                var minX = mapPoints.Min(p => p.X);
                var minY = mapPoints.Min(p => p.Y);
                return new MKMapRect(minX, minY, mapPoints.Max(p => p.X) - minX, mapPoints.Max(p => p.Y) - minY);
            }
        }
    }

    /// <summary>
    /// The user's own position on the map.
    /// </summary>
    public class MKUserLocation : NSObject, IMKAnnotation
    {
        public CLLocation Location { get; internal set; }

        public CLLocationCoordinate2D Coordinate => Location?.Coordinate ?? default(CLLocationCoordinate2D);
    }

    public class MKAnnotationView : UIView
    {
        public MKAnnotationView()
        {
        }

        public MKAnnotationView(IMKAnnotation annotation, string reuseIdentifier)
        {
            Annotation = annotation;
            ReuseIdentifier = reuseIdentifier;
        }

        public MKAnnotationView(IntPtr handle)
            : base(handle)
        {
        }

        public virtual IMKAnnotation Annotation { get; set; }

        public string ReuseIdentifier { get; }

        public virtual UIImage Image { get; set; }

        public virtual bool CanShowCallout { get; set; }

        public virtual UIView RightCalloutAccessoryView { get; set; }

        public virtual UIView LeftCalloutAccessoryView { get; set; }

        public virtual bool Selected { get; set; }

        public virtual void PrepareForReuse()
        {
        }
    }

    /// <summary>
    /// The map's pin marker.
    /// </summary>
    public class MKPinAnnotationView : MKAnnotationView
    {
        public MKPinAnnotationView(IMKAnnotation annotation, string reuseIdentifier)
            : base(annotation, reuseIdentifier)
        {
        }
    }

    public class MKMapViewDelegate : NSObject
    {
        public MKMapViewDelegate()
        {
        }

        public MKMapViewDelegate(IntPtr handle)
            : base(handle)
        {
        }

        public virtual MKAnnotationView GetViewForAnnotation(MKMapView mapView, IMKAnnotation annotation)
        {
            return null;
        }

        public virtual void RegionChanged(MKMapView mapView, bool animated)
        {
        }

        public virtual void DidSelectAnnotationView(MKMapView mapView, MKAnnotationView view)
        {
        }

        public virtual void DidDeselectAnnotationView(MKMapView mapView, MKAnnotationView view)
        {
        }

        public virtual void CalloutAccessoryControlTapped(MKMapView mapView, MKAnnotationView view, UIControl control)
        {
        }
    }

    public class MKUserLocationEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A map. Annotations and overlays are kept in order; the delegate is asked for an annotation's
    /// view when it is added. Region changes call the delegate's RegionChanged. While
    /// ShowsUserLocation is on, the simulated device position (CLLocationManager.SetDeviceLocation)
    /// moves UserLocation and raises DidUpdateUserLocation on the main loop.
    /// </summary>
    public class MKMapView : UIView
    {
        private static readonly List<WeakReference<MKMapView>> Tracking = new List<WeakReference<MKMapView>>();

        private readonly object gate = new object();
        private readonly List<IMKAnnotation> annotations = new List<IMKAnnotation>();
        private readonly Dictionary<IMKAnnotation, MKAnnotationView> annotationViews = new Dictionary<IMKAnnotation, MKAnnotationView>(ReferenceComparer.Instance);
        private readonly List<IMKOverlay> overlays = new List<IMKOverlay>();
        private readonly List<IMKAnnotation> selected = new List<IMKAnnotation>();
        private readonly MKUserLocation userLocation = new MKUserLocation();
        private MKCoordinateRegion region = new MKCoordinateRegion(new CLLocationCoordinate2D(0, 0), new MKCoordinateSpan(120, 360));
        private bool showsUserLocation;
        private MKUserTrackingMode userTrackingMode;

        private sealed class ReferenceComparer : IEqualityComparer<IMKAnnotation>, IEqualityComparer<IMKOverlay>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();

            public bool Equals(IMKAnnotation x, IMKAnnotation y) => ReferenceEquals(x, y);

            public int GetHashCode(IMKAnnotation obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);

            public bool Equals(IMKOverlay x, IMKOverlay y) => ReferenceEquals(x, y);

            public int GetHashCode(IMKOverlay obj) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }

        public MKMapView()
        {
        }

        public MKMapView(CGRect frame)
            : base(frame)
        {
        }

        public MKMapView(IntPtr handle)
            : base(handle)
        {
        }

        public MKMapViewDelegate Delegate { get; set; }

        public event EventHandler<MKUserLocationEventArgs> DidUpdateUserLocation;

        public IMKAnnotation[] Annotations
        {
            get
            {
                lock (gate)
                {
                    return annotations.ToArray();
                }
            }
        }

        public void AddAnnotation(IMKAnnotation annotation)
        {
            if (annotation == null)
            {
                throw new ArgumentNullException(nameof(annotation));
            }

            lock (gate)
            {
                if (annotations.Contains(annotation, ReferenceComparer.Instance))
                {
                    return;
                }

                annotations.Add(annotation);
            }

            // The delegate is asked for the view as soon as the annotation is added, whereas
            // MapKit asks only when the annotation comes on screen. A null answer gives a plain
            // MKAnnotationView here, whereas MapKit shows its standard marker, or the blue dot for
            // the user location.
            var view = Delegate?.GetViewForAnnotation(this, annotation) ?? new MKAnnotationView(annotation, null);
            view.Annotation = annotation;
            lock (gate)
            {
                annotationViews[annotation] = view;
            }
        }

        public void RemoveAnnotation(IMKAnnotation annotation)
        {
            if (annotation == null)
            {
                return;
            }

            lock (gate)
            {
                annotations.RemoveAll(a => ReferenceEquals(a, annotation));
                annotationViews.Remove(annotation);
                selected.RemoveAll(a => ReferenceEquals(a, annotation));
            }
        }

        public void RemoveAnnotations(params IMKAnnotation[] annotations)
        {
            foreach (var annotation in annotations ?? Array.Empty<IMKAnnotation>())
            {
                RemoveAnnotation(annotation);
            }
        }

        /// <summary>
        /// The view shown for the annotation (null when it is not on the map).
        /// </summary>
        public MKAnnotationView ViewForAnnotation(IMKAnnotation annotation)
        {
            lock (gate)
            {
                // Every annotation on the map has a view here. MapKit returns null for an
                // annotation that is off screen.
                return annotation != null && annotationViews.TryGetValue(annotation, out var view) ? view : null;
            }
        }

        /// <summary>
        /// Views are not pooled here: there is never one to reuse.
        /// </summary>
        public MKAnnotationView DequeueReusableAnnotation(string withViewIdentifier)
        {
            return null;
        }

        public IMKAnnotation[] SelectedAnnotations
        {
            get
            {
                lock (gate)
                {
                    return selected.ToArray();
                }
            }
        }

        /// <summary>
        /// Selects the annotation (the user tapping its marker) and tells the delegate.
        /// </summary>
        public void SelectAnnotation(IMKAnnotation annotation, bool animated)
        {
            var view = ViewForAnnotation(annotation);
            if (view == null)
            {
                return;
            }

            foreach (var other in SelectedAnnotations.Where(a => !ReferenceEquals(a, annotation)))
            {
                DeselectAnnotation(other, animated);
            }

            lock (gate)
            {
                if (selected.Contains(annotation, ReferenceComparer.Instance))
                {
                    return;
                }

                selected.Add(annotation);
            }

            view.Selected = true;
            Delegate?.DidSelectAnnotationView(this, view);
        }

        public void DeselectAnnotation(IMKAnnotation annotation, bool animated)
        {
            bool was;
            lock (gate)
            {
                was = selected.RemoveAll(a => ReferenceEquals(a, annotation)) > 0;
            }

            var view = ViewForAnnotation(annotation);
            if (!was || view == null)
            {
                return;
            }

            view.Selected = false;
            Delegate?.DidDeselectAnnotationView(this, view);
        }

        /// <summary>
        /// For a host: the user taps the callout accessory control of the annotation's view (its
        /// right one, else its left one); the delegate is told. A view without a callout or
        /// without an accessory control has nothing to tap.
        /// </summary>
        public void TapCalloutAccessory(IMKAnnotation annotation)
        {
            var view = ViewForAnnotation(annotation) ?? throw new ArgumentException("The annotation is not on the map.", nameof(annotation));
            var control = (view.CanShowCallout ? view.RightCalloutAccessoryView as UIControl ?? view.LeftCalloutAccessoryView as UIControl : null)
                ?? throw new InvalidOperationException("The annotation's view has no callout accessory control.");
            Delegate?.CalloutAccessoryControlTapped(this, view, control);
        }

        public IMKOverlay[] Overlays
        {
            get
            {
                lock (gate)
                {
                    return overlays.ToArray();
                }
            }
        }

        /// <summary>
        /// The level argument is ignored, and the overlay is only stored. MapKit would ask the
        /// delegate for a renderer and draw the overlay; this stub's delegate has no such method.
        /// </summary>
        public void AddOverlay(IMKOverlay overlay, MKOverlayLevel level)
        {
            if (overlay == null)
            {
                throw new ArgumentNullException(nameof(overlay));
            }

            lock (gate)
            {
                if (overlays.Contains(overlay, ReferenceComparer.Instance))
                {
                    return;
                }

                overlays.Add(overlay);
            }
        }

        public void RemoveOverlay(IMKOverlay overlay)
        {
            if (overlay == null)
            {
                return;
            }

            lock (gate)
            {
                overlays.RemoveAll(o => ReferenceEquals(o, overlay));
            }
        }

        public void RemoveOverlays(params IMKOverlay[] overlays)
        {
            foreach (var overlay in overlays ?? Array.Empty<IMKOverlay>())
            {
                RemoveOverlay(overlay);
            }
        }

        public MKCoordinateRegion Region
        {
            get
            {
                lock (gate)
                {
                    return region;
                }
            }

            set => SetRegion(value, false);
        }

        /// <summary>
        /// Shows the region. A zero span keeps a street-level span of 0.01 degrees, as MapKit
        /// picks a zoom it can show.
        /// </summary>
        public void SetRegion(MKCoordinateRegion newRegion, bool animated)
        {
            var span = newRegion.Span;
            if (span.LatitudeDelta <= 0 && span.LongitudeDelta <= 0)
            {
                span = new MKCoordinateSpan(0.01, 0.01);
            }

            span.LatitudeDelta = Math.Min(180, Math.Max(span.LatitudeDelta, 0.0005));
            span.LongitudeDelta = Math.Min(360, Math.Max(span.LongitudeDelta, 0.0005));
            var center = newRegion.Center;
            center.Latitude = Math.Max(-90, Math.Min(90, center.Latitude));
            center.Longitude = ((((center.Longitude + 180) % 360) + 360) % 360) - 180;

            lock (gate)
            {
                // As on a device, the region the map already shows is no change: no one is told.
                if (region.Center.Latitude == center.Latitude && region.Center.Longitude == center.Longitude
                    && region.Span.LatitudeDelta == span.LatitudeDelta && region.Span.LongitudeDelta == span.LongitudeDelta)
                {
                    return;
                }
            }

            lock (gate)
            {
                // The clamped region is stored exactly as given. MapKit instead adjusts the span
                // to fit the view's aspect ratio, so its Region getter can differ from what was
                // set.
                region = new MKCoordinateRegion(center, span);
            }

            // Only RegionChanged is called. MapKit calls RegionWillChange before the change as
            // well.
            Delegate?.RegionChanged(this, animated);
        }

        public CLLocationCoordinate2D CenterCoordinate
        {
            get => Region.Center;
            set => SetCenterCoordinate(value, false);
        }

        public void SetCenterCoordinate(CLLocationCoordinate2D coordinate, bool animated)
        {
            SetRegion(new MKCoordinateRegion(coordinate, Region.Span), animated);
        }

        public void SetVisibleMapRect(MKMapRect mapRect, bool animated)
        {
            var topLeft = MKMapPoint.ToCoordinate(new MKMapPoint(mapRect.MinX, mapRect.MinY));
            var bottomRight = MKMapPoint.ToCoordinate(new MKMapPoint(mapRect.MaxX, mapRect.MaxY));
            var center = MKMapPoint.ToCoordinate(new MKMapPoint(mapRect.MidX, mapRect.MidY));
            SetRegion(new MKCoordinateRegion(center, new MKCoordinateSpan(topLeft.Latitude - bottomRight.Latitude, bottomRight.Longitude - topLeft.Longitude)), animated);
        }

        /// <summary>
        /// Sets a region that holds all the given annotations, with a margin.
        /// </summary>
        public void ShowAnnotations(IMKAnnotation[] annotations, bool animated)
        {
            var coordinates = (annotations ?? Array.Empty<IMKAnnotation>()).Select(a => a.Coordinate).ToArray();
            if (coordinates.Length == 0)
            {
                return;
            }

            var minLatitude = coordinates.Min(c => c.Latitude);
            var maxLatitude = coordinates.Max(c => c.Latitude);
            var minLongitude = coordinates.Min(c => c.Longitude);
            var maxLongitude = coordinates.Max(c => c.Longitude);
            var center = new CLLocationCoordinate2D((minLatitude + maxLatitude) / 2, (minLongitude + maxLongitude) / 2);
            var span = new MKCoordinateSpan(Math.Max(0.005, (maxLatitude - minLatitude) * 1.2), Math.Max(0.005, (maxLongitude - minLongitude) * 1.2));
            SetRegion(new MKCoordinateRegion(center, span), animated);
        }

        public MKUserLocation UserLocation => userLocation;

        public bool ShowsUserLocation
        {
            get => showsUserLocation;
            set
            {
                if (showsUserLocation == value)
                {
                    return;
                }

                showsUserLocation = value;
                lock (Tracking)
                {
                    Tracking.RemoveAll(w => !w.TryGetTarget(out var map) || ReferenceEquals(map, this));
                    if (value)
                    {
                        Tracking.Add(new WeakReference<MKMapView>(this));
                    }
                }

                if (value)
                {
                    var location = CLLocationManager.AuthorizedDeviceLocation;
                    if (location != null)
                    {
                        MainLoop.Post(() => UpdateUserLocation(location));
                    }
                }
                else
                {
                    RemoveAnnotation(userLocation);
                }
            }
        }

        public MKUserTrackingMode UserTrackingMode
        {
            get => userTrackingMode;
            set => SetUserTrackingMode(value, false);
        }

        public void SetUserTrackingMode(MKUserTrackingMode mode, bool animated)
        {
            userTrackingMode = mode;
            if (mode != MKUserTrackingMode.None)
            {
                ShowsUserLocation = true;
                if (userLocation.Location != null)
                {
                    SetCenterCoordinate(userLocation.Location.Coordinate, animated);
                }
            }
        }

        /// <summary>
        /// The maps of a run that has ended hear the device no more: their app is gone.
        /// </summary>
        internal static void EndRun()
        {
            lock (Tracking)
            {
                Tracking.Clear();
            }
        }

        internal static void DeviceLocationChanged(CLLocation location)
        {
            MKMapView[] maps;
            lock (Tracking)
            {

                Tracking.RemoveAll(w => !w.TryGetTarget(out _));
                maps = Tracking.Select(w => w.TryGetTarget(out var map) ? map : null).Where(m => m != null).ToArray();
            }

            foreach (var map in maps)
            {
                MainLoop.Post(() => map.UpdateUserLocation(location));
            }
        }

        private void UpdateUserLocation(CLLocation location)
        {
            if (!showsUserLocation)
            {
                return;
            }

            userLocation.Location = location;
            AddAnnotation(userLocation);
            DidUpdateUserLocation?.Invoke(this, new MKUserLocationEventArgs());
            if (userTrackingMode != MKUserTrackingMode.None)
            {
                SetCenterCoordinate(location.Coordinate, true);
            }
        }
    }
}

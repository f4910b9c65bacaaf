/*
 * Keeps an MKMapView's annotations and overlays in step with lists handed in by callers. Stop
 * markers come from SetBusValues, general objects from SetGeneralValues, moving buses from
 * SetMovingBusesValues and route lines from SetPath and OverlayMaker, and each kind is tracked in
 * its own list or dictionary keyed by string ids. SetMapView has to run first: it stores the map,
 * starts a location manager and installs BuspassMapDelegate. That delegate records the map
 * position and raises MapMoved, which the service passes on. Route lines are kept in _polyline by
 * shape id, and each draw swaps out the line in _overlayedPolyline. RenbevioMKPointAnnotation
 * carries the Id and Type strings that the service matches on and that the delegate uses to pick
 * pin views and callout handling.
 */
using Renbevio.Business.Services;
using Renbevio.Business.Services.LocationService;
using Renbevio.Client.User;
using Renbevio.Common;
using Renbevio.Common.Helper;
using CommonCS;
using CoreGraphics;
using CoreLocation;
using Foundation;
using MapKit;
using MvvmCross.Logging;
using MvvmCross.Platforms.Ios.Views;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TripPlanner;
using UIKit;

namespace Renbevio.IOS.Services
{
    public partial class MapService : IMapService
    {
        /// <summary>
        /// Stop name then shape id, so a stop "Plaza" on shape "12" gets the title "Plaza | 12".
        /// </summary>
        private const string BUS_TITLE_FORMAT = "{0} | {1}";
        /// <summary>
        /// The delegate SetMapView installs; GetMapCenterPos reads its MapPosition, which stays
        /// null until SetMapView has run.
        /// </summary>
        private BuspassMapDelegate mapdelegate;
        public event EventHandler<FilterEventArgs> EventFilterChanged;
        public event EventHandler MapMoved;
        /// <summary>
        /// Returned as-is by GetCollectedPos.
        /// </summary>
        private List<User_Reported_Position> _collectedPositions;
        /// <summary>
        /// Created on the first fix in SetMapToCurrentLocation and mutated in place afterwards.
        /// </summary>
        private User_Reported_Position _currentPosition;
        private MKMapView _mapView;
        private CLLocationManager _locationManager;
        /// <summary>
        /// Cursor into _movingBusesPos; SetMovingBusesValues resets it to 0 and InvokeMovingValue
        /// advances it.
        /// </summary>
        private int index;
        private MessageService _messageService;
        private List<Near_By_Route_Stop> _busPos;
        private List<General_Arround_Object> _generalPos;
        private List<Renbevio.Client.Transport.General_Arround_Object> _movingBusesPos;
        /// <summary>
        /// Stop markers from SetBusValues, whose Id is the stop name.
        /// </summary>
        private List<RenbevioMKPointAnnotation> _busMarkers;
        private List<RenbevioMKPointAnnotation> _dealsMarkers;
        /// <summary>
        /// Pairs a shape id with a stop marker drawn for that path, so one path's stops can be
        /// removed without touching another's.
        /// </summary>
        private List<Tuple<string, RenbevioMKPointAnnotation>> _stopMarkers;
        private List<RenbevioMKPointAnnotation> _generalMarkers;
        /// <summary>
        /// Route lines by shape id; null until the first CreatePolyline.
        /// </summary>
        private Dictionary<string, MKPolyline> _polyline;
        /// <summary>
        /// The line this service currently has overlaid on the map.
        /// </summary>
        private MKPolyline _overlayedPolyline;
        private List<RenbevioMKPointAnnotation> _movingBusesMarkers;
        private List<String> _shapeIds;
        /// <summary>
        /// The last task started by SetMovingBusesValues; RefreshMovingBuses awaits it.
        /// </summary>
        private Task _movingBusesTask;

        public MapService()
        {
            _collectedPositions = new List<User_Reported_Position>();
            _messageService = new MessageService();
            _busMarkers = new List<RenbevioMKPointAnnotation>();
            _dealsMarkers = new List<RenbevioMKPointAnnotation>();
            _generalMarkers = new List<RenbevioMKPointAnnotation>();
            _stopMarkers = new List<Tuple<String, RenbevioMKPointAnnotation>>();
            _movingBusesMarkers = new List<RenbevioMKPointAnnotation>();
            _shapeIds = new List<string>();
        }

        public void SetBusValues(List<Near_By_Route_Stop> lstPos)
        {
            if (_mapView != null)
            {
                // Deduplicates stops by upper-cased name and keeps the first, so "Plaza" and
                // "PLAZA" yield one marker placed at the first one's position.
                var lb = lstPos.GroupBy(u => u.Name.ToUpper()).Select(grp => grp.First()).ToList();

                if (_busMarkers == null) _busMarkers = new List<RenbevioMKPointAnnotation>();

                //Clear Bus Stops

                List<String> lNotFound = new List<String>();
                // Collects the Ids of markers whose name matches none of the new stops, ignoring
                // case.
                foreach (RenbevioMKPointAnnotation markerBus in _busMarkers)
                {
                    Boolean b = false;
                    foreach (Near_By_Route_Stop pos in lb)
                    {
                        if (markerBus.Id.ToUpper().Equals(pos.Name.ToUpper()))
                            b = true;
                    }
                    if (b == false)
                        lNotFound.Add(markerBus.Id);
                }

                //Clean Search Results
                this._messageService.Send(new Renbevio.Common.Messages.RenbevioMessage { Type = "BusStop_DATA_LIST_CHANGED" });
                // Markers in lNotFound are taken off the map. The name check below also takes off
                // any other marker whose Id matches no stop, while markers with a null or empty Id
                // stay.
                foreach (RenbevioMKPointAnnotation marker in _busMarkers)
                {
                    if (marker == null) continue;
                    if (lNotFound.Contains(marker.Id))
                    {
                        _mapView.RemoveAnnotation(marker);
                        continue;
                    }

                    if (marker.Id == null || marker.Id == "") continue;
                    if (marker != null && lb.Find(x => x.Name.ToUpper().Equals(marker.Id.ToUpper())) == null)
                    {
                        _mapView.RemoveAnnotation(marker);
                    }
                }
                // Pruning the list happens after the loop because removing items while a foreach
                // walks the list would throw.
                _busMarkers.RemoveAll(x => lNotFound.Contains(x.Id));

                //Set New Bus Stops
                foreach (Near_By_Route_Stop p in lb)
                {
                    // A stop that already has a marker is skipped, so that marker keeps its old
                    // coordinate and title even if the stop moved.
                    if (_busMarkers != null && _busMarkers.Find(x => x != null && x.Id!=null && x.Id.ToUpper().Equals(p.Name.ToUpper())) != null) continue;

                    var markerBus = new RenbevioMKPointAnnotation
                    {
                        Coordinate = new CLLocationCoordinate2D(p.Position.Lat, p.Position.Lon),
                        Title = string.Format(BUS_TITLE_FORMAT, p.Name, p.Shape_ID),
                        Id = p.Name,
                        // A stop's callout opens its detail screen.
                        Type = "BusStop"
                    };

                    _mapView.AddAnnotation(markerBus);
                    _busMarkers.Add(markerBus);
                }
            }
        }

        /// <summary>
        /// Swaps the axes on both sides, putting the component's Y (latitude, as in CenterToObject)
        /// into CGPoint.X, so polygon and point stay in the same frame.
        /// </summary>
        protected bool IsPositionInCues(List<XYComponent> polygon, XYComponent pos)
        {
            List<CGPoint> points = new List<CGPoint>();
            points.AddRange(from xy in polygon select new CGPoint(xy.Y, xy.X));

            return this.isPointInBoundary(new CGPoint(pos.Y, pos.X), points);
        }

        /// <summary>
        /// Even-odd ray casting: each edge runs from the previous vertex j to vertex i, starting
        /// with the closing edge from the last vertex to the first. The inside flag flips for each
        /// edge that the rightward ray from p crosses, and a point on an edge counts as inside. For
        /// the square (0,0),(0,2),(2,2),(2,0) and p=(1,1), only the edge at x=2 lies to the right
        /// of p, so the flag flips once and the result is true.
        /// </summary>
        bool isPointInBoundary(CGPoint p, List<CGPoint> boundary)
        {
            int count = boundary.Count;
            // An empty boundary contains nothing. A single vertex forms an edge with itself and
            // matches only that exact point.
            if (0 == count)
            {
                return false;
            }
            bool inside = false;
            CGPoint p1, p2;
            for (int i = 0, j = count - 1; i < count; i++)
            {
                p1 = boundary[i];
                p2 = boundary[j];
                if (this.IsPointOnEdge(p, p1, p2))
                {
                    return true;
                }
                // The first part holds only when the edge straddles p's Y, so p2.Y never equals
                // p1.Y and the division cannot be by zero. The second part puts the crossing to
                // the right of p.
                if (p1.Y > p.Y != p2.Y > p.Y && p.X < (p2.X - p1.X) * (p.Y - p1.Y) / (p2.Y - p1.Y) + p1.X)
                {
                    inside = !inside;
                }
                // The next edge starts where this one ended.
                j = i;
            }
            return inside;
        }

        /// <summary>
        /// Counts p as on the edge from p1 to p2 if it equals an end, or lies within the edge's X
        /// and Y range and the edge is vertical or horizontal or p's angle from p1 is within 0.1
        /// radian of the edge's angle.
        /// </summary>
        private bool IsPointOnEdge(CGPoint p, CGPoint p1, CGPoint p2)
        {
            if (p.X == p1.X && p.Y == p1.Y)
            {
                return true;
            }
            if (p.X == p2.X && p.Y == p2.Y)
            {
                return true;
            }
            // p must lie in the edge's bounding box; for a vertical or horizontal edge that box is
            // the edge itself, so being inside it settles the question.
            if (p.X >= Math.Min(p1.X, p2.X) && p.X <= Math.Max(p1.X, p2.X) && p.Y >= Math.Min(p1.Y, p2.Y) && p.Y <= Math.Max(p1.Y, p2.Y))
            {

                if (p1.X == p2.X || p1.Y == p2.Y)
                {
                    return true;
                }

                // Compares the direction from p1 to p with the direction from p1 to p2. For
                // p=(1,1.05) and the edge (0,0) to (2,2), atan2 gives 0.810 and 0.785, a gap of
                // 0.024 radian, so p counts as on the edge.
                double ang1 = Math.Atan2(p.Y - p1.Y, p.X - p1.X);
                double ang2 = Math.Atan2(p2.Y - p1.Y, p2.X - p1.X);
                //Caso especial de los puntos muy cercanos!
                if (Math.Abs(ang2 - ang1) > 0 && Math.Abs(ang2 - ang1) < 0.1)
                    return true;
                // Takes the zero difference that the test above leaves out, so together the two
                // tests accept any gap below 0.1.
                if (Math.Abs(ang1 - ang2) < 0.0000000001)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the first centering follows the animate flag; the region change, the second
        /// centering and the tracking mode are always animated. Any exception is swallowed,
        /// including the null map before SetMapView, so the call then does nothing.
        /// </summary>
        public void CenterMap(bool animate)
        {
            try
            {
                if (animate)
                    _mapView.SetCenterCoordinate(new CLLocationCoordinate2D(_mapView.UserLocation.Coordinate.Latitude, _mapView.UserLocation.Coordinate.Longitude), true);
                else
                    _mapView.SetCenterCoordinate(new CLLocationCoordinate2D(_mapView.UserLocation.Coordinate.Latitude, _mapView.UserLocation.Coordinate.Longitude), false);
                _mapView.SetRegion(new MKCoordinateRegion(new CLLocationCoordinate2D(_mapView.UserLocation.Coordinate.Latitude, _mapView.UserLocation.Coordinate.Longitude), new MKCoordinateSpan()), true);
                _mapView.SetCenterCoordinate(new CLLocationCoordinate2D(_mapView.UserLocation.Coordinate.Latitude, _mapView.UserLocation.Coordinate.Longitude), true);
                // Follow mode makes the map keep the user location centred as it changes.
                _mapView.SetUserTrackingMode(MKUserTrackingMode.Follow, true);
            }
            catch (Exception ex) { }
        }

        public void SetMapView(object mapView)
        {
            // An object that is not an MKMapView leaves _mapView null, and the delegate assignment
            // below then throws.
            _mapView = mapView as MKMapView;
            // A previous manager is stopped before it is replaced, so repeated calls leave one
            // manager updating.
            _locationManager?.StopUpdatingLocation();
            _locationManager = new CLLocationManager();
            _locationManager.StartUpdatingLocation();
            _mapView.Delegate = new BuspassMapDelegate(this);
            
            // Each call builds a fresh delegate and subscribes OnMapMoved to it.
            mapdelegate = (BuspassMapDelegate)_mapView.Delegate;
            mapdelegate.MapMoved += OnMapMoved;
            // The map's centre stands as its position until the map first moves.
            mapdelegate.MapPosition = new General_Position { Lat = _mapView.CenterCoordinate.Latitude, Lon = _mapView.CenterCoordinate.Longitude };

            // A reading with a zero or NaN coordinate hides the user dot; a valid one is stored as
            // the delegate's position and recenters the map. A map the service no longer draws on
            // (the home's while a trip detail shows) is left to follow the rider by itself.
            _mapView.DidUpdateUserLocation += (s, e) =>
            {
                if (s != _mapView) return;
                // Uses the larger of latitude and longitude as the test. (0,0) gives 0 and hides
                // the dot; (-34.6, 0) also gives 0; (0, 10) gives 10 and passes as valid. Math.Max
                // returns NaN when either value is NaN.
                double maxD = Math.Max(_mapView.UserLocation.Location.Coordinate.Latitude,
                                       _mapView.UserLocation.Location.Coordinate.Longitude);
                if (maxD == 0 || double.IsNaN(maxD))
                {
                    _mapView.RemoveAnnotation(_mapView.UserLocation);
                }
                else
                {
                    Console.WriteLine("{0} , {1}", _mapView.UserLocation.Location.Coordinate.Latitude,
                                      _mapView.UserLocation.Location.Coordinate.Longitude);
                    mapdelegate.MapPosition = new General_Position
                    {
                        Lat = _mapView.UserLocation.Location.Coordinate.Latitude,
                        Lon = _mapView.UserLocation.Location.Coordinate.Longitude
                    };
                    // Every valid reading recentres the map, so the map follows the rider even
                    // after the user pans away.
                    CenterMap(true);
                }
            };
        }

        public void CleanCollectedPositions()
        {
            // Assigns a new list instead of clearing the old one, so a list a caller got earlier
            // from GetCollectedPos keeps its contents.
            _collectedPositions = new List<User_Reported_Position>();
        }

        public List<User_Reported_Position> GetCollectedPos()
        {
            return _collectedPositions;
        }

        /// <summary>
        /// The position SetMapToCurrentLocation last stored, or null before it found a fix.
        /// </summary>
        public User_Reported_Position GetUserPos()
        {
            return _currentPosition;
        }

        /// <summary>
        /// The position the map delegate last stored, or null before SetMapView.
        /// </summary>
        public General_Position GetMapCenterPos()
        {
            return mapdelegate?.MapPosition;
        }

        public void SetFilter(string filter)
        {
            if (_generalPos == null)
                _generalPos = new List<General_Arround_Object>();

            foreach (RenbevioMKPointAnnotation marker in _generalMarkers)
            {
                if (marker == null || (marker.Type != filter && filter.ToUpper() != "TODOS"))
                {
                    _mapView.RemoveAnnotation(marker);
                    continue;
                }
                else
                {
                    // Hidden markers stay in _generalMarkers, so a later filter can put them back
                    // on the map.
                    _mapView.AddAnnotation(marker);
                }
            }

            // Subscribers are told only after the markers have been shown or hidden.
            if (EventFilterChanged != null)
                EventFilterChanged(this, new FilterEventArgs(filter));
        }

        public void CenterToObject(XYComponent pos)
        {
            // The component's Y is latitude and its X is longitude.
            CLLocationCoordinate2D coordinate = new CLLocationCoordinate2D { Latitude = pos.Y, Longitude = pos.X };

            _mapView.SetCenterCoordinate(coordinate, false);
            _mapView.SetRegion(new MKCoordinateRegion(new CLLocationCoordinate2D(pos.Y, pos.X), new MKCoordinateSpan()), true);
        }

        public void SetGeneralValues(List<General_Arround_Object> lstGeneral)
        {
            if (_mapView != null)
            {
                if (_generalPos == null)
                    _generalPos = new List<General_Arround_Object>();

                // Only markers of the three shape types are taken off the map when their Item_ID
                // is no longer in the list, and they stay in _generalMarkers. Markers of other
                // types are left to ExistGeneralArround.
                _generalMarkers.ForEach(userMarker =>
                {
                    if (userMarker.Type == "SHAPE" || userMarker.Type == "SHAPE_P" || userMarker.Type == "SHAPE_PS")
                    {
                        if(!lstGeneral.Any(shape => shape.Item_ID.ToString() == userMarker.Id))
                            _mapView.RemoveAnnotation(userMarker);
                    }
                });
                foreach (General_Arround_Object p in lstGeneral)
                {
                    // Objects whose type is "vus_bus" are skipped.
                    if (!p.Item_Type.ToString().Equals("vus_bus"))
                    {
                        // An object with a route direction draws a line without zooming and gets
                        // no marker.
                        if (!string.IsNullOrEmpty(p.Route?.Direction))
                        {
                            // The shape is the direction of the object's line. It is drawn only
                            // when its text, quotes removed, does not start with "["; that
                            // quote-stripped text is used as the overlay key.
                            if (!p.Route.Direction.Replace("\"", "").StartsWith("["))
                            {
                                OverlayMaker(p.Route.Direction.Replace("\"", ""), false);
                            }
                        }
                        else
                        {
                            // A candidate marker; ExistGeneralArround decides whether it goes on
                            // the map.
                            var marker = new RenbevioMKPointAnnotation
                            {
                                Coordinate =
                                    new CLLocationCoordinate2D(p.Position.Lat, p.Position.Lon),
                                Title = p.Item_Type.ToString(),
                                Id = p.Item_ID.ToString(),
                                Type = p.Item_Type.ToString(),
                                
                            };

                            ExistGeneralArround(p, marker);
                        }
                    }
                }

            }

        }

        /// <summary>
        /// Matches on the Item_ID text. With coordinates exactly unchanged nothing happens. Any
        /// change, even (1, 2) to (1, 2.0001), replaces the marker, and an object of type
        /// "Transport" never gets a marker.
        /// </summary>
        private void ExistGeneralArround(General_Arround_Object p, RenbevioMKPointAnnotation marker)
        {
            var m = _generalMarkers.Find(x => x != null && x.Id!=null && x.Id.Equals(p.Item_ID.ToString()));
            if (m != null)
            {
                if (p.Position.Lat != m.Coordinate.Latitude ||
                    p.Position.Lon != m.Coordinate.Longitude)
                {
                    _mapView.RemoveAnnotation(m);
                    _generalMarkers.Remove(m);
                    if (m.Type != "Transport")
                    {
                        _mapView.AddAnnotation(marker);
                        _generalMarkers.Add(marker);
                    }
                }
            }
            else
            {
                if (marker.Type != "Transport")
                {
                    _mapView.AddAnnotation(marker);
                    _generalMarkers.Add(marker);
                }
            }
        }

        /// <summary>
        /// An empty title removes the current line. A title already in _polyline is swapped in at
        /// once. Any other title goes to GetCoordinateOnMap, and its callback zooms when asked to
        /// and shows the line only if _polyline holds an entry for the title by the time it runs.
        /// </summary>
        public void OverlayMaker(string title, bool withZoom)
        {
            if (_mapView != null)
            {
                if (title.Equals(""))
                {
                    if (_overlayedPolyline == null) return;
                    // _overlayedPolyline keeps pointing at the removed line, so a later draw
                    // removes it again before adding the new one.
                    _mapView.RemoveOverlay(_overlayedPolyline);
                }
                else
                {
                    if (_polyline == null || !(_polyline.ContainsKey(title)))
                    {
                        RenbevioHTTPMethods.GetCoordinateOnMap(title, (t) =>
                        {
                            if (RenbevioHTTPMethods.zoomLowerRight != null && RenbevioHTTPMethods.zoomUpperLeft != null && withZoom)
                            {
                                // The rectangle starts at the upper-left point and is sized by
                                // the lower-right point minus the upper-left point.
                                MKMapRect zoom = new MKMapRect(
                                    RenbevioHTTPMethods.zoomUpperLeft.X,
                                    RenbevioHTTPMethods.zoomUpperLeft.Y,
                                    RenbevioHTTPMethods.zoomLowerRight.X - RenbevioHTTPMethods.zoomUpperLeft.X,
                                    RenbevioHTTPMethods.zoomLowerRight.Y - RenbevioHTTPMethods.zoomUpperLeft.Y);
                                // The zoom jumps without animation, before the line is added.
                                _mapView.SetVisibleMapRect(zoom, false);
                            }
                            
                            if (_polyline != null && _polyline.ContainsKey(title))
                            {
                                if (_overlayedPolyline != null)
                                    _mapView.RemoveOverlay(_overlayedPolyline);
                                _overlayedPolyline = _polyline[title];
                                _mapView.AddOverlay(_overlayedPolyline, MKOverlayLevel.AboveLabels);
                            }
                        });
                    }
                    else
                    {
                        if (_overlayedPolyline != null)
                            _mapView.RemoveOverlay(_overlayedPolyline);
                        _overlayedPolyline = _polyline[title];
                        _mapView.AddOverlay(_overlayedPolyline, MKOverlayLevel.AboveLabels);
                    }
                }
            }
        }

        /// <summary>
        /// The default "" removes every overlay on the map, including overlays this service did not
        /// add. Any other value only removes the current line through OverlayMaker, and the given
        /// id does not choose which line goes.
        /// </summary>
        public void ClearRoute(string shapeId = "")
        {
            if (shapeId == "")
            {
                _mapView.RemoveOverlays(_mapView.Overlays);
            }
            else
            {
                OverlayMaker("", true);
            }
        }

        /// <summary>
        /// Keeps the path under shapeId, in place of a path kept there before, with a marker for
        /// each stop, and shows it as the overlaid route line. Nothing is drawn before SetMapView.
        /// </summary>
        public async Task<bool> SetPath(List<Position> pos, List<Route_Stop> stopPos = null, IList<Legs> Legs = null, int? color = null, string shapeId = "")
        {
            if (_mapView == null) return false;
            // The old entry goes first because CreatePolyline adds with Dictionary.Add. A leftover
            // key would make that add fail and return false, leaving the old line in place.
            _polyline?.Remove(shapeId);
            // With shapeId "" every path's stop markers are removed, not just those kept under "".
            CleanStopMarkersForObject(shapeId);
            await CreatePolyline(shapeId, color ?? new Settings().SearchColorDefault, pos, stopPos, Legs);
            if (_overlayedPolyline != null)
                _mapView.RemoveOverlay(_overlayedPolyline);
            // CreatePolyline has just stored the line under shapeId, so this lookup finds the new
            // line.
            _overlayedPolyline = _polyline[shapeId];
            _mapView.AddOverlay(_overlayedPolyline, MKOverlayLevel.AboveLabels);
            return true;
        }

        public Task<bool> OverlayPath(List<Position> pos, int color)
        {
            // Always uses shape id "", so each call replaces the line kept under "" and clears
            // every path's stop markers.
            return SetPath(pos, null, null, color);
        }

        /// <summary>
        /// Whether the line kept under id is on the map.
        /// </summary>
        public bool IsRouteDrawn(string id)
        {
            MKPolyline line;
            return _mapView != null && _polyline != null && _polyline.TryGetValue(id, out line) && _mapView.Overlays.Contains(line);
        }

        /// <summary>
        /// One task handles the items in turn on the main thread, and RefreshMovingBuses waits for
        /// it. An empty or null list removes all bus markers.
        /// </summary>
        public void SetMovingBusesValues(List<Renbevio.Client.Transport.General_Arround_Object> lstBuses)
        {
            this._movingBusesPos = lstBuses;

            // Resetting the cursor makes the new list start at its first item.
            index = 0;
            if (_movingBusesPos != null && _movingBusesPos.Count > 0)
            {
                // The task only posts InvokeMovingValue to the main thread. InvokeOnMainThread
                // waits for the posted work, so the task completes once the markers are placed,
                // which is what RefreshMovingBuses relies on.
                _movingBusesTask = System.Threading.Tasks.Task.Factory.StartNew(() =>
                {
                    UIApplication.SharedApplication.InvokeOnMainThread(InvokeMovingValue);
                });
            }
            else
            {
                // This path runs on the caller's thread and needs the map to be set.
                _mapView.RemoveAnnotations(_movingBusesMarkers.ToArray());
                _movingBusesMarkers.Clear();
            }
        }

        private void InvokeMovingValue()
        {
            bool moreLeft = false;
            // Each pass takes the item at the index and then moves the index forward.
            if (index >= this._movingBusesPos.Count) { return; }
            // Markers of buses no longer in the list are taken off the map.
            var gone = _movingBusesMarkers.FindAll(x => !this._movingBusesPos.Any(p => p.Item_ID.ToString() == x.Id));
            _mapView.RemoveAnnotations(gone.ToArray());
            _movingBusesMarkers.RemoveAll(x => gone.Contains(x));
            // Because of the check above, there is at least one item when this do-while starts.
            do
            {
                var p = this._movingBusesPos[index++];

                if (_movingBusesMarkers == null)
                    _movingBusesMarkers = new List<RenbevioMKPointAnnotation>();

                var m = _movingBusesMarkers.Find(x => x != null && x.Id ==p.Item_ID.ToString());
                // A new bus is added at its reported position without the zero check used for
                // moved buses.
                if (m == null)
                {
                    var marker = new RenbevioMKPointAnnotation()
                    {
                        Coordinate = new CLLocationCoordinate2D(p.Position.Lat, p.Position.Lon),
                        Title = p.Item_Type.ToString(),
                        Id = p.Item_ID.ToString()
                    };
                    _mapView.AddAnnotation(marker);
                    _movingBusesMarkers.Add(marker);
                }
                else
                {
                    // Moves smaller than 0.001 degree are ignored: a marker at (10.0000, 20.0000)
                    // stays for (10.0005, 20.0000) and is replaced for (10.0012, 20.0000).
                    if (Math.Abs(m.Coordinate.Latitude - p.Position.Lat) >= 0.001 ||
                        Math.Abs(m.Coordinate.Longitude - p.Position.Lon) >= 0.001)
                    {
                        _mapView.RemoveAnnotation(m);
                        _movingBusesMarkers.Remove(m);
                        var marker = new RenbevioMKPointAnnotation()
                        {
                            Coordinate = new CLLocationCoordinate2D(p.Position.Lat, p.Position.Lon),
                            Title = p.Item_Type.ToString(),
                            Id = p.Item_ID.ToString()
                        };
                        // A bus that moved to a zero latitude or longitude loses its marker and
                        // gets no new one.
                        if (marker.Coordinate.Longitude != 0 && marker.Coordinate.Latitude != 0)
                        {
                            _mapView.AddAnnotation(marker);
                            _movingBusesMarkers.Add(marker);
                        }
                    }
                }
                if (index < this._movingBusesPos.Count) { moreLeft = true; }
                else { moreLeft = false; }

            } while (moreLeft == true);
        }

        /// <summary>
        /// Waits until the moving buses last given are on the map.
        /// </summary>
        public async Task<bool> RefreshMovingBuses()
        {
            // Before any non-empty list has been given there is no task, and the call returns true
            // at once.
            if (_movingBusesTask != null)
                await _movingBusesTask;
            return true;
        }

        /// <summary>
        /// SetBusValues draws the stop markers as it receives the stops, so nothing is left to draw.
        /// </summary>
        public Task<bool> RefreshStopIcons()
        {
            // The result only says whether SetMapView has supplied a map.
            return Task.FromResult(_mapView != null);
        }

        /// <summary>
        /// SetGeneralValues draws the general markers as it receives the objects, so nothing is
        /// left to draw.
        /// </summary>
        public Task<bool> RefreshGeneralIcons()
        {
            return Task.FromResult(_mapView != null);
        }

        /// <summary>
        /// The ids of the markers of the stops SetBusValues received.
        /// </summary>
        public List<string> GetStopMarkerIds()
        {
            // Covers only the markers from SetBusValues, not the stop markers drawn with paths in
            // _stopMarkers.
            return _busMarkers.Select(x => x.Id).ToList();
        }

        /// <summary>
        /// Runs on the main thread. No location, or a zero latitude or longitude, is treated as no
        /// fix, and neither the map nor the stored position is updated.
        /// </summary>
        public void SetMapToCurrentLocation()
        {
            UIApplication.SharedApplication.InvokeOnMainThread(() =>
            {
                _mapView.ShowsUserLocation = true;

                // Reads the service's own CLLocationManager, not the map's user location.
                if (_locationManager.Location != null &&
                    _locationManager.Location.Coordinate.Latitude != 0.0f &&
                    _locationManager.Location.Coordinate.Longitude != 0.0f)
                {
                    _mapView.SetCenterCoordinate(
                        new CLLocationCoordinate2D(
                            _locationManager.Location.Coordinate.Latitude,
                            _locationManager.Location.Coordinate.Longitude),
                        true);
                    // The first fix creates the object and later fixes overwrite it, so a
                    // reference got from GetUserPos sees the new values. Coordinates are stored as
                    // float, about seven significant digits, so a latitude like -34.6037221 keeps
                    // about five decimals.
                    if (this._currentPosition == null)
                    {
                        this._currentPosition = new User_Reported_Position
                           {
                               Lon = Convert.ToSingle(_locationManager.Location.Coordinate.Longitude),
                               Lat = Convert.ToSingle(_locationManager.Location.Coordinate.Latitude),
                               Reported_on = DateTime.Now
                           };
                    }
                    else
                    {
                        this._currentPosition.Reported_on = DateTime.Now;
                        this._currentPosition.Lon =
                            Convert.ToSingle(_locationManager.Location.Coordinate.Longitude);
                        this._currentPosition.Lat =
                            Convert.ToSingle(_locationManager.Location.Coordinate.Latitude);

                    }
                }
            });
        }

        void CleanStopMarkersForObject(string shapeId="")
        {
            if (_stopMarkers.Count==0) return;
            // Loops over a separate list so that removing from _stopMarkers does not disturb the
            // enumeration.
            var objMarkers = string.IsNullOrEmpty(shapeId) ? _stopMarkers.ToList() : _stopMarkers.FindAll(x => x.Item1.Equals(shapeId)).ToList();
            foreach (var marker in objMarkers)
            {
                _mapView.RemoveAnnotation(marker.Item2);
                _stopMarkers.Remove(marker);
            }
        }

        bool CheckIfStopExist(string shapeId, Route_Stop stop)
        {

            // Entries with null parts are skipped. A stop counts as present when the same shape
            // already has a marker whose Id equals the stop name after trimming and upper-casing,
            // so " Plaza " matches "PLAZA".
            if ((from p in this._stopMarkers where p!=null && p.Item1 != null && p.Item2 != null select p).Any(p => p.Item1.Equals(shapeId) && p.Item2.Id.Trim().ToUpper().Equals(stop.Name.Trim().ToUpper())))
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Returns false only when it has just built a line. It returns true and builds nothing
        /// when shapeId is "", when _polyline is null, when the line already exists, or when pos is
        /// null or empty, as it is when called from the delegate.
        /// </summary>
        private async Task<bool> CheckPolylineExist(string shapeId, int color, List<Position> pos, List<Route_Stop> stopPos, IList<Legs> Legs)
        {
            if (shapeId != "" && _polyline != null && (!(_polyline.ContainsKey(shapeId))))
            {
                if (pos != null && pos.Count > 0)
                {
                    //Clean Stops Markers for this Object
                    CleanStopMarkersForObject(shapeId);
                    await CreatePolyline(shapeId, color, pos, stopPos, Legs);
                    return false;
                }
            }
            return true;
        }

        private async Task<bool> CreatePolyline(string shapeId, int colorCode, List<Position> pos, List<Route_Stop> stopPos, IList<Legs> Legs)
        {
            var polyline = (MKPolyline)AsOverlay(pos);
            
            if (this._polyline == null)
            {
                this._polyline = new Dictionary<string, MKPolyline>();
            }
            try
            {
                // A duplicate shape id throws ArgumentException from Add, which is caught; the
                // method returns false, adds no stop markers and keeps the existing line.
                this._polyline.Add(shapeId, polyline);
            }
            catch (ArgumentException argEx)
            {
                return false;
            }
            if (stopPos == null)
            {
                stopPos = new List<Route_Stop>();
            }

            foreach (Route_Stop stop in stopPos)
            {
                // Null stops are skipped, and a stop already marked for this shape is not added
                // again.
                if (stop == null) continue;
                var markerBus = new RenbevioMKPointAnnotation
                {
                    Coordinate = new CLLocationCoordinate2D() { Latitude = stop.Position.Lat, Longitude = stop.Position.Lon },
                    Title = String.Join(",", stop.Name),
                    Id = stop.Name,
                };
                
                if (this._stopMarkers == null)
                    _stopMarkers = new List<Tuple<string, RenbevioMKPointAnnotation>>();
                if (!CheckIfStopExist(shapeId, stop))
                {
                    // Tagging the marker with its shape id lets CleanStopMarkersForObject remove
                    // one path's stops.
                    this._stopMarkers.Add(new Tuple<string,RenbevioMKPointAnnotation>(shapeId,markerBus));
                    this._mapView.AddAnnotation(markerBus);
                 }
            }
            return true;
        }

        /// <summary>
        /// The positions as a line on the map.
        /// </summary>
        private static IMKOverlay AsOverlay(List<Position> pos)
        {
            // Keeps the positions in order, with Latitude and Longitude mapped straight onto the
            // coordinate.
            return MKPolyline.FromCoordinates(pos.Select(p => new CLLocationCoordinate2D(p.Latitude, p.Longitude)).ToArray());
        }
        
        /// <summary>
        /// Passes the delegate's MapMoved on as the service's own event, with the same sender and
        /// args, which are null when RegionChanged raises it.
        /// </summary>
        private void OnMapMoved(object sender, EventArgs e)
        {
            if (this.MapMoved != null)
                this.MapMoved(sender, e);
        }

        private void OnLocationsUpdated(object sender, CLLocationsUpdatedEventArgs e)
        {
        }

        public partial class BuspassMapDelegate : MKMapViewDelegate
        {
            string pId;
            MapService _service;
            int vehiclesCount;
            /// <summary>
            /// Set by SetMapView, by valid user-location readings and by every region change;
            /// GetMapCenterPos reads it.
            /// </summary>
            public General_Position MapPosition;
            int _movingCounter;
            public event EventHandler MapMoved;
            public int VehiclesCount
            {
                set
                {
                    vehiclesCount = value;
                }
            }

            public BuspassMapDelegate(MapService service)
            {
                _service = service;
            }

            /// <summary>
            /// A stop's marker shows a callout whose right button opens the stop's detail screen;
            /// the other markers keep the map's own view.
            /// </summary>
            public override MKAnnotationView GetViewForAnnotation(MKMapView mapView, IMKAnnotation annotation)
            {
                if ((annotation as RenbevioMKPointAnnotation)?.Type != "BusStop")
                    return null;
                return new MKPinAnnotationView(annotation, "BusStop") { CanShowCallout = true, RightCalloutAccessoryView = new UIButton(UIButtonType.DetailDisclosure) };
            }

            public override void CalloutAccessoryControlTapped(MKMapView mapView, MKAnnotationView view, UIControl control)
            {
                // Of these types, only "BusStop" markers get a callout button from
                // GetViewForAnnotation.
                var userMarker = view.Annotation as RenbevioMKPointAnnotation;
                //Bus stops or custom search results are clicked
                if (userMarker.Type == "BusStop" || userMarker.Type == "SearchResult" || userMarker.Type == "Event" || userMarker.Type == "Restaurant")
                {
                    // The detail screen receives the marker's Id and Type.
                    DetailViewController viewController = new DetailViewController(userMarker.Id, userMarker.Type);

                     // Presents the detail screen from the current root without animation, then in
                     // the completion makes it the window's root controller, replacing the map's
                     // controller.
                     UIApplication.SharedApplication.Delegate.GetWindow().RootViewController.PresentViewController(viewController, false, () =>
                      {
                          UIApplication.SharedApplication.Delegate.GetWindow().RootViewController = viewController;
                      });
                    // Deselecting closes the callout on the map.
                    mapView.DeselectAnnotation(view.Annotation, true);
                }
            }

            public override void DidSelectAnnotationView(MKMapView mapView, MKAnnotationView view)
            {
                // The selected marker's Id is used as a shape id.
                var shapeId = (view.Annotation as RenbevioMKPointAnnotation)?.Id;
                if (shapeId == null)
                    return;
                Task<bool> ts = new Task<bool>(() =>
                {
                    return _service.CheckPolylineExist(shapeId, new Settings().SearchColorDefault, null, null, null).Result;
                });
                ts.Start();
                // Blocks the delegate until CheckPolylineExist finishes; with no positions given
                // it builds no line.
                ts.ConfigureAwait(false).GetAwaiter().GetResult();
            }

            public override async void RegionChanged(MKMapView mapView, bool animated)
            {
                // The centre is recorded on every region change, whether or not anyone is
                // subscribed to MapMoved.
                MapPosition = new General_Position
                {
                    Lat = mapView.CenterCoordinate.Latitude,
                    Lon = mapView.CenterCoordinate.Longitude
                };

                if (this.MapMoved != null)
                {
                    this.MapMoved(null, null);
                    if (mapView.UserTrackingMode != MKUserTrackingMode.None)
                    {
                        // When tracking is on, Follow is assigned again only if the mode is
                        // already Follow, and that check runs through InvokeOnMainThread.
                        await InvokeOnMainThread<bool>(() =>
                        {
                            if (mapView.UserTrackingMode == MKUserTrackingMode.Follow)
                                mapView.UserTrackingMode = MKUserTrackingMode.Follow;
                            return true;
                        });
                    }
                }
            }

            public override void DidDeselectAnnotationView(MKMapView mapView, MKAnnotationView view)
            {
            }
        }
    }
    /// <summary>
    /// A point annotation with two strings the service matches on. Id is the stop name or the
    /// Item_ID text, depending on the list the marker is in. Type chooses the pin view, the callout
    /// handling and the SetFilter visibility. Moving-bus and path stop markers are left without a
    /// Type.
    /// </summary>
    public class RenbevioMKPointAnnotation : MKPointAnnotation
    {
        private string id;
        private string type;

        public string Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        public string Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
            }
        }

        public RenbevioMKPointAnnotation()
            : base()
        {
        }
    }
}

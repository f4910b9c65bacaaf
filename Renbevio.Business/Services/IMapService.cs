/*
 * Declares the map contract the business layer codes against. A host passes its native map view in
 * as a plain object through SetMapView. Callers then push data sets (nearby stops, moving buses
 * and general items) with the Set...Values methods and call the paired Refresh... methods, each of
 * which returns Task<bool>. Route shapes are drawn with SetPath and are removed or queried by a
 * string shape id. Positions come back in three types: User_Reported_Position, General_Position
 * and XYComponent.
 */
using Renbevio.Client.User;
using Renbevio.Common;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Renbevio.Business.Services.LocationService;
using TripPlanner;

namespace Renbevio.Business.Services
{


    public interface IMapService
        {

        /// <summary>
        /// The parameter is typed as object, so the contract has no compile-time tie to any
        /// platform map class, and any value compiles here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetMapView(object mapView);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CleanCollectedPositions();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        List<Renbevio.Client.User.User_Reported_Position> GetCollectedPos();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Renbevio.Client.User.User_Reported_Position GetUserPos();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetMapToCurrentLocation();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        General_Position GetMapCenterPos();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetBusValues(List<Near_By_Route_Stop> lstPos);

        /// <summary>
        /// Moving buses use the General_Arround_Object from Renbevio.Client.Transport, while
        /// SetGeneralValues takes the one from Renbevio.Client.User. These are separate types, so
        /// each list must be built from its own namespace.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetMovingBusesValues(List<Renbevio.Client.Transport.General_Arround_Object> lstBuses);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetGeneralValues(List<Renbevio.Client.User.General_Arround_Object> lstGeneral);

        /// <summary>
        /// Only pos is required. stopPos, Legs and color default to null, and shapeId defaults to
        /// the same empty string as ClearRoute, so SetPath(points) and ClearRoute() both pass "" as
        /// the id.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<bool> SetPath(List<Position> pos, List<Route_Stop> stopPos = null, IList<TripPlanner.Legs> Legs = null, int? color = null, string shapeId = "");

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void ClearRoute(string shapeId = "");

        /// <summary>
        /// Unlike ClearRoute, the id has no default and must always be passed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        bool IsRouteDrawn(string id);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<bool> RefreshMovingBuses();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<bool> RefreshStopIcons();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<bool> RefreshGeneralIcons();

        /// <summary>
        /// The filter is a plain string; listeners to EventFilterChanged receive it wrapped in
        /// FilterEventArgs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetFilter(string filter);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void OverlayMaker(string title, bool withZoom);

        /// <summary>
        /// Here color is a required int, whereas SetPath takes a nullable one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<bool> OverlayPath(List<Position> pos, int color);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void CenterToObject(XYComponent pos);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        List<string> GetStopMarkerIds();

        event EventHandler<FilterEventArgs> EventFilterChanged;
        event EventHandler MapMoved;
    }
}

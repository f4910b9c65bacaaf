/*
 * Declares the public transport routes contract. It covers nearby routes and general items,
 * flattened pattern items for administrator calls, schedule requests, route selection and agency
 * selection. List reads are synchronous, while the request and select methods return Task. Three
 * events report a changed nearby collection, a schedule request and a nearby request. A using
 * alias fixes Public_Transport_Route to the Renbevio.Client.Transport type taken by SelectRoute.
 */
using System;
using System.Threading.Tasks;
using Renbevio.Common;
using Renbevio.Client.User;
using Renbevio.Client.Transport;
using System.Collections.Generic;
using Public_Transport_Route = Renbevio.Client.Transport.Public_Transport_Route;

namespace Renbevio.Business.Services
{
    public interface IRoutesService
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        List<Public_Transport_Near_By_Route> GetRoutesAround();

        #region Administrator calls

        /// <summary>
        /// This is the only list read that is asynchronous.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<List<Pattern_Flat_Item>> GetFlattenRoutes();
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        List<Renbevio.Client.User.General_Arround_Object> GetGeneralItems();

        /// <summary>
        /// Every parameter has a default, so RequestSchedule() passes stopId 0, headsign "",
        /// routeId 0 and gotoSchedule false. The order is stop, headsign, route.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task RequestSchedule(int stopId = 0, string headsign = "", int routeId = 0, bool gotoSchedule = false);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task RequestAround();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task UpdateMapForAround();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task SelectRoute(Public_Transport_Route route);

        /// <summary>
        /// The order here is stop, route, headsign, which differs from RequestSchedule.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetStopAndSign(int stopId, int routeId, string headsign);

        /// <summary>
        /// The Tuple's int, int, string items match the types and order of SetStopAndSign's
        /// parameters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Tuple<int, int, string> GetStopAndSign();

        /// <summary>
        /// Selection is asynchronous, while both agency lists below are read synchronously.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task SelectAgencies(List<Agency> agencies);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        List<Agency> GetAgenciesAround();

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        List<Agency> GetSelectedAgencies();

        event EventHandler<BoolEventArgs> ItemsAroundCollectionChanged;

        event EventHandler<ScheduleEventArgs> ScheduleRequested;

        event EventHandler AroundRequested;

    }
}

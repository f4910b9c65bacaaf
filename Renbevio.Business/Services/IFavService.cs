/*
 * Declares the service for routes and objects around the rider and for favourite routes. It
 * returns the current lists and lets callers replace the favourite list. It requests schedules and
 * around lookups, refreshes the map and favourites, and selects a route or agencies. It also keeps
 * a stop, route and headsign triple. Three events report item changes, schedule requests and
 * around requests.
 */
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using Renbevio.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Public_Transport_Route = Renbevio.Client.Transport.Public_Transport_Route;

namespace Renbevio.Business.Services
{
    public interface IFavService
    {
        List<Public_Transport_Near_By_Route> GetRoutesAround();
        List<Public_Transport_Near_By_Route> GetRoutesAroundFav();
        Task<List<Pattern_Flat_Item>> GetFlattenRoutes();
        List<Renbevio.Client.User.General_Arround_Object> GetGeneralItems();
        void SetRoutesAroundFav(List<Public_Transport_Near_By_Route> routes);
        Task RequestSchedule(int stopId = 0, string headsign = "", int routeId = 0, bool gotoSchedule = false);
        Task RequestAround();
        Task UpdateMapForAround();
        Task UpdateRoutesAroundFav();
        Task SelectRoute(Public_Transport_Route route);
        void SetStopAndSign(int stopId, int routeId, string headsign);
        Tuple<int, int, string> GetStopAndSign();
        Task SelectAgencies(List<Agency> agencies);

        List<Agency> GetAgenciesAround();
        List<Agency> GetSelectedAgencies();

        event EventHandler<BoolEventArgs> ItemsAroundCollectionChanged;
        event EventHandler<ScheduleEventArgs> ScheduleRequested;
        event EventHandler AroundRequested;
    }
}

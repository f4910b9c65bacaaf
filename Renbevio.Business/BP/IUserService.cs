/*
 * Declares the user service: lists of tickers, routes around, favourite routes and general
 * objects; four change events; positioning control; the fake GPS flag; favourite toggling; and the
 * last session's settings.
 */
using Renbevio.Client.User;
using Renbevio.Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Renbevio.Business.BP
{
    public interface IUserService
    {
        event EventHandler<BoolEventArgs> ObjectsUpdated;
        event EventHandler<BoolEventArgs> ObjectsUpdatedFav;
        event EventHandler<BoolEventArgs> TickersUpdated;
        event EventHandler<BoolEventArgs> GeneralItemsUpdated;


        Task<byte[]> GetSecurityId();
        List<Msg_Ticker> GetTickers();
        List<Public_Transport_Near_By_Route> GetRoutes();
        List<Public_Transport_Near_By_Route> GetRoutesFav();
        List<General_Arround_Object> GetGeneralObjects();
        Task<List<Public_Transport_Near_By_Route>> GetItemsAroundFav();

        bool IsFakeGPS();

        Task SetUserPosition();

        /// <summary>
        /// In UserService these two calls only set or clear a flag. A map move calls
        /// SetUserPosition only while the flag is set, and only after SubscribeToMapMoving has
        /// hooked the map service.
        /// </summary>
        void StartPositioning();

        void StopPositioning();

        Task StartLocation();

        void SetFakeGPS(bool isFake);

        User_Reported_Position GetCurrentPos();

        string GetBaseUrl();

        void SubscribeToMapMoving();

        Task<bool> ToggleFavorite(Favorite_Item fav, bool toAdd);

        int GetClientTimings();

        Task<UserSettings> GetLastSettingsAsync();
    }
}

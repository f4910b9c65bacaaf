/*
 * Turns the begin/end operation pairs of the two generated service proxies into awaitable tasks,
 * and each call here makes one request to the server. GetUserService and GetTransportService build
 * a fresh proxy from a binding and an address. The extension methods then run on that proxy, and
 * CleanAsync releases it when the caller is done. Most user-service calls return the End method's
 * result as it is. The transport calls instead pass the returned data through
 * CompressedData.Unpack and copy the resulting list into an array. Nearly every other call takes
 * the security id from GetSecurityIDAsync as its first argument, so login comes first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;
using Renbevio.Client.Transport;
using Renbevio.Client.User;
using General_Position = Renbevio.Client.Transport.General_Position;
using General_Arround_Object = Renbevio.Client.Transport.General_Arround_Object;
using Public_Transport_Route = Renbevio.Client.Transport.Public_Transport_Route;

namespace Renbevio.Client
{
    /// <summary>
    /// Builds the generated proxies of the two services, and gives each operation the clients
    /// call the Task form they await.
    /// </summary>
    public static class ServiceHelper
    {
        /// <summary>
        /// Each call builds a new proxy that nothing else holds; the caller keeps it for its
        /// requests and hands it to CleanAsync when done.
        /// </summary>
        public static iGARLATOR_User GetUserService(Binding binding, EndpointAddress address)
        {
            return new iGARLATOR_UserClient(binding, address);
        }

        /// <summary>
        /// Same as the user service: a new transport proxy per call, released with CleanAsync.
        /// </summary>
        public static iGARLATOR_Public_Transport_Consumer GetTransportService(Binding binding, EndpointAddress address)
        {
            return new iGARLATOR_Public_Transport_ConsumerClient(binding, address);
        }

        /// <summary>
        /// Closes the proxy's channel, or aborts it when it has faulted.
        /// </summary>
        public static Task CleanAsync(this object proxy)
        {
            // A null proxy, or one that isn't an ICommunicationObject, gives null here, and the
            // method returns a finished task at once.
            var channel = proxy as ICommunicationObject;
            if (channel == null || channel.State == CommunicationState.Closed)
            {
                return Task.CompletedTask;
            }
            // Closing a faulted WCF channel throws, so a faulted channel is only aborted, which
            // drops it without talking to the server.
            if (channel.State == CommunicationState.Faulted)
            {
                channel.Abort();
                return Task.CompletedTask;
            }
            // Any other state, such as created, opened or closing, goes through an asynchronous
            // close. If that close fails, the continuation aborts the channel; the continuation
            // doesn't rethrow, so the returned task finishes normally either way.
            return Task.Factory.FromAsync(channel.BeginClose, channel.EndClose, null)
                .ContinueWith(t => { if (t.IsFaulted) channel.Abort(); });
        }

        #region User service
        /// <summary>
        /// FromAsync calls the Begin method straight away and the End method when it completes. An
        /// error raised by End, such as a service fault, is stored in the task and thrown at the
        /// await.
        /// </summary>
        public static Task<bool> ServerOkAsync(this iGARLATOR_User proxy)
        {
            return Task.Factory.FromAsync(proxy.BeginServer_OK, proxy.EndServer_OK, null);
        }

        public static Task<System_Login_Response> LoginAsync(this iGARLATOR_User proxy, System_Login_Request request)
        {
            return Task.Factory.FromAsync(proxy.BeginM_User_Login, proxy.EndM_User_Login, request, null);
        }

        /// <summary>
        /// Logs the device in and returns its security id, or null when the server refuses it.
        /// </summary>
        public static async Task<byte[]> GetSecurityIDAsync(this iGARLATOR_User proxy, string imei, string version, string targetDb, string rateType)
        {
            // Profile_ID and IMEI both get the same imei, targetDb goes to Application_ID and
            // rateType to Application_Type; the login time comes from the device's local clock.
            var response = await proxy.LoginAsync(new System_Login_Request
            {
                Authentication_Metod = System_Login_RequestAuthentication_Method_Type.By_Profile_ID,
                Profile_ID = imei,
                IMEI = imei,
                Application_Version = version,
                Application_ID = targetDb,
                Application_Type = rateType,
                User_Login_Time = DateTime.Now
            });
            // A null response and a refused login both give null, so null is the only sign of
            // refusal; transport errors are still thrown from the await above.
            return response != null && response.Logged_In ? response.SecurityID_KEY : null;
        }

        public static Task<bool> SetFavoriteAsync(this iGARLATOR_User proxy, byte[] securityId, Favorite_Item fav)
        {
            // The two-argument FromAsync overload passes securityId and fav to the Begin method in
            // that order, ahead of its callback and state.
            return Task.Factory.FromAsync(proxy.BeginM_Add_User_Favorites, proxy.EndM_Add_User_Favorites, securityId, fav, null);
        }

        public static Task<bool> DeleteFavoriteAsync(this iGARLATOR_User proxy, byte[] securityId, Favorite_Item fav)
        {
            return Task.Factory.FromAsync(proxy.BeginM_Remove_User_Favorites, proxy.EndM_Remove_User_Favorites, securityId, fav, null);
        }

        public static Task SetUserLocationsAsync(this iGARLATOR_User proxy, byte[] securityId, User_Reported_Position last, User_Reported_Position[] positions)
        {
            // positions.ToList() copies the array into a new list when the method is called,
            // before any request. A null positions array throws there, not inside the task.
            return Task.Factory.FromAsync(proxy.BeginM2_Set_User_Position_Compressed, proxy.EndM2_Set_User_Position_Compressed, securityId, last, positions.ToList(), null);
        }

        public static Task<List<Msg_Ticker>> CatchTickersAsync(this iGARLATOR_User proxy, byte[] securityId)
        {
            return Task.Factory.FromAsync(proxy.BeginGet_All_Tickers, proxy.EndGet_All_Tickers, securityId, null);
        }

        /// <summary>
        /// The user-service types are written with User. because the aliases at the top make the
        /// bare General_Position and General_Arround_Object mean the Transport types.
        /// </summary>
        public static Task<List<User.General_Arround_Object>> GetGeneralItemsNearPositionAsync(this iGARLATOR_User proxy, byte[] securityId, User.General_Position position)
        {
            return Task.Factory.FromAsync(proxy.BeginGet_General_Items, proxy.EndGet_General_Items, securityId, position, null);
        }

        public static Task<List<Public_Transport_Near_By_Route>> GetPublicTransportRoutesNearPositionAsync(this iGARLATOR_User proxy, byte[] securityId, User.General_Position position)
        {
            // Here the End method yields the list itself, so unlike the transport calls nothing is
            // unpacked.
            return Task.Factory.FromAsync(proxy.BeginGet_Routes_Around_Compressed, proxy.EndGet_Routes_Around_Compressed, securityId, position, null);
        }

        public static Task<List<Public_Transport_Near_By_Route>> GetPublicTransportRoutesFavFromPositionAsync(this iGARLATOR_User proxy, byte[] securityId, User.General_Position position)
        {
            return Task.Factory.FromAsync(proxy.BeginGet_Routes_Around_Compressed_No_Siri, proxy.EndGet_Routes_Around_Compressed_No_Siri, securityId, position, null);
        }

        public static Task<List<Agency>> GetAgenciesAsync(this iGARLATOR_User proxy)
        {
            return Task.Factory.FromAsync(proxy.BeginGet_Agencies, proxy.EndGet_Agencies, null);
        }
        #endregion

        #region Transport service
        public static async Task<Pattern_Flat_Item[]> GetLinePatternsAsync(this iGARLATOR_Public_Transport_Consumer proxy, byte[] securityId, DateTime date, bool fullInfo)
        {
            // TaskFactory.FromAsync takes at most three operation arguments, which here are
            // exactly securityId, date and fullInfo. An operation with more arguments would need
            // another way to wrap it.
            var data = await Task.Factory.FromAsync(proxy.BeginM_Get_Full_Flat_Routes_List_Compressed, proxy.EndM_Get_Full_Flat_Routes_List_Compressed, securityId, date, fullInfo, null);
            // Unpack turns the returned data into the list, and ToArray keeps a null as null
            // rather than making an empty array.
            return ToArray(CompressedData.Unpack<List<Pattern_Flat_Item>>(data));
        }

        public static async Task<Route_Details[]> GetTransportLineInfosAsync(this iGARLATOR_Public_Transport_Consumer proxy, byte[] securityId, Public_Transport_Route route, string shapeId)
        {
            var data = await Task.Factory.FromAsync(proxy.BeginM_Get_Public_Transport_Route_Details_Compressed, proxy.EndM_Get_Public_Transport_Route_Details_Compressed, securityId, route, shapeId, null);
            var info = CompressedData.Unpack<Public_Transport_Route_Extended_Info>(data);
            // Null comes back both when the unpacked info is null and when its Route_Info list is
            // null.
            return info == null ? null : ToArray(info.Route_Info);
        }

        public static async Task<Route_Pattern_Details[]> GetRoutePatternsAsync(this iGARLATOR_Public_Transport_Consumer proxy, byte[] securityId, Public_Transport_Route route, DateTime date)
        {
            var data = await Task.Factory.FromAsync(proxy.BeginM_Get_Public_Transport_Route_Schedule_Compressed, proxy.EndM_Get_Public_Transport_Route_Schedule_Compressed, securityId, route, date, null);
            return ToArray(CompressedData.Unpack<List<Route_Pattern_Details>>(data));
        }

        public static async Task<Questionnaire[]> GetQuestionnaireAsync(this iGARLATOR_Public_Transport_Consumer proxy, byte[] securityId)
        {
            var data = await Task.Factory.FromAsync(proxy.BeginM_Get_Questions_compressed, proxy.EndM_Get_Questions_compressed, securityId, null);
            return ToArray(CompressedData.Unpack<List<Questionnaire>>(data));
        }

        public static Task<bool> PostQuestionnaireResponseAsync(this iGARLATOR_Public_Transport_Consumer proxy, byte[] securityId, Questionnaire_Response[] items)
        {
            // As with positions above, a null items array throws when ToList runs, before the
            // request is sent.
            return Task.Factory.FromAsync(proxy.BeginM_Set_Questions_Answers, proxy.EndM_Set_Questions_Answers, securityId, items.ToList(), null);
        }

        public static async Task<General_Arround_Object[]> GetGeneralItemsNearBusPositionAsync(this iGARLATOR_Public_Transport_Consumer proxy, byte[] securityId, Public_Transport_Route route, General_Position position)
        {
            var data = await Task.Factory.FromAsync(proxy.BeginM_Get_Map_Items_for_Route_Compressed, proxy.EndM_Get_Map_Items_for_Route_Compressed, securityId, route, position, null);
            // General_Arround_Object and General_Position here are the Transport types named by
            // the aliases at the top.
            return ToArray(CompressedData.Unpack<List<General_Arround_Object>>(data));
        }

        /// <summary>
        /// Null in gives null out, and an empty list gives an empty array. Every transport method
        /// above may therefore return null, and callers must check for it.
        /// </summary>
        static T[] ToArray<T>(List<T> list)
        {
            return list == null ? null : list.ToArray();
        }
        #endregion
    }
}

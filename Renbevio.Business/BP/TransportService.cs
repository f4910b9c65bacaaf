/*
 * Wraps the transport client's calls for route patterns, route details, questionnaires, survey
 * answers and buses near a position. Every call first awaits a security id from the user service
 * and passes it as the first argument to the client. Array replies are turned into lists where the
 * method returns a list. Questionnaires are fetched once, on the first item lookup, and kept in
 * memory for later lookups.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Renbevio.Common.Extensions;
using Renbevio.Common.Infrastructure;
using Renbevio.Client;
using Renbevio.Client.Transport;

namespace Renbevio.Business.BP
{
    public class TransportService : ITransportService
    {
        private TransportClient _client;
        private IUserService _userService;
        /// <summary>
        /// Questionnaires cached by GetQuestionnaireItems; null until its first call.
        /// </summary>
        private List<Questionnaire> _surveys;

        public TransportService(IUserService userService)
        {
            _userService = userService;
            _client = new TransportClient();
        }

        /// <summary>
        /// Leaves the client, user service and cache unset; only the other constructor assigns
        /// them.
        /// </summary>
        public TransportService()
        {

        }

        /// <summary>
        /// fullInfo is passed through unchanged, and the patterns are always asked for today's
        /// date.
        /// </summary>
        public async Task<Pattern_Flat_Item[]> GetFlattenRoutes(bool fullInfo)
        {
            return await _client.GetLinePatternsAsync(await _userService.GetSecurityId(), DateTime.Today, fullInfo);

        }

        public async Task<Route_Details[]> GetRouteFullInfo(Public_Transport_Route route, string shapeId)
        {
            return await _client.GetTransportLineInfosAsync(await _userService.GetSecurityId(), route, shapeId);
        }

        public async Task<List<Route_Pattern_Details>> GetPatterns(Public_Transport_Route route, DateTime date)
        {
            var res = await _client.GetRoutePatternsAsync(await _userService.GetSecurityId(), route, date);

            return res.ToList();
        }

        public async Task<List<Questionnaire>> GetAllQuestionnaires()
        {
            var res = await _client.GetQuestionnaireAsync(await _userService.GetSecurityId());

            return res.ToList();
        }

        public async Task<List<User_Feedback_Item>> GetQuestionnaireItems(int id) 
        {
            // The list is filled once per instance and never refreshed, so questionnaires added on
            // the server later are not found here.
            if (_surveys == null) _surveys = await GetAllQuestionnaires();

            // Null when no questionnaire has that id.
            return _surveys.FirstOrDefault(s => s.Questionnaire_ID == id)?.Questionnaire_Items;
        }

        public async Task<bool> SendSurveys(Questionnaire_Response[] items)
        {
            return await _client.PostQuestionnaireResponseAsync(await _userService.GetSecurityId(), items);
        }

        public async Task<List<General_Arround_Object>> GetMovingBuses(Public_Transport_Route route, General_Position pos)
        {
            var res = await _client.GetGeneralItemsNearBusPositionAsync(await _userService.GetSecurityId(), route, pos);

            return res.ToList();
        }

        #region Privates

        #endregion
    }
}

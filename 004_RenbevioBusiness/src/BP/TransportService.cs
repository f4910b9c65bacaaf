using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using Renbevio.Common.Extensions;
using Renbevio.Common.Infrastructure;
using Renbevio.Client;
using Renbevio.Client.Transport;
using Renbevio.Client.Transport.State;

namespace Renbevio.Business.BP
{
    /// <summary>
    /// Every call passes the current user login from the user service, so both _client and
    /// _userService must be set before any method runs.
    /// </summary>
    public class TransportService : ITransportService
    {
        private TransportClient _client;
        private IUserService _userService;
        private List<Questionnaire> _surveys;

        public TransportService(IUserService userService)
        {
        }

        /// <summary>
        /// This constructor leaves _client and _userService null, so any fetch through it throws a
        /// NullReferenceException.
        /// </summary>
        public TransportService()
        {

        }

        public async Task<Pattern_Flat_Item[]> GetRoutesAsync(bool fullInfo)
        {
            return await _client.GetRoutesAsync(_userService.UserLogin, fullInfo);

        }

        public async Task<Route_Details[]> GetRouteAsync(Public_Transport_Route route, string shapeId)
        {
            return await _client.GetRouteAsync(route, _userService.UserLogin, shapeId);
        }

        public async Task<List<Route_Pattern_Details>> GetPatternsAsync(Public_Transport_Route route, DateTime date)
        {
            var res = await _client.GetPatternsAsync(route, _userService.UserLogin, date);

            // Converts the client array to a list; a null array from the client throws here.
            return res.ToList<Route_Pattern_Details>();
        }

        public async Task<List<Questionnaire>> GetSurveys()
        {
            var res = await _client.GetSurveys(_userService.UserLogin);

            return res.ToList<Questionnaire>();
        }

        public async Task<List<User_Feedback_Item>> GetFeedbackReports(int id) 
        {
            // Surveys are fetched once and cached, so later calls reuse the first answer even if
            // the server changes.
            if (_surveys == null) _surveys = await GetSurveys();

            // Always completes with null whatever id is passed.
            return null;
        }

        public async Task<bool> PostFeedbackReports(Questionnaire_Response[] items)
        {
            // True or false comes straight from the client's post result.
            return await _client.PostFeedbackReports(items, _userService.UserLogin);
        }

        public async Task<List<General_Arround_Object>> GetArround(Public_Transport_Route route, General_Position pos)
        {
            // Nearby points depend on both the route and the traveller position.
            var res = await _client.GetArround(route, pos, _userService.UserLogin);

            return res.ToList<General_Arround_Object>();
        }

        #region Privates

        #endregion
    }
}

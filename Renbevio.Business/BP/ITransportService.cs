/*
 * Declares the asynchronous transport lookups: flattened route patterns, route details for a
 * shape, route patterns on a given date, buses moving around a position, and questionnaires with
 * their items plus the sending of responses.
 */
using Renbevio.Client.Transport;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Renbevio.Business.BP
{
    public interface ITransportService
    {
        Task<Pattern_Flat_Item[]> GetFlattenRoutes(bool fullInfo);
        Task<Route_Details[]> GetRouteFullInfo(Public_Transport_Route route, string shapeId);
        Task<List<Questionnaire>> GetAllQuestionnaires();
        Task<List<User_Feedback_Item>> GetQuestionnaireItems(int id);
        Task<bool> SendSurveys(Questionnaire_Response[] items);
        Task<List<Route_Pattern_Details>> GetPatterns(Public_Transport_Route route, DateTime date);
        Task<List<General_Arround_Object>> GetMovingBuses(Public_Transport_Route route, General_Position pos);
    }
}

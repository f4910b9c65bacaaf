using Renbevio.Business.BP;
using Renbevio.Client.Transport;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Renbevio.Business.Services
{
    public class ReportService : IReportService
    {
        /// <summary>
        /// Transport used to send feedback and questionnaire responses, fixed at construction.
        /// </summary>
        private readonly ITransportService _transportService;

        /// <summary>
        /// Questionnaire responses and feedback items are kept in separate lists.
        /// </summary>
        private List<Questionnaire_Response> _questionnaires;
        private List<User_Feedback_Item> _items;

        public ReportService(ITransportService transportService)
        {
            _transportService = transportService;
            _items = new List<User_Feedback_Item>();
        }

        public void AddItem(User_Feedback_Item item)
        {
            _items.Add(item);
        }

        /// <summary>
        /// Sends the response with its own items (the feedback pop-up's category) and the items
        /// added so far; the added ones are kept for another try when the server refuses them.
        /// </summary>
        public async Task<bool> SendReport(Questionnaire_Response qr)
        {
            qr.Items = new List<User_Feedback_Item>(qr.Items ?? new List<User_Feedback_Item>());
            qr.Items.AddRange(_items);
            var sent = await _transportService.SendSurveys(new[] { qr });
            if (sent)
            {
                _items.Clear();
            }
            return sent;
        }
    }
}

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
        /// A response with items of its own (the feedback pop-up's category) is sent as it is; one
        /// without (the survey's) takes the items added so far, which are kept for another try
        /// when the server refuses them.
        /// </summary>
        public async Task<bool> SendReport(Questionnaire_Response qr)
        {
            var pending = qr.Items == null;
            if (pending)
            {
                qr.Items = new List<User_Feedback_Item>(_items);
            }
            var sent = await _transportService.SendSurveys(new[] { qr });
            if (sent && pending)
            {
                _items.Clear();
            }
            return sent;
        }
    }
}

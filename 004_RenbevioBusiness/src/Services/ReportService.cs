using Renbevio.Business.BP;
using Renbevio.Client.Transport;
using System.Collections.Generic;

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

        public ReportService() { }

        public void AddItem(User_Feedback_Item item) { }
    }
}

/*
 * Collects feedback through AddItem, which returns void, and sends a Questionnaire_Response with
 * SendReport, whose Task<bool> carries the outcome.
 */
using System.Threading.Tasks;
using Renbevio.Client.Transport;

namespace Renbevio.Business.Services
{
    public interface IReportService
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void AddItem(User_Feedback_Item item);
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        Task<bool> SendReport(Questionnaire_Response qr);
    }
}

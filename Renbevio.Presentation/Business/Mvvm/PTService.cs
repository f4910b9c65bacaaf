using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross;
using Renbevio.Business.BP;
using Renbevio.Client.Transport;

namespace Renbevio.Business.Mvvm
{
    /// <summary>
    /// The screens' calls to the transit server, over the app's transport service.
    /// </summary>
    public partial class PTService
    {
        public static PTService Current { get; } = new PTService();

        /// <summary>
        /// Hands the questionnaires of the scope, with their questions, to onResult.
        /// </summary>
        public async Task GetQuestionnaires(Questionnaire_Scopes scope, Action<List<Questionnaire>> onResult)
        {
            onResult(await Mvx.IoCProvider.Resolve<ITransportService>().GetAllQuestionnaires());
        }
    }
}

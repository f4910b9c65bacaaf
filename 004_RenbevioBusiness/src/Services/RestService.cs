using MvvmCross.Base;
using MvvmCross.Logging;
using Newtonsoft.Json;
using System.Net.Http;

namespace Renbevio.Business.Services
{
    public class RestService : IRestService
    {
        /// <summary>
        /// Both the JSON converter and the log are supplied by the caller and cannot be replaced
        /// afterwards.
        /// </summary>
        private readonly IMvxJsonConverter _jsonConverter;
        private readonly IMvxLog _mvxLog;

        public RestService(IMvxJsonConverter jsonConverter, IMvxLog mvxLog) { }
    }
}

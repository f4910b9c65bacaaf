/*
 * Sends one HTTP request per call and turns the JSON reply into a typed object. The injected
 * MvvmCross JSON converter both writes the request body and reads the reply. Each call creates and
 * disposes its own HttpClient and request message, so no state is shared between calls.
 */
using MvvmCross.Base;
using MvvmCross.Logging;
using Newtonsoft.Json;
using Renbevio.Common.Exceptions;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Renbevio.Business.Services
{
    public class RestService : IRestService
    {
        private readonly IMvxJsonConverter _jsonConverter;
        private readonly IMvxLog _mvxLog;

        public RestService(IMvxJsonConverter jsonConverter, IMvxLog mvxLog)
        {
            _jsonConverter = jsonConverter;
            _mvxLog = mvxLog;
        }

        /// <summary>
        /// Sends data as the JSON body (when given) and reads the JSON reply as TResult; a reply
        /// other than success is logged and thrown as a ServiceResponseException.
        /// </summary>
        public async Task<TResult> MakeApiCall<TResult>(string url, HttpMethod method, object data = null)
            where TResult : class
        {
            using (var client = new HttpClient())
            using (var request = new HttpRequestMessage(method, url))
            {
                if (data != null)
                {
                    request.Content = new StringContent(_jsonConverter.SerializeObject(data), Encoding.UTF8, "application/json");
                }
                // ConfigureAwait(false) lets the rest of the method resume off the caller's
                // context. The body is read before the status check so that a failed reply's text
                // goes into the exception.
                var response = await client.SendAsync(request).ConfigureAwait(false);
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                {
                    var ex = new ServiceResponseException(response, body);
                    _mvxLog.ErrorException("{0} {1} failed", ex, method, url);
                    throw ex;
                }
                return _jsonConverter.DeserializeObject<TResult>(body);
            }
        }
    }
}

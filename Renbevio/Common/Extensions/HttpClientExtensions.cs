using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Renbevio.Common.Extensions
{
    /// <summary>
    /// JSON Client に関する機能を拡張します。拡張メソッドです。
    /// </summary>
    public static class HttpClientExtensions
    {
        /// <summary>
        /// 指定された URI に GET 要求を送信します。
        /// </summary>
        /// <param name="client">HTTP接続クライアント。</param>
        /// <param name="relativeUrl">URI 文字列。</param>
        public static async Task<HttpResponseMessage> GetAsync(this HttpClient client, string relativeUrl)
        {
            // ResponseContentRead makes the task complete only after the whole body is buffered,
            // so later reads of Content do not wait on the network.
            return await client.GetAsync(relativeUrl, HttpCompletionOption.ResponseContentRead).ConfigureAwait(false);
        }

        /// <summary>
        /// 指定された URI に POST 要求を送信します。
        /// </summary>
        /// <typeparam name="TRequest">publicな入力クラス。</typeparam>
        /// <param name="client">HTTP接続クライアント。</param>
        /// <param name="relativeUrl">URI 文字列。</param>
        /// <param name="content">送信したいpublicな入力クラス。</param>
        public static async Task<HttpResponseMessage> PostAsJsonAsync<TRequest>(this HttpClient client, string relativeUrl, TRequest content)
        {
            // A null content serializes to the JSON text "null", so the request still carries a
            // body.
            var jsonPayload = JsonConvert.SerializeObject(content);

            // RelativeOrAbsolute lets a relative string resolve against the client's BaseAddress,
            // while an absolute one is used as given; a null string throws here before any request
            // is sent.
            return await client.SendJsonAsync(HttpMethod.Post, new Uri(relativeUrl, UriKind.RelativeOrAbsolute), jsonPayload).ConfigureAwait(false);
        }

        /// <summary>
        /// 指定された URI に PUT 要求を送信します。
        /// </summary>
        /// <typeparam name="TRequest">publicな入力クラス。</typeparam>
        /// <param name="client">HTTP接続クライアント。</param>
        /// <param name="relativeUrl">URI 文字列。</param>
        /// <param name="content">送信したいpublicな入力クラス。</param>
        public static async Task<HttpResponseMessage> PutAsJsonAsync<TRequest>(this HttpClient client, string relativeUrl, TRequest content)
        {
            var jsonPayload = JsonConvert.SerializeObject(content);

            return await client.SendJsonAsync(HttpMethod.Put, new Uri(relativeUrl, UriKind.RelativeOrAbsolute), jsonPayload).ConfigureAwait(false);
        }

        /// <summary>
        /// 指定された URI に DELETE 要求を送信します。
        /// </summary>
        /// <param name="client">HTTP接続クライアント。</param>
        /// <param name="relativeUrl">URI 文字列。</param>
        public static async Task<HttpResponseMessage> DeleteAsync(this HttpClient client, string relativeUrl)
        {
            // DELETE does not go through SendJsonAsync, so a non-success status is returned to the
            // caller instead of thrown.
            return await client.DeleteAsync(relativeUrl).ConfigureAwait(false);
        }

        /// <summary>
        /// 指定された URI に PATCH 要求を送信します。
        /// </summary>
        /// <typeparam name="TRequest">publicな入力クラス。</typeparam>
        /// <param name="client">HTTP接続クライアント。</param>
        /// <param name="relativeUrl">URI 文字列。</param>
        /// <param name="content">送信したいpublicな入力クラス。</param>
        public static async Task<HttpResponseMessage> PatchAsJsonAsync<TRequest>(this HttpClient client, string relativeUrl, TRequest content)
        {
            var jsonPayload = JsonConvert.SerializeObject(content);

            // The method is built from its name, so the server receives exactly the verb string
            // "PATCH".
            return await client.SendJsonAsync(new HttpMethod("PATCH"), new Uri(relativeUrl, UriKind.RelativeOrAbsolute), jsonPayload).ConfigureAwait(false);
        }

        /// <summary>
        /// 指定された URI に JSON 文字列を本文とする要求を送信します。
        /// </summary>
        /// <param name="client">HTTP接続クライアント。</param>
        /// <param name="method">HTTP メソッド。</param>
        /// <param name="requestUri">要求先の URI。</param>
        /// <param name="jsonPayload">送信する JSON 文字列。</param>
        private static async Task<HttpResponseMessage> SendJsonAsync(this HttpClient client, HttpMethod method, Uri requestUri, string jsonPayload)
        {
            // The body is sent as UTF-8 with the media type application/json, whatever the
            // serializer settings elsewhere.
            var request = new HttpRequestMessage(method, requestUri)
            {
                Content = new StringContent(jsonPayload, Encoding.UTF8, "application/json")
            };

            // Same buffering as GetAsync, so the error branch below can read the body without a
            // second network wait.
            var response = await client.SendAsync(request, HttpCompletionOption.ResponseContentRead).ConfigureAwait(false);

            // Only POST, PUT and PATCH pass through this check, so those callers only ever get a
            // success status back; GET and DELETE return any status.
            if (!response.IsSuccessStatusCode)
            {
                var responseBody = await response.Content.ReadAsStringAsync();
                response.Dispose();
                request.Dispose();
                // The message has the form "404 Not Found: {body}", with the numeric code first so
                // it can be parsed or logged as is.
                throw new HttpRequestException($"{(int)response.StatusCode} {response.ReasonPhrase}: {responseBody}");
            }

            return response;
        }
    }
}

/*
 * Exception for a failed HTTP response that keeps the response, its status and its body. The
 * constructor builds the message from the numeric status code, the reason phrase and the body, and
 * sets the client-error and server-error flags once.
 */
using System;
using System.Net;
using System.Net.Http;

namespace Renbevio.Common.Exceptions
{
    /// <summary>
    /// 例外情報の詳細を、処理記録表反映部に通報します。
    /// </summary>
    public class ServiceResponseException : Exception
    {
        /// <summary>
        /// HTTPアクセスの動作結果状態。
        /// </summary>
        public HttpStatusCode StatusCode { get; private set; }

        /// <summary>
        /// The whole response message is kept, so callers can inspect its headers as well as its
        /// status.
        /// </summary>
        public HttpResponseMessage Response { get; private set; }

        /// <summary>
        /// クライアント エラー のHTTP状態コードの範囲の要求メッセージを表すかどうかを示す HttpResponseMessage値を取得します。
        /// </summary>
        public bool IsClientError { get; }

        /// <summary>
        /// サーバ エラー の状態コードの範囲の要求メッセージを表すかどうかを示す値 HttpResponseMessage を取得します。
        /// </summary>
        public bool IsServerError { get; }

        public string ResponseBody { get; private set; }

        public ServiceResponseException(HttpResponseMessage response, string responseBody)
            : base($"{(int)response.StatusCode} {response.ReasonPhrase}: {responseBody}")
        {
            Response = response;
            StatusCode = response.StatusCode;
            ResponseBody = responseBody;
            // For example, 404 sets this to true, while 399 and 500 leave it false.
            IsClientError = (int)StatusCode >= 400 && (int)StatusCode < 500;
            // Any code of 500 or above counts, so 503 sets this to true; this flag and
            // IsClientError are never both true.
            IsServerError = (int)StatusCode >= 500;
        }
    }
}

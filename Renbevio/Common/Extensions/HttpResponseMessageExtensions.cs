/*
 * Awaits a pending HTTP response, reads its body as a string, and deserializes that string into
 * the requested type using the given Newtonsoft.Json settings.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Renbevio.Common.Extensions
{
    /// <summary>
    /// サーバ応答 メッセージをJSONデータにデシリアライズします。拡張メソッド（拡張文法）です。
    /// </summary>
    public static class HttpResponseMessageExtensions
    {
        /// <summary>
        /// サーバ応答 メッセージをJSONデータにデシリアライズします。拡張メソッド（拡張文法）です。
        /// </summary>
        /// <typeparam name="T">返却データのクラス型名。</typeparam>
        /// <param name="task">タスクオブジェクト。</param>
        /// <param name="serializerSettings">クラスプロパティ名を文字列変換する方式。</param>
        public static async Task<T> ReadContentAsJsonAsync<T>(this Task<HttpResponseMessage> task, JsonSerializerSettings serializerSettings)
        {
            // The using block disposes the response once its body has been read, so callers
            // receive only the deserialized object.
            using (var response = await task.ConfigureAwait(false))
            {
                var json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // The body is read and deserialized whatever the status code is.
                return JsonConvert.DeserializeObject<T>(json, serializerSettings);
            }
        }
    }
}

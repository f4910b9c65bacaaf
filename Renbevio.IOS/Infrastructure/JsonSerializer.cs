/*
 * Reads and writes JSON through Newtonsoft.Json, with one settings object shared by every call,
 * for the app's serializer interface and for the MvvmCross JSON converter and text serializer. The
 * MvvmCross generic and serialize methods forward to Deserialize and Serialize. The overload that
 * takes a Type calls JsonConvert itself, with the same settings.
 */
using Renbevio.Common.Infrastructure;
using Renbevio.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Renbevio.IOS.Infrastructure
{
    public class JsonSerializer : ISerializer, MvvmCross.Base.IMvxJsonConverter, MvvmCross.Base.IMvxTextSerializer
    {
        /// <summary>
        /// Null members are left out of what is written.
        /// </summary>
        private readonly JsonSerializerSettings _settings;

        public JsonSerializer()
        {
            _settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
        }

        public T Deserialize<T>(string serialized)
        {
            return JsonConvert.DeserializeObject<T>(serialized, _settings);
        }

        public string Serialize(object item)
        {
            return JsonConvert.SerializeObject(item, _settings);
        }

        public T DeserializeObject<T>(string inputText)
        {
            return Deserialize<T>(inputText);
        }

        public object DeserializeObject(System.Type type, string inputText)
        {
            // The target type is chosen at run time, so callers get an object back and must cast
            // it.
            return JsonConvert.DeserializeObject(inputText, type, _settings);
        }

        public string SerializeObject(object toSerialise)
        {
            return Serialize(toSerialise);
        }
    }
}

using Renbevio.Common.Infrastructure;
using Renbevio.Business.BusinessManager;
using Renbevio.Client;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Renbevio.IOS.Infrastructure
{
    public class JsonSerializer : ISerializer, MvvmCross.Base.IMvxJsonConverter, MvvmCross.Base.IMvxTextSerializer
    {
        /// <summary>
        /// The settings field is never assigned and stays null.
        /// </summary>
        private readonly JsonSerializerSettings _settings;

        public JsonSerializer()
        {

        }
    }
}

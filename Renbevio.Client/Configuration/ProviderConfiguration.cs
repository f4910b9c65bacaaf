using System;
using System.IO;
using System.Linq;
using Renbevio.Client.User;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Renbevio.Client.Configuration
{
    /// <summary>
    /// Points at the embedded agency list resource also named in the client constructors' URL
    /// lookup.
    /// </summary>
    public class ProviderConfiguration
    {
        const string AGENCY_FILE = "Renbevio.Client.Standard.Configuration.AgencyList.json";

        /// <summary>
        /// The setting that points the services at another server: its scheme, host and port
        /// (such as http://127.0.0.1:5080) replace those of the agency list's address.
        /// </summary>
        public const string SERVER_SETTING = "RENBEVIO_SERVER";

        /// <summary>
        /// The service address that the agency list gives for key, moved to the server that
        /// RENBEVIO_SERVER names when it is set.
        /// </summary>
        public static string GetFullURL(string resource, string key)
        {
            string json;
            using (var stream = typeof(ProviderConfiguration).Assembly.GetManifestResourceStream(resource ?? AGENCY_FILE))
            using (var reader = new StreamReader(stream))
            {
                json = reader.ReadToEnd();
            }
            var entry = JArray.Parse(json).FirstOrDefault(e => (string)e["Key"] == key);
            if (entry == null)
            {
                throw new ArgumentException($"No server '{key}' in {resource}.", nameof(key));
            }
            var url = new Uri((string)entry["Url"]);
            var server = Environment.GetEnvironmentVariable(SERVER_SETTING);
            return string.IsNullOrEmpty(server) ? url.ToString() : new Uri(new Uri(server), url.PathAndQuery).ToString();
        }
    }
}

using Renbevio.Client.User;
using Newtonsoft.Json;

namespace Renbevio.Client.Configuration
{
    /// <summary>
    /// Points at the embedded agency list resource also named in the client constructors' URL
    /// lookup.
    /// </summary>
    public class ProviderConfiguration
    {
        const string AGENCY_FILE = "Renbevio.Client.Standard.Configuration.AgencyList.json";
    }
}

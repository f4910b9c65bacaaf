using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System.Text.RegularExpressions;

namespace Renbevio.Common.Utils
{
    /// <summary>
    /// Contract resolver meant for API fields whose names contain underscores.
    /// </summary>
    public class UnderscoreMappingResolver : DefaultContractResolver
    {
        /// <summary>
        /// Matches an underscore plus the next word character, such as "_n" in "long_name".
        /// </summary>
        readonly Regex _regex = new Regex(@"_\w");
    }
}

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

        /// <summary>
        /// Maps a property such as LongName onto the API field long_name: each upper-case letter
        /// after the first starts a new underscore-joined word.
        /// </summary>
        protected override string ResolvePropertyName(string propertyName)
        {
            var snake = Regex.Replace(propertyName, @"(?<=[a-z0-9])([A-Z])", "_$1").ToLowerInvariant();
            // A name that already holds underscores is the field's own name and is kept.
            return _regex.IsMatch(propertyName) ? propertyName : snake;
        }
    }
}

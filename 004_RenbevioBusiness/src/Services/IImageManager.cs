using Renbevio.Common.Infrastructure;

using System.Collections.Generic;

namespace Renbevio.Business.Services
{
    public interface IImageManager
    {
        /// <summary>
        /// ar holds the agency ids whose logos are fetched.
        /// </summary>
        void GetLogosAround(string baseUrl, List<int> ar);

        /// <summary>
        /// The path and URL variants take the same agency id.
        /// </summary>
        string GetImagePathForLogo(int agencyId);

        string GetImageUrlForLogo(int agencyId);
    }
}

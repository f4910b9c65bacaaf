using Renbevio.Common.Infrastructure;

using System.Collections.Generic;

namespace Renbevio.Business.Services
{
    public interface IImageManager
    {
        /// <summary>
        /// agencyIds holds the agency ids whose logos are fetched.
        /// </summary>
        void GetLogosAround(string baseUrl, List<int> agencyIds);

        /// <summary>
        /// The path and URL variants take the same agency id.
        /// </summary>
        string GetImagePathForLogo(int agencyId);

        string GetImageUrlForLogo(int agencyId);
    }
}

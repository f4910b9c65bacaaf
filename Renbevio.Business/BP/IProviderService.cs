using Renbevio.Client.User;
using Renbevio.Common.Google;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Renbevio.Business.BP
{
    /// <summary>
    /// Synchronous; callers get the agency list without awaiting.
    /// </summary>
    public interface IProviderService
    {
        List<Agency> GetAgenciesAround();

        /// <summary>
        /// The rider's position on the map, or the map centre while there is none.
        /// </summary>
        Task<Location> GetCurrentAsync();
    }
}

using Renbevio.Client.User;
using System.Collections.Generic;

namespace Renbevio.Business.BP
{
    /// <summary>
    /// Synchronous; callers get the agency list without awaiting.
    /// </summary>
    public interface IProviderService
    {
        List<Agency> GetAgenciesAround();
    }
}

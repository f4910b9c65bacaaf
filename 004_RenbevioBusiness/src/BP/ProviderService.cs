using System.Collections.Generic;
using Renbevio.Common.Infrastructure;
using Renbevio.Client;
using Renbevio.Common.Enums;
using Renbevio.Client.Configuration;
using Renbevio.Client.User;

namespace Renbevio.Business.BP
{
    /// <summary>
    /// Keeps the list of agencies found around the traveller.
    /// </summary>
    public class ProviderService : IProviderService
    {
        private List<Agency> _agenciesAround;

        public ProviderService()
        {
        }
    }
}

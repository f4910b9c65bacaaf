using Newtonsoft.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Renbevio.Client
{
    /// <summary>
    /// Shared base for the service clients; each subclass sets _serverOk before calling its proxy.
    /// </summary>
    public abstract class BaseClient
    {
        protected bool _serverOk;

        protected const string TARGET_SERVER = "kotol";
        protected const string TARGET_IP = "transit-service.example:8080";

        public string TargetServer { get; } = TARGET_SERVER;

        /// <summary>
        /// How many failed calls in a row the monitoring allows before it reports an outage.
        /// </summary>
        public int MaxFails { get; set; }
    }
}

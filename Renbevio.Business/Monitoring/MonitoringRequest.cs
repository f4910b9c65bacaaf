namespace Renbevio.Business.Monitoring
{
    /// <summary>
    /// A monitoring check asked of the server by its name. The gateway's checks take no
    /// parameter and always go to the configured server, so only the name is kept.
    /// </summary>
    public class MonitoringRequest
    {
        public MonitoringRequest(string name, string parameter, string target)
        {
            Name = name;
        }

        public string Name { get; }
    }
}

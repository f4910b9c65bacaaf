namespace Renbevio.Common.Messages
{
    /// <summary>
    /// News the map sends to the app's screens, named by its type.
    /// </summary>
    public class RenbevioMessage
    {
        public string Type { get; set; }
    }
}

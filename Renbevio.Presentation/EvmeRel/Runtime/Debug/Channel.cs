namespace EvmeRel.Runtime.Debug
{
    /// <summary>
    /// Writes trace lines to the debug output, each under the name of its channel.
    /// </summary>
    public static class Channel
    {
        public static void WriteLine(string channel, object value, string message)
        {
            System.Diagnostics.Debug.WriteLine(value + " " + message, channel);
        }
    }
}

namespace CommonCS
{
    /// <summary>
    /// Fixed settings of the map.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// The colour of a route line drawn without a colour of its own, as 0xRRGGBB.
        /// </summary>
        public int SearchColorDefault
        {
            get
            {
                return 0x007AFF;
            }
        }
    }
}

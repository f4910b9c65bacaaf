namespace Renbevio.Presentation
{
    public static partial class Constants
    {
        /// <summary>
        /// Seconds between two refreshes of what a screen shows in the background.
        /// </summary>
        public const int BackgroundInterval = 30;
    }
}

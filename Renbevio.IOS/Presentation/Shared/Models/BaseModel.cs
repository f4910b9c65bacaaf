namespace Renbevio.Presentation.Shared.Models
{
    /// <summary>
    /// What the shared models know of the platform they run on.
    /// </summary>
    public static class BaseModel
    {
        public enum ENV_TYPE
        {
            ANDROID,
            IOS
        }

        /// <summary>
        /// Set by the first screen of each platform.
        /// </summary>
        public static ENV_TYPE ENV { get; set; }
    }
}

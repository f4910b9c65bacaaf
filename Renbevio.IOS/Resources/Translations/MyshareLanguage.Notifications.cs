namespace Renbevio.IOS.Resources.Translations
{
    /// <summary>
    /// The names of the app's own notifications.
    /// </summary>
    public static partial class MyshareLanguage
    {
        /// <summary>
        /// Posted when the app changes its display mode; screens redraw their controls for it.
        /// </summary>
        public const string notiChangeMode = "notiChangeMode";
    }
}

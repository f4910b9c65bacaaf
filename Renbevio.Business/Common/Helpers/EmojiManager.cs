namespace Renbevio.Business.Common.Helpers
{
    /// <summary>
    /// Emoji as the labels show them.
    /// </summary>
    public static class EmojiManager
    {
        /// <summary>
        /// The emoji's text; a label shows it as it is.
        /// </summary>
        public static string EmojiText(string emoji)
        {
            return emoji;
        }
    }
}

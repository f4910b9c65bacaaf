namespace Renbevio.Common.Constants
{
    /// <summary>
    /// Paths of the pages the app shows from the transit server.
    /// </summary>
    public static class URLConsts
    {
        public const string urlGames = "/games/";
    }
}

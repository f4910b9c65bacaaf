/*
 * Fixed English words for the feedback screens' date, route, time and direction fields and for
 * their yes and no answers.
 */
namespace Renbevio.IOS.Resources.Translations
{
    /// <summary>
    /// Short captions of the feedback screens.
    /// </summary>
    public static class MetaText
    {
        public const string txtdate = "Date";
        public const string txtroute = "Route";
        public const string txttime = "Time";
        public const string txtdirection = "Direction";
        public const string yes = "Yes";
        public const string no = "No";
    }
}

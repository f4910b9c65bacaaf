namespace Renbevio.Constants
{
    /// <summary>
    /// The names of the eight compass sectors, clockwise from north, in English and in Chinese.
    /// </summary>
    public static class Directions
    {
        public static readonly string[] Headings_En = { "N", "NE", "E", "SE", "S", "SW", "W", "NW" };

        public static readonly string[] Headings_Tw = { "北", "東北", "東", "東南", "南", "西南", "西", "西北" };
    }
}

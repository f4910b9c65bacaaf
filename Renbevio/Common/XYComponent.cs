namespace Renbevio.Common
{
    /// <summary>
    /// A point on the map: X is the longitude, Y the latitude.
    /// </summary>
    public class XYComponent
    {
        public double X { get; set; }

        public double Y { get; set; }
    }
}

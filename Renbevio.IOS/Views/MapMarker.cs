using MapKit;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// The marker of the place a trip detail centres the map on.
    /// </summary>
    public class MapMarker : MKPointAnnotation
    {
    }
}

// Stand-in for System.Device.Location.GeoCoordinate of the .NET Framework's System.Device
// assembly, which .NET does not ship. Only the older (tempuri) transport data classes name it.
namespace System.Device.Location
{
    public class GeoCoordinate
    {
    }
}

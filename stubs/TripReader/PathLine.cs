// Stand-in for TripReaderDataTypes.PathLine of the trip-reader library, which is not to be had.
// Only the older (tempuri) transport data classes name it.
namespace TripReaderDataTypes
{
    public class PathLine
    {
    }
}

using System;

namespace Renbevio.Common.Helper
{
    /// <summary>
    /// Requests for the map's route lines.
    /// </summary>
    public static class RenbevioHTTPMethods
    {
        /// <summary>
        /// Corners, in map points, of the line last fetched; null while none is known.
        /// </summary>
        public static XYComponent zoomLowerRight;
        public static XYComponent zoomUpperLeft;

        /// <summary>
        /// No service here gives a line's coordinates by its shape id alone, so no corners are
        /// known and done runs at once with false.
        /// </summary>
        public static void GetCoordinateOnMap(string shapeId, Action<bool> done)
        {
            zoomLowerRight = null;
            zoomUpperLeft = null;
            done(false);
        }
    }
}

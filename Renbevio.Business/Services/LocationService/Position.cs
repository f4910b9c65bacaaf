/*
 * Plain data for one location fix: Position is a mutable holder of latitude, longitude, error and
 * time with no checks on any value, and PositionExtensions carries one shared static TimeSpan.
 */
using System;

namespace Renbevio.Business.Services.LocationService
{
    public static class PositionExtensions
    {
        /// <summary>
        /// This is a public static field that is not readonly, so it is TimeSpan.Zero until some
        /// code assigns it, and every reader sees any assignment.
        /// </summary>
        public static TimeSpan ValidCoordinateTime;
    }
    public class Position
    {
        private float _error;
        private DateTime _time;
        private double _latitude;
        private double _longitude;
        public float Error
        {
            get
            {
                return _error;
            }
            set
            {
                _error = value;
            }
        }
        public DateTime Time
        {
            get
            {
                return _time;
            }
            set
            {
                _time = value;
            }
        }
        public double Latitude
        {
            get
            {
                return _latitude;
            }
            set
            {
                _latitude = value;
            }
        }
        public double Longitude
        {
            get
            {
                return _longitude;
            }
            set
            {
                _longitude = value;
            }
        }
    }
}

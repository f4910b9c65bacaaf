/*
 * Turns a leg's transport type into text for a binding; bus and subway each have their own case,
 * and any other type falls to the default.
 */
using System;
using Renbevio.Common;
using MvvmCross.Converters;


namespace Renbevio.IOS.Views
{
    public class TripDetailTypeConverter : MvxValueConverter<TransportType, string>
    {
        protected override string Convert(TransportType value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Every branch returns an empty string, so no transport type yields text yet.
            switch (value)
            {
                case TransportType.bus_trip_planner:
                    return "";
                case TransportType.subway_trip_planner:
                    return "";
                // Walks and any type not listed land here.
                default:
                    return "";

            }

        }
    }
}

using System;
using System.Globalization;
using System.IO;
using Foundation;
using MvvmCross.Converters;
using Renbevio.Common;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// The bytes of the app's image of that name (a png in the bundle), or null when the bundle
    /// has none.
    /// </summary>
    public static class BundleImage
    {
        public static byte[] Bytes(string name)
        {
            var path = NSBundle.MainBundle.PathForResource(name, "png");
            return path != null && File.Exists(path) ? File.ReadAllBytes(path) : null;
        }
    }

    /// <summary>
    /// The icon of a leg's way of travel: walk, bus or subway.
    /// </summary>
    public class TransitToByteConverter : MvxValueConverter<TransportType, byte[]>
    {
        protected override byte[] Convert(TransportType value, Type targetType, object parameter, CultureInfo culture)
        {
            return BundleImage.Bytes(value.ToString());
        }
    }

    /// <summary>
    /// The line drawn beside a leg: dotted for a walk, solid for a ride.
    /// </summary>
    public class TransitToLineByteConverter : MvxValueConverter<TransportType, byte[]>
    {
        protected override byte[] Convert(TransportType value, Type targetType, object parameter, CultureInfo culture)
        {
            return BundleImage.Bytes((value == TransportType.man_trip_planner ? TripDetailStep.line_teen : TripDetailStep.line_tick).ToString());
        }
    }

    /// <summary>
    /// The arrow of a leg's steps: collapse when they show, expand when they are hidden.
    /// </summary>
    public class BoolArrowToByteConverter : MvxValueConverter<bool, byte[]>
    {
        protected override byte[] Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return BundleImage.Bytes((value ? ExpandingSteps.collapse_steps : ExpandingSteps.expand_steps).ToString());
        }
    }
}

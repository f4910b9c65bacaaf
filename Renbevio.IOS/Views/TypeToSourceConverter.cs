using System;
using CoreAnimation;
using CoreGraphics;
using Foundation;
using UIKit;
using MvvmCross.Platforms.Ios;
using MvvmCross.Platforms.Ios.Views;
using CoreLocation;
using MvvmCross.ViewModels;
using MvvmCross.Platforms.Ios.Binding.Views;
using MapKit;
using MvvmCross;
using MvvmCross.Converters;
using Renbevio.Common.Infrastructure;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// Whatever the input, the result is always the same metro image name.
    /// </summary>
    public class TypeToSourceConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "trip_detail_type_metro.png";
        }
    }

    /// <summary>
    /// Whatever the input, the result is always the same bus image name.
    /// </summary>
    public class BusCellImgToSourceConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return "bus_blue.png";
        }
    }
}

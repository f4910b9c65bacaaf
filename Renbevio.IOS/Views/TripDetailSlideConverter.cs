using System;
using Renbevio.Common;
using MvvmCross.Converters;


namespace Renbevio.IOS.Views
{
    public class TripDetailSlideConverter : MvxValueConverter<ExpandingSteps, string>
    {
        protected override string Convert(ExpandingSteps value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value.ToString();
        }
    }
}

using System;
using System.Globalization;
using MvvmCross.Converters;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// Shows a date, a time span or a number in the format given as parameter, e.g. "HH:mm" for
    /// the hour of a date or "0" for whole metres.
    /// </summary>
    public class DateFormatConverter : MvxValueConverter<IFormattable, string>
    {
        protected override string Convert(IFormattable value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString(parameter as string, CultureInfo.InvariantCulture);
        }
    }
}

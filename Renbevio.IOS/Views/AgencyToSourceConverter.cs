using System;
using MvvmCross.Converters;

namespace Renbevio.IOS.Views
{
    public class AgencyToSourceConverter : MvxValueConverter<int, string>
    {
        protected override string Convert(int value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Example: agency 2 gives "agency_asm.png"; 0, negative or unknown ids fall back to
            // "agency_customer.png".
            var baseName = @"agency_";
            switch (value)
            {
                case 1:
                    return $"{baseName}tim.png";
                case 2:
                    return $"{baseName}asm.png";
                case 3:
                    return $"{baseName}act.png";
                case 4:
                    return $"{baseName}mert.png";
                default:
                    return $"{baseName}customer.png";
            }
        }
    }
}

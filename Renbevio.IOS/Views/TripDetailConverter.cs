using System;
using Renbevio.Business.Common.Helpers;
using Renbevio.Common;

using MvvmCross.Converters;


namespace Renbevio.IOS.Views
{
    public class TripDetailConverter : MvxValueConverter<TripDetailStep, string>
    {
        protected override string Convert(TripDetailStep value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The step is ignored; every step gets the same walking emoji text.
            return EmojiManager.EmojiText("🚶");
        }
    }
}

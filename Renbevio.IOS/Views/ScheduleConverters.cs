/*
 * MvvmCross value converters for the schedule screens: a list of minute strings into one line, a
 * date into day-and-date text, and a bool into its opposite for Hidden bindings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using MvvmCross.Converters;

namespace Renbevio.IOS.Views
{
    /// <summary>
    /// The minutes of one hour, side by side.
    /// </summary>
    public class ScheduleHoursConverter : MvxValueConverter<List<string>, string>
    {
        protected override string Convert(List<string> value, Type targetType, object parameter, CultureInfo culture)
        {
            // For ["05", "35"] the label reads "05 35"; a null list gives null rather than an
            // empty string.
            return value == null ? null : string.Join(" ", value);
        }
    }

    /// <summary>
    /// The day a timetable is for, e.g. "Mon 06/07/2026".
    /// </summary>
    public class ScheduleDateConverter : MvxValueConverter<DateTime, string>
    {
        protected override string Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            // The day name follows the binding's culture.
            return value.ToString("ddd dd/MM/yyyy", culture);
        }
    }

    public class ScheduleNotConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }
    }
}

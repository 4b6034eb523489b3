/*
 * Formats a DateTime for binding as month/day/four-digit year with a 12-hour clock and an AM/PM
 * designator, and ignores the culture argument.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace SolteRex.Core.Converters
{
    public class DateTimeValueConverter : MvxValueConverter<DateTime>
    {
        protected override object Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString("MM/dd/yyyy hh:mm tt");
        }
    }
}

/*
 * Formats a DateTime for binding as month/day/four-digit year only, dropping the time of day and
 * ignoring the culture argument.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace SolteRex.Core.Converters
{
    public class DateValueConverter : MvxValueConverter<DateTime>
    {
        protected override object Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
        {
            return value.ToString("MM/dd/yyyy");
        }
    }
}

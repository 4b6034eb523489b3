/*
 * Converts a decimal count of minutes to hours as a two-decimal string with group separators; for
 * example, 90 becomes 1.50.
 */
using System;
using System.Globalization;
using System.Windows;
using MvvmCross.Platform.Converters;

namespace SolteRex.Core.Converters
{
    public class MinutesToHoursValueConverter : MvxValueConverter<Decimal>
    {
        protected override object Convert(Decimal value, Type targetType, object parameter, CultureInfo culture)
        {
            return (value/60).ToString("N2");
        }
    }
}

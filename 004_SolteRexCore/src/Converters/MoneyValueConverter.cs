/*
 * Binding converter between numbers and money text: Convert shows any value
 * System.Convert.ToDecimal accepts with two decimals, and ConvertBack parses the trimmed text,
 * giving 0 when it is null or does not parse.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace SolteRex.Core.Converters
{
    public class MoneyValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return "";
            // N2 follows the thread's current culture, not the culture argument: 1234.5 shows as
            // 1,234.50 under en-US.
            return System.Convert.ToDecimal(value).ToString("N2");
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            decimal number;
            if (value != null && Decimal.TryParse(value.ToString().Trim(), out number))
            {
                return number;
            }
            return 0m;
        }
    }
}

/*
 * Formats a bound number as a dollar string and parses such text back to a double. A
 * case-insensitive "debitstyle" parameter selects debit formatting, and FormatNumber builds "$ "
 * followed by the N2 text of the amount.
 */
using System;
using System.Globalization;
using System.Text;
using MvvmCross.Platform.Converters;

namespace SolteRex.Core.Converters
{
    public class MoneyDollarValueConverter : MvxValueConverter
    {
        private enum FormatStyle
        {
            None,
            DebitStyle
        }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var style = FormatStyle.None;
            if (parameter != null && !String.IsNullOrEmpty(parameter.ToString()) &&

                (parameter.ToString().ToLower() == "debitstyle"))
            {
                style = FormatStyle.DebitStyle;
            }


            var dollarAmount = System.Convert.ToDecimal(value);

            return FormatNumber(dollarAmount, style);
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            double number;
            // Every dollar sign and any surrounding spaces are stripped before parsing, and
            // unparseable text yields 0 as a double.
            if (Double.TryParse(value.ToString().Replace("$", "").Trim(), out number))
            {
                return number;
            }
            return 0d;
        }

        private System.String FormatNumber(Decimal value, FormatStyle style)
        {
            var builder = new StringBuilder("$ ");
            var number = value.ToString("N2");

            // Under a culture such as en-US, 12.5 in debit style gives "$ -12.50". -12.5 gives "$
            // -12.50" in either style, because N2 already carries the sign. Zero gives "$ 0.00".
            if (value > Decimal.Zero)
            {
                if (style == FormatStyle.DebitStyle)
                {
                    builder.Append("-");
                    builder.Append(number);
                }
                else
                {
                    builder.Append(number);
                }
            }
            else
            {
                builder.Append(number);
            }
            return builder.ToString();
        }
    }
}

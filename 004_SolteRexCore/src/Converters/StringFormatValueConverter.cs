/*
 * Binding converter that uses the binding parameter as a composite format string, so parameter
 * "{0} mi" with 3 gives "3 mi"; without a parameter it uses ToString, and null shows as empty.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace SolteRex.Core.Converters
{
    public class StringFormatValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (parameter == null) return value == null ? "" : value.ToString();
            return String.Format(parameter.ToString(), value);
        }
    }
}

/*
 * Formats decimal or double prices for display and parses edited text back to decimal. Precision
 * is two places, or five when the global mobile settings ask for extended price decimals. Zero
 * shows as an empty string, and other types fall through to ToString.
 */
using System;
using System.Globalization;
using GarviLio.Core;
using MvvmCross.Platform.Converters;

namespace SolteRex.Core.Converters
{
    public class PriceValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;

            var format = "N2";
            if (Globals.MobileSettings != null && Globals.MobileSettings.IsExtendedPriceDecimals) format = "N5";
            if (value is decimal) 
                return (decimal)value == decimal.Zero ? "" : ((decimal) value).ToString(format);
            if (value is double) 
                return Math.Abs((double)value - 0d) < double.Epsilon ? "" : ((double)value).ToString(format);
            return value.ToString();
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or empty text becomes null rather than zero, while unparseable text becomes 0.
            if (value == null || string.IsNullOrEmpty(value.ToString())) return null;
            decimal res;
            if (decimal.TryParse(value.ToString(), out res)) return res;
            return 0;
        }
    }
}

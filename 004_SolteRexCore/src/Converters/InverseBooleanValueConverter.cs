/*
 * Binding converter that negates a boolean in both directions, so a view property can show the
 * opposite of a view-model flag, and a round trip through Convert and ConvertBack returns the
 * original value.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace SolteRex.Core.Converters
{
    public class InverseBooleanValueConverter : MvxValueConverter<bool, bool>
    {
        protected override bool Convert(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }

        protected override bool ConvertBack(bool value, Type targetType, object parameter, CultureInfo culture)
        {
            return !value;
        }
    }
}

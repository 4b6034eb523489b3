/*
 * Returns the negation of the shared GetBool emptiness test, the opposite boolean of
 * EmptinessToBooleanValueConverter.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace SolteRex.Core.Converters
{
    public class NotEmptinessToBooleanValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return !EmptinessToBooleanValueConverter.GetBool(value);
        }
    }
}

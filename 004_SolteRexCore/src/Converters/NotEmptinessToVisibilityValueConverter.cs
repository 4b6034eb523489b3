/*
 * Mirrors EmptinessToVisibilityValueConverter: a value for which the shared GetBool test returns
 * true is Collapsed, and any other value is Visible.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.UI;
using MvvmCross.Plugins.Visibility;

namespace SolteRex.Core.Converters
{
    public class NotEmptinessToVisibilityValueConverter 
        : MvxBaseVisibilityValueConverter
    {
        protected override MvxVisibility Convert(object value, object parameter, CultureInfo culture)
        {
            if (EmptinessToBooleanValueConverter.GetBool(value))
            {
                return MvxVisibility.Collapsed;
            }
            return MvxVisibility.Visible;
        }
    }
}

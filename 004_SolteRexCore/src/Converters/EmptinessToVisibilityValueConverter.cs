/*
 * Maps a bound value to Visible when the shared GetBool emptiness test returns true, and to
 * Collapsed otherwise rather than Hidden.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.UI;
using MvvmCross.Plugins.Visibility;

namespace SolteRex.Core.Converters
{
    public class EmptinessToVisibilityValueConverter 
        : MvxBaseVisibilityValueConverter
    {
        protected override MvxVisibility Convert(object value, object parameter, CultureInfo culture)
        {
            if (EmptinessToBooleanValueConverter.GetBool(value))
            {
                return MvxVisibility.Visible;
            }
            return MvxVisibility.Collapsed;
        }
    }
}

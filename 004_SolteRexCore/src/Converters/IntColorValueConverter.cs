/*
 * Turns an int into a native platform color from its first three bytes in BitConverter's machine
 * order, using the parameter color as a fallback when those bytes are all zero.
 */
using System;
using System.Globalization;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.UI;

namespace SolteRex.Core.Converters
{
    public class IntColorValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var color = BitConverter.GetBytes((int) value);

            var col = new MvxColor(color[0], color[1], color[2]);
            // Any value whose three used bytes are zero, such as 0, is replaced by the parameter
            // when one is given; the fourth byte plays no part.
            if (parameter != null && color[0]==0 && color[1] == 0 && color[2] == 0)
            {
                col = parameter as MvxColor;
            }
            return Mvx.Resolve<IMvxNativeColor>().ToNative(col);
        }
    }

}

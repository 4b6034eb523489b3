/*
 * Picks black or white as a contrasting native color for an int color, judged by a weighted
 * brightness of its first three bytes. Any exception, such as a value that is not an int, is
 * logged and the base converter's result returned instead.
 */
using System;
using System.Globalization;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.UI;

namespace SolteRex.Core.Converters
{
    public class IntInverseColorValueConverter: MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                var color = BitConverter.GetBytes((int)value);
                MvxColor col;

                // The weights sum to 1, so brightness runs from 0 to 255: bytes 255,255,255 give
                // 255 and so black, while 0,0,0 give 0 and so white.
                if (Math.Sqrt((color[0] * color[0])*.241 + (color[1] * color[1])*.691 + (color[2] * color[2])*.068)>=130.0)
                {
                    col = new MvxColor(0, 0, 0);
                }
                else
                {
                    col = new MvxColor(255, 255, 255);
                }
                return Mvx.Resolve<IMvxNativeColor>().ToNative(col);
            }
            catch (Exception ex)
            {
                TraceEx.Error(ex, "IntInverseColorValueConverter");
            }
            return base.Convert(value, targetType, parameter, culture);
        }
    }
}

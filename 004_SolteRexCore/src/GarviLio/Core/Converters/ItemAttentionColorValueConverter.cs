/*
 * Turns a Boolean attention flag into a native color for bound views: true gives red and false
 * gives black, converted through the platform's IMvxNativeColor. If the cast or the resolve
 * throws, the error is traced and the base converter's result is returned.
 */
using System;
using MvvmCross.Platform.Converters;
using MvvmCross.Platform.UI;
using System.Globalization;
using MvvmCross.Platform;

namespace GarviLio.Core.Converters
{
    public class ItemAttentionColorValueConverter : MvxValueConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
			try
			{
                MvxColor color = MvxColors.Black;

				if ((Boolean)value == true)
				{
                    color = MvxColors.Red; 
				}

                return Mvx.Resolve<IMvxNativeColor>().ToNative(color);
			}
			catch (Exception ex)
			{
                SolteRex.Core.TraceEx.Error(ex, "ItemAttentionColorValueConverter");
			}

            return base.Convert(value, targetType, parameter, culture);
        }
    }
}

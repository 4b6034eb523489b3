/*
 * Reports the drawable schedule width in pixels: the display width minus the density-scaled time
 * column. It also reports the minimum column width, scaled by display density.
 */
using Android.App;
using SolteRex.Android.Styles;
using SolteRex.Core.Services;

namespace SolteRex.Android.Code
{
    public class DroidCanvasSize : ICanvasSize
    {
        public double CanvasWidth
        {
            // Example: a 1280 px display with TIME_WIDTH 60 at density 2 gives 1160.
            get { return Application.Context.Resources.DisplayMetrics.WidthPixels - StylesSheet.TIME_WIDTH * StylesSheet.DENSITY; }
            private set { }
        }

        public double MinColumnWidth
        {
            get { return StylesSheet.MIN_COLUMN_WIDTH * StylesSheet.DENSITY; }
            private set { }
        }
    }
}

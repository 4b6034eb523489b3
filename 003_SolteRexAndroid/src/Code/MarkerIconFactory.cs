/*
 * Draws label text onto a map-marker drawable and returns the result as a Maps BitmapDescriptor.
 * Every method follows the same steps: decode one drawable resource, copy it into a mutable
 * ARGB_8888 bitmap, size a Paint by StylesSheet.DENSITY, measure the text to place its baseline,
 * draw on a Canvas over the copy, and wrap the copy with BitmapDescriptorFactory. The methods
 * share no state, and each call decodes its own resource, so icons can be built in any order.
 */
using Android.Graphics;
using Google.Android.M4b.Maps.Model;
using ESCM = SolteRex.Android;

namespace SolteRex.Android.Code
{
    public static class MarkerIconFactory
    {
        /// <summary>
        /// Builds a pin icon with a black, horizontally centred name that is shortened to fit the
        /// pin's width.
        /// </summary>
        public static BitmapDescriptor CreateMarkerIcon(string name)
        {
            // The using block disposes the Paint, the Rect and the decoded bitmap, but not the
            // mutable copy, because the returned descriptor is built from that copy.
            using (var textPaint = new Paint())
            using (var textBounds = new Rect())
            using (var drawableBitmap = BitmapFactory.DecodeResource(global::Android.App.Application.Context.Resources, global::SolteRex.Android.Resource.Drawable.pin_one))
            {
                // Decoded resources are immutable and a Canvas needs a mutable bitmap, so all
                // drawing goes onto this copy.
                var mutableBitmap = drawableBitmap.Copy(Bitmap.Config.Argb8888, true);
                // The font size is 11 units scaled by screen density, so it is 22 pixels when
                // DENSITY is 2.
                textPaint.TextSize = 11 * ESCM.Styles.StylesSheet.DENSITY;
                textPaint.Color = Color.Black;
                textPaint.TextAlign = Paint.Align.Center;

                // GetTextBounds fills textBounds relative to the baseline, so Top is negative and
                // equals the height of the text above the baseline.
                textPaint.GetTextBounds(name, 0, name.Length, textBounds);

                // With centre alignment, this x is the middle of the bitmap rather than the left
                // edge of the text.
                var imgWidth = mutableBitmap.Width / 2f;
                // Top minus a 4-unit margin gives a negative offset whose negation is the
                // baseline's y; with Top at -16 and DENSITY at 2, imgHeight is -24 and the text
                // sits on y 24.
                var imgHeight = textBounds.Top - 4 * ESCM.Styles.StylesSheet.DENSITY;

                var maxWidth = mutableBitmap.Width - 5 * ESCM.Styles.StylesSheet.DENSITY;
                var textlen = textPaint.MeasureText(name);

                // Removes one trailing character at a time until the measured width fits inside
                // the bitmap width minus 5 units; at a width of 60 and DENSITY 2, the text must
                // measure at most 50.
                while (textlen > maxWidth)
                {
                    name = name.Substring(0, name.Length - 1);
                    textlen = textPaint.MeasureText(name);
                }


                var canvas = new global::Android.Graphics.Canvas(mutableBitmap);
                canvas.DrawText(name, imgWidth, -imgHeight, textPaint);

                // The descriptor is built from the drawn copy, so the map shows the trimmed label.
                return BitmapDescriptorFactory.FromBitmap(mutableBitmap);
            }
        }

        /// <summary>
        /// Builds a person pin with a white, trimmed name and, when time is not empty, a black time
        /// line below the name.
        /// </summary>
        public static BitmapDescriptor CreateMarkerIcon(string name, string time)
        {
            using (var textPaint = new Paint())
            using (var textBounds = new Rect())
            using (var drawableBitmap = BitmapFactory.DecodeResource(global::Android.App.Application.Context.Resources, global::SolteRex.Android.Resource.Drawable.pin_man_two))
            {
                var mutableBitmap = drawableBitmap.Copy(Bitmap.Config.Argb8888, true);
                textPaint.TextSize = 11 * ESCM.Styles.StylesSheet.DENSITY;
                textPaint.Color = Color.White;
                textPaint.TextAlign = Paint.Align.Center;

                textPaint.GetTextBounds(name, 0, name.Length, textBounds);

                var imgWidth = mutableBitmap.Width / 2f;
                // The 3-unit margin is one less than on the single-name pin, so the name sits
                // slightly higher.
                var imgHeight = textBounds.Top - 3 * ESCM.Styles.StylesSheet.DENSITY;

                var maxWidth = mutableBitmap.Width - 5 * ESCM.Styles.StylesSheet.DENSITY;
                var textlen = textPaint.MeasureText(name);

                while (textlen > maxWidth)
                {
                    name = name.Substring(0, name.Length - 1);
                    textlen = textPaint.MeasureText(name);
                }


                var canvas = new global::Android.Graphics.Canvas(mutableBitmap);
                canvas.DrawText(name, imgWidth, -imgHeight, textPaint);

                // The time is drawn at twice the depth of the name's baseline and is not trimmed
                // to the width.
                if (!string.IsNullOrEmpty(time))
                {
                    textPaint.TextSize = 11 * ESCM.Styles.StylesSheet.DENSITY;
                    textPaint.Color = Color.Black;

                    // If the name's baseline is at y 24, the time's baseline is at y 48.
                    canvas.DrawText(time, imgWidth, -(imgHeight * 2f), textPaint);
                }

                return BitmapDescriptorFactory.FromBitmap(mutableBitmap);
            }
        }

        /// <summary>
        /// Uses the same layout as the single-name pin, drawn with white text on a circle drawable.
        /// </summary>
        public static BitmapDescriptor CreateRedMarkerIcon(string name)
        {
            using (var textPaint = new Paint())
            using (var textBounds = new Rect())
            using (var drawableBitmap = BitmapFactory.DecodeResource(global::Android.App.Application.Context.Resources, global::SolteRex.Android.Resource.Drawable.img_circle))
            {
                var mutableBitmap = drawableBitmap.Copy(Bitmap.Config.Argb8888, true);
                textPaint.TextSize = 11 * global::SolteRex.Android.Styles.StylesSheet.DENSITY;
                textPaint.Color = Color.White;
                textPaint.TextAlign = Paint.Align.Center;

                textPaint.GetTextBounds(name, 0, name.Length, textBounds);

                var imgWidth = mutableBitmap.Width / 2f;
                var imgHeight = textBounds.Top - 4 * ESCM.Styles.StylesSheet.DENSITY;

                var maxWidth = mutableBitmap.Width - 5 * ESCM.Styles.StylesSheet.DENSITY;
                var textlen = textPaint.MeasureText(name);

                while (textlen > maxWidth)
                {
                    name = name.Substring(0, name.Length - 1);
                    textlen = textPaint.MeasureText(name);
                }


                var canvas = new global::Android.Graphics.Canvas(mutableBitmap);
                canvas.DrawText(name, imgWidth, -imgHeight, textPaint);

                return BitmapDescriptorFactory.FromBitmap(mutableBitmap);
            }
        }

        /// <summary>
        /// Builds an office icon that shows only the time, trimmed to fit, with a 6-unit margin
        /// that puts the baseline lower than on the pins.
        /// </summary>
        public static BitmapDescriptor CreateHouseMarkerIcon(string time)
        {
            using (var textPaint = new Paint())
            using (var textBounds = new Rect())
            using (var drawableBitmap = BitmapFactory.DecodeResource(global::Android.App.Application.Context.Resources, global::SolteRex.Android.Resource.Drawable.img_office))
            {
                var mutableBitmap = drawableBitmap.Copy(Bitmap.Config.Argb8888, true);
                textPaint.TextSize = 11 * ESCM.Styles.StylesSheet.DENSITY;
                textPaint.Color = Color.Black;
                textPaint.TextAlign = Paint.Align.Center;

                textPaint.GetTextBounds(time, 0, time.Length, textBounds);

                var imgWidth = mutableBitmap.Width / 2f;
                var imgHeight = textBounds.Top - 6 * ESCM.Styles.StylesSheet.DENSITY;

                var maxWidth = mutableBitmap.Width - 5 * ESCM.Styles.StylesSheet.DENSITY;
                var textlen = textPaint.MeasureText(time);

                while (textlen > maxWidth)
                {
                    time = time.Substring(0, time.Length - 1);
                    textlen = textPaint.MeasureText(time);
                }


                var canvas = new global::Android.Graphics.Canvas(mutableBitmap);
                canvas.DrawText(time, imgWidth, -imgHeight, textPaint);

                return BitmapDescriptorFactory.FromBitmap(mutableBitmap);
            }
        }

        /// <summary>
        /// Builds an info box with the duration on the first line and an optional, smaller distance
        /// line below it; neither line is trimmed.
        /// </summary>
        public static BitmapDescriptor CreateRouteInfoIcon(string duration, string distance)
        {
            using (var textPaint = new Paint())
            using (var textBounds = new Rect())
            using (var drawableBitmap = BitmapFactory.DecodeResource(global::Android.App.Application.Context.Resources, global::SolteRex.Android.Resource.Drawable.route_info_box))
            {
                var mutableBitmap = drawableBitmap.Copy(Bitmap.Config.Argb8888, true);
                textPaint.TextSize = 10 * ESCM.Styles.StylesSheet.DENSITY;
                // No TextAlign is set, so Paint's default left alignment makes x the left edge of
                // each line.
                textPaint.Color = Color.Black;

                textPaint.GetTextBounds(duration, 0, duration.Length, textBounds);

                var imgWidth = 20 * ESCM.Styles.StylesSheet.DENSITY;
                // The vertical placement of both lines comes from the duration's bounds, measured
                // at the 10-unit size.
                var imgHeight = textBounds.Top - 3 * ESCM.Styles.StylesSheet.DENSITY;


                var canvas = new global::Android.Graphics.Canvas(mutableBitmap);
                canvas.DrawText(duration, imgWidth, -imgHeight, textPaint);

                if (!string.IsNullOrEmpty(distance))
                {
                    // The distance starts nearer the left edge, at 3 units, in a 9-unit font, and
                    // its baseline is twice as deep as the duration's.
                    imgWidth = 3 * ESCM.Styles.StylesSheet.DENSITY;
                    textPaint.TextSize = 9 * ESCM.Styles.StylesSheet.DENSITY;
                    textPaint.Color = Color.Black;

                    canvas.DrawText(distance, imgWidth, -(imgHeight * 2f), textPaint);
                }

                return BitmapDescriptorFactory.FromBitmap(mutableBitmap);
            }
        }

        /// <summary>
        /// Builds a cluster icon with a centred black count; the count is not trimmed.
        /// </summary>
        public static BitmapDescriptor CreateClusterIcon(string number)
        {
            using (var textPaint = new Paint())
            using (var textBounds = new Rect())
            using (var drawableBitmap = BitmapFactory.DecodeResource(global::Android.App.Application.Context.Resources, global::SolteRex.Android.Resource.Drawable.cluster_two))
            {
                var mutableBitmap = drawableBitmap.Copy(Bitmap.Config.Argb8888, true);
                textPaint.TextSize = 11 * ESCM.Styles.StylesSheet.DENSITY;
                textPaint.Color = Color.Black;
                textPaint.TextAlign = Paint.Align.Center;

                textPaint.GetTextBounds(number, 0, number.Length, textBounds);

                var imgWidth = mutableBitmap.Width / 2f;
                var imgHeight = textBounds.Top - 4 * ESCM.Styles.StylesSheet.DENSITY;

                var canvas = new global::Android.Graphics.Canvas(mutableBitmap);
                canvas.DrawText(number, imgWidth, -imgHeight, textPaint);

                return BitmapDescriptorFactory.FromBitmap(mutableBitmap);
            }
        }
    }
}

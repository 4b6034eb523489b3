/*
 * Paints the vertical time gutter of a day schedule. It always fills a background strip of scaled
 * TIME_WIDTH. When ShowSchedule is set, it also draws 25 hour labels with am/pm beneath each, and
 * a small dot at the current time if SelectedBoardDate falls on today. OnMeasure prefers
 * CANVASWIDTH for width and the visible window frame height for height. The ShowSchedule and
 * SelectedBoardDate setters do not redraw. Callers set DrawToggle afterwards, which requests both
 * a new layout and a new draw.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using SolteRex.Android.Styles;
using System;
using System.Linq;

namespace SolteRex.Android.Controls
{
    public class DispatchScheduleTimeView : View       
    {
        private StylesSheet styleSheet = new StylesSheet();
        private bool drawToggle;
        private string _selectedBoardDate;
        private bool showSchedule;
        public DispatchScheduleTimeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (ShowSchedule)
            {
                Rect imageBounds = new Rect(0, 0, (int)Math.Ceiling(StylesSheet.TIME_WIDTH * StylesSheet.DENSITY), canvas.Height);
                Paint backgroundpaint = new Paint();
                backgroundpaint.Color = StylesSheet.TIME_BACKGROUND;
                canvas.DrawRect(imageBounds, backgroundpaint);

                // j runs from 0 to 24 inclusive, so 25 labels are drawn; the last one marks the
                // midnight that ends the day.
                for (int j = 0; j <= 24; j++)
                {
                    // Each label's baseline is (hour spacing × j + top margin) × density. With
                    // spacing 60, margin 10, density 2 and j = 3, y is (180 + 10) × 2 = 380.
                    float y_time = (((float)StyleSheet.DISPATCH_BOARD_HOUR_SPACING * j) + StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) * StylesSheet.DENSITY;

                    Paint timePaint = new Paint();

                    timePaint.Color = StylesSheet.TIME_FOREGROUND;
                    timePaint.TextSize = StyleSheet.TIME_TEXT_SIZE * StylesSheet.DENSITY;
                    timePaint.SetTypeface(StylesSheet.TIME_TEXT_TYPEFACE);
                    timePaint.TextAlign = Paint.Align.Center;

                    string hour = ConvertTime(j);
                    string ampm;
                    // Hour 12 is labelled pm, and hour 24 is labelled am because it is the
                    // following midnight.
                    if (j < 12 || j == 24)
                        ampm = "am";
                    else
                        ampm = "pm";


                    canvas.DrawText(hour, (StylesSheet.TIME_WIDTH * StylesSheet.DENSITY) / 2, y_time, timePaint);
                    // The am/pm suffix sits one text size below the hour number, both centred in
                    // the gutter.
                    canvas.DrawText(ampm, (StylesSheet.TIME_WIDTH * StylesSheet.DENSITY) / 2, y_time + timePaint.TextSize, timePaint);

                }

                DateTime currentDate = DateTime.Now;
                // Convert.ToDateTime turns a null string into DateTime.MinValue, so no dot is
                // drawn; a string that cannot be parsed throws FormatException.
                DateTime selectedDate = Convert.ToDateTime(SelectedBoardDate);
                if (currentDate.Date.Equals(selectedDate.Date))
                {
                    // Minutes are placed with Y_SCALER per minute on top of the hour offset. At
                    // 14:30 the dot is at (14 × spacing + 30 × Y_SCALER + margin) × density.
                    float y_dashofcurrenttime = (((float)currentDate.Hour * StyleSheet.DISPATCH_BOARD_HOUR_SPACING) + ((float)currentDate.Minute * StyleSheet.Y_SCALER) + StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) * StylesSheet.DENSITY;
                    Paint colPaint = new Paint();

                    colPaint.Color = Styles.StylesSheet.DISPATCH_BOARD_CURRENT_HOUR_ROW_LINE;

                    // The dot is centred 3 unscaled units inside the gutter's right edge, with a
                    // radius of 2 scaled units.
                    float x = (float)(StylesSheet.TIME_WIDTH - 3) * StylesSheet.DENSITY;
                    float y = 2f * StylesSheet.DENSITY;
                    canvas.DrawCircle(x, y_dashofcurrenttime, y, colPaint);
                }
            }
            else
            {
                Rect imageBounds = new Rect(0, 0, (int)Math.Ceiling(StylesSheet.TIME_WIDTH * StylesSheet.DENSITY), canvas.Height);
                Paint backgroundpaint = new Paint();
                backgroundpaint.Color = StylesSheet.TIME_BACKGROUND;
                canvas.DrawRect(imageBounds, backgroundpaint);
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {            
            Rect windowVisibleDisplayFrame = new Rect();

            GetWindowVisibleDisplayFrame(windowVisibleDisplayFrame);

            var minw = (int)Math.Ceiling(StylesSheet.CANVASWIDTH);
            var minh = windowVisibleDisplayFrame.Height();

            var w = MeasureSpec.GetMode(widthMeasureSpec);
            // h holds the size of the width spec, not a height, and w holds its mode.
            var h = MeasureSpec.GetSize(widthMeasureSpec);

            var hMode = MeasureSpec.GetMode(heightMeasureSpec);
            var hSize = MeasureSpec.GetSize(heightMeasureSpec);

            int measuredWidth;

            // Exactly takes the parent's width as is. AtMost caps CANVASWIDTH (rounded up) at the
            // parent's limit. Unspecified uses CANVASWIDTH alone.
            if (w == MeasureSpecMode.Exactly)
            {
                //Must be this size
                measuredWidth = h;
            }
            else if (w == MeasureSpecMode.AtMost)
            {
                //Can't be bigger than...
                measuredWidth = Math.Min(minw, h);
            }
            else
            {
                //Be whatever you want
                measuredWidth = minw;
            }


            int measuredHeight;
            // Height follows the same three cases, with the visible window frame's height as the
            // preferred size.
            if (hMode == MeasureSpecMode.Exactly)
            {
                //Must be this size
                measuredHeight = hSize;
            }
            else if (hMode == MeasureSpecMode.AtMost)
            {
                //Can't be bigger than...
                measuredHeight = Math.Min(minh, hSize);
            }
            else
            {
                //Be whatever you want
                measuredHeight = minh;
            }

            SetMeasuredDimension(measuredWidth, measuredHeight);
        }



        /// <summary>
        /// Maps a 0–24 hour to its 12-hour clock number: 0 and 12 give "12", 13–24 subtract 12 (15
        /// gives "3", 24 gives "12"), and 1–11 are unchanged.
        /// </summary>
        private string ConvertTime(int hour)
        {
            string hout;
            if ((hour == 0 || hour == 12))
                hout = "12";
            else if (hour > 12)
                hout = (hour - 12).ToString();
            else
                hout = hour.ToString();

            return hout;
        }


        public StylesSheet StyleSheet
        {
            get { return styleSheet; }
            set { styleSheet = value; }
        }

        public string SelectedBoardDate
        {
            get { return _selectedBoardDate; }
            set { _selectedBoardDate = value; }
        }

        public bool ShowSchedule
        {
            get { return showSchedule; }
            set { showSchedule = value; }
        }

        /// <summary>
        /// The stored value is not used in drawing. RequestLayout reruns OnMeasure, then Invalidate
        /// reruns OnDraw, so changes to ShowSchedule or SelectedBoardDate become visible.
        /// </summary>
        public bool DrawToggle
        {
            get { return drawToggle; }
            set
            {
                drawToggle = value;
                RequestLayout();
                Invalidate();
            }
        }
    }
}

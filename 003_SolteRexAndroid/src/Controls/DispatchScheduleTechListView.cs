/*
 * Draws a row of technician names, one per column whose type is Assigned, onto a custom view. Each
 * name is centred in its own slot to the right of the time gutter, and is shortened one character
 * at a time until it fits the slot. Columns and StyleSheet are supplied from outside. Setting
 * DrawToggle is how callers force a redraw.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using SolteRex.Android.Styles;
using SolveTia.Models;
using System.Collections.ObjectModel;

namespace SolteRex.Android.Controls
{
    public class DispatchScheduleTechListView : View 
    {
        private ObservableCollection<DispatchScheduleColumnModel> _columns;
        private StylesSheet styleSheet = new StylesSheet();
        private bool drawToggle;
        public DispatchScheduleTechListView(Context context, IAttributeSet attrs) : 
            base(context, attrs)
        {
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            int columnNumber = 0;
            if (Columns == null)
                return;

            foreach (DispatchScheduleColumnModel column in Columns)
            {
                // Only Assigned columns take a slot and advance columnNumber, so columns of other
                // types leave no gap in the row.
                if (column.ColumnType == DispatchScheduleColumnModel.ColumnTypeEnum.Assigned)
                {
                    float colWidth = (float)column.ColumnWidth;
                    string columnTitle = column.Name;

                    // Create Paint object
                    Paint techPaint = new Paint();

                    // Technane Text value
                    techPaint.Color = StylesSheet.TECHNAME_BAR_FOREGROUND;
                    techPaint.TextSize = StyleSheet.TECHNAME_TEXT_SIZE * StylesSheet.DENSITY;
                    techPaint.TextAlign = Paint.Align.Center;

                    // The slot centre is the slot's left edge plus half a column, shifted past the
                    // scaled time gutter. With colWidth 100 and columnNumber 2, the centre is 250
                    // plus the scaled time width.
                    float x_technanetext = (colWidth * columnNumber) + (colWidth / 2) + (StylesSheet.TIME_WIDTH * StylesSheet.DENSITY);
                    // DrawText takes a baseline, so half the text size is added below the view's
                    // midline to roughly centre the glyphs vertically.
                    float y_technanetext = (float)(canvas.Height / 2.0) + (techPaint.TextSize / 2);

                    float columnMaxWidth;
                    // Columns.Count counts every column, not just the Assigned ones, so the
                    // narrower limit applies only when this slot's index equals the last index of
                    // the whole collection.
                    if (columnNumber == Columns.Count - 1)
                        columnMaxWidth = colWidth - 25 * StylesSheet.DENSITY; //Since technician column auto-widens, accounts for vertical scroll bar.
                    else
                        columnMaxWidth = colWidth;

                    float textLength = techPaint.MeasureText(columnTitle);

                    // Trims one character per pass and measures again. The Length check ends the
                    // loop at the empty string if not even one character fits.
                    while (textLength > columnMaxWidth && columnTitle.Length > 0)
                    {
                        columnTitle = columnTitle.Substring(0, columnTitle.Length - 1);
                        textLength = techPaint.MeasureText(columnTitle);
                    }

                    canvas.DrawText(columnTitle, x_technanetext, y_technanetext, techPaint);

                    columnNumber++;
                }
            }
        }

        public ObservableCollection<DispatchScheduleColumnModel> Columns
        {
            get { return _columns; }
            set { _columns = value; }
        }

        public StylesSheet StyleSheet
        {
            get { return styleSheet; }
            set { styleSheet = value; }
        }

        /// <summary>
        /// The stored value is never read by OnDraw. Only the Invalidate call in the setter
        /// matters, and it schedules a fresh OnDraw.
        /// </summary>
        public bool DrawToggle
        {
            get { return drawToggle; }
            set
            {
                drawToggle = value;
                Invalidate();
            }
        }



    }
}

/*
 * Custom-draws a horizontal strip of unassigned dispatch entries and turns taps on them into
 * view-model commands. OnDraw walks every column of UnassignedDispatchColumns and places date
 * cells and dispatch cells left to right, separated by spacers. It also rebuilds
 * ClickableRectangles with the bounds of each dispatch cell. OnTouchEvent hit-tests a completed
 * tap against those rectangles. On tablets it remembers and highlights the hit, notifies the
 * listener and runs ShowDispatchDetailsCommand; otherwise it runs GoToDispatchDetails. The
 * ItemCounter setter stores the total strip width in DESIRED_CANVAS_WIDTH, which OnMeasure reports
 * so the strip can be wider than the screen.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using SolteRex.Android.Code;
using SolteRex.Android.Models;
using SolteRex.Android.Styles;
using SolteRex.Android.Views.BaseClasses;
using SolteRex.Core.Converters;
using SolteRex.Core.Models;
using SolteRex.Core.ViewModels;
using LanvaVex;
using SolveTia.Models;

namespace SolteRex.Android.Controls
{
    public class UnassignedDispatchListView : View
    {
        OnDispatchSelectedListener _onDispatchSelectedListener;
        /// <summary>
        /// The starting width assumes 20 dispatch cells plus spacers at display density. It stays
        /// in effect until ItemCounter is assigned.
        /// </summary>
        public int DESIRED_CANVAS_WIDTH = (int)Math.Ceiling(20 *
            (StylesSheet.UNASSIGNED_WIDTH + StylesSheet.UNASSIGNED_LIST_SPACER) * StylesSheet.DENSITY);

        private Bitmap Working { get; set; }
        private Bitmap Traveling { get; set; }
        private Bitmap Complete { get; set; }
        private Bitmap OffJob { get; set; }

        /// <summary>
        /// This is reset for each dispatch cell. It records whether a status icon was drawn, which
        /// decides how much width the title text gets.
        /// </summary>
        private bool HasIcon { get; set; }

        /// <summary>
        /// Set on touch-down. It is cleared once the finger moves 15 px or more on either axis, so
        /// only near-stationary touches count as taps.
        /// </summary>
        private bool IsClicked { get; set; }

        /// <summary>
        /// Hit-testing uses these touch-down coordinates, not the position where the finger lifts.
        /// </summary>
        private float DownX { get; set; }

        private float DownY { get; set; }

        /// <summary>
        /// The dispatch cell hit by the last tap. On tablets, OnDraw outlines the item whose ItemID
        /// and EntryID both match it.
        /// </summary>
        public ClickableRectangle ClickedRectangle { get; set; }

        public MainViewModel UnderlyingViewModel { get; set; }

        private ObservableCollection<DispatchScheduleColumnModel> _unassignedDispatchColumns;
        private DispatchItemCounter itemCounter;
        private bool drawToggle;
        private bool _showDetails;
        private List<ClickableRectangle> _clickableRectangles;
        private StylesSheet styleSheet = new StylesSheet();

        public UnassignedDispatchListView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            // The four status bitmaps are decoded once here and reused on every draw.
            Working = BitmapFactory.DecodeResource(global::Android.App.Application.Context.ApplicationContext.Resources, Resource.Drawable.Working);
            Traveling = BitmapFactory.DecodeResource(global::Android.App.Application.Context.ApplicationContext.Resources, Resource.Drawable.Travel);
            Complete = BitmapFactory.DecodeResource(global::Android.App.Application.Context.ApplicationContext.Resources, Resource.Drawable.Complete);
            OffJob = BitmapFactory.DecodeResource(global::Android.App.Application.Context.ApplicationContext.Resources, Resource.Drawable.OffJob);


            // The view has to be created in a RenbedorActivity whose ViewModel is a MainViewModel.
            // Otherwise these casts throw InvalidCastException.
            RenbedorActivity renbedorActivity = (RenbedorActivity)context;
            UnderlyingViewModel = (MainViewModel)renbedorActivity.ViewModel;
        }


        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            if (UnassignedDispatchColumns == null)
            {
                return;
            }

            // The list is replaced on every draw, so hit-testing always uses the layout of the
            // most recent frame.
            ClickableRectangles = new List<ClickableRectangle>();
            var colorConverter = new IntColorValueConverter();
            // cw holds the canvas height. All cells are centred vertically on it.
            var cw = canvas.Height;
            var dw = StylesSheet.UNASSIGNED_WIDTH * StylesSheet.DENSITY;
            var itemHeight = StyleSheet.UNASSIGNED_HEIGHT * StylesSheet.DENSITY;
            var left = 0f;
            // Example: a canvas 100 px high with 60 px cells gives top 20 and bottom 80.
            var top = (cw - itemHeight) / 2;
            var right = 0f;
            var bottom = itemHeight + top;

            // left and right carry over from one column to the next. Each cell starts one spacer
            // past the previous cell's right edge, so the first cell starts one spacer in from 0.
            foreach (var column in UnassignedDispatchColumns)
            {
                foreach (var item in column.Items)
                {

                    // Date cells show the column name at the vertical middle and the date one text
                    // size below it. They are not added to the clickable list.
                    if (item.ItemType == DispatchScheduleItemModel.ItemTypeEnum.dateTime)
                    {
                        var calculatedWidth = StylesSheet.UNASSIGNED_DATETIME_WIDTH * StylesSheet.DENSITY;
                        left = right + StylesSheet.UNASSIGNED_LIST_SPACER * StylesSheet.DENSITY;
                        right = left + calculatedWidth;
                        var rect = new RectF(left, top, right, bottom);
                        var backPaint = new Paint();
                        backPaint.Color = StylesSheet.UNASSIGNED_LIST_BACKGROUND;
                        canvas.DrawRect(rect, backPaint);

                        var textPaint = new Paint();
                        textPaint.Color = StylesSheet.UNASSIGNED_LIST_FOREGROUND;
                        textPaint.TextSize = StyleSheet.UNASSIGNED_LIST_TEXT_SIZE * StylesSheet.DENSITY;
                        textPaint.TextAlign = Paint.Align.Center;

                        var textX1 = calculatedWidth / 2 + left;
                        var textY1 = cw / 2f;

                        canvas.DrawText(column.Name, textX1, textY1, textPaint);

                        textY1 = cw / 2f + textPaint.TextSize;
                        // The "d" format gives the short date pattern of the current culture.
                        canvas.DrawText(item.StartDateTime.ToString("d"), textX1, textY1, textPaint);

                        var framePaint = new Paint();
                        framePaint.Color = StylesSheet.DISPATCH_ITEM_OUTLINE;

                        // DrawLines reads the array four values at a time as separate segments.
                        // These eight pairs draw the top, right, bottom and left edges.
                        var points = new float[] { left, top, right, top, right, top, right, bottom, right, bottom, left, bottom, left, bottom, left, top };
                        canvas.DrawLines(points, framePaint);
                    }
                    if (item.ItemType == DispatchScheduleItemModel.ItemTypeEnum.dispatch)
                    {
                        left = right + StylesSheet.UNASSIGNED_LIST_SPACER * StylesSheet.DENSITY;
                        right = left + dw;
                        var rect = new RectF(left, top, right, bottom);
                        var backPaint = new Paint();
                        backPaint.Color = StylesSheet.DISPATCH_ITEM_BACKGROUND;
                        canvas.DrawRect(rect, backPaint);
                        // Only dispatch cells are recorded. The same rect is used both to paint
                        // the cell and to hit-test it later.
                        ClickableRectangles.Add(new ClickableRectangle
                        {
                            Rectangle = rect,
                            EntryID = item.EntryID,
                            ItemID = item.ID
                        });
                        var smallright = left + StylesSheet.DISPATCH_ITEM_COLORSTRIP_SIZE * StylesSheet.DENSITY;
                        var strip = new RectF(left, top, smallright, bottom);
                        var stripPaint = new Paint();
                        // The converter turns the item's color value into an Android Color, which
                        // is painted as a strip at the cell's left edge.
                        stripPaint.Color = (Color)colorConverter.Convert(item.Color, null, null, null);
                        canvas.DrawRect(strip, stripPaint);
                        // Half the leftover height is used as padding, which centres the icon
                        // vertically in the cell.
                        var iconPaddingSize = (itemHeight - StylesSheet.DISPATCH_ITEM_ICON_SIZE * StylesSheet.DENSITY) / 2;
                        var iconLeft = smallright + StyleSheet.DISPATCH_ITEM_ICON_MARGIN * StylesSheet.DENSITY;
                        var iconTop = top + iconPaddingSize;
                        var iconRight = iconLeft + StylesSheet.DISPATCH_ITEM_ICON_SIZE * StylesSheet.DENSITY;
                        var iconBottom = iconTop + StylesSheet.DISPATCH_ITEM_ICON_SIZE * StylesSheet.DENSITY;
                        var iconRect = new RectF(iconLeft, iconTop, iconRight, iconBottom);
                        HasIcon = false;
                        // A status without a matching case draws no icon and leaves HasIcon false,
                        // so the title uses the full width right of the strip.
                        switch (item.StatusIcon)
                        {
                            case DispatchScheduleItemModel.StatusIconEnum.Traveling:
                                canvas.DrawBitmap(Traveling, null, iconRect, null);
                                HasIcon = true;
                                break;
                            case DispatchScheduleItemModel.StatusIconEnum.Working:
                                canvas.DrawBitmap(Working, null, iconRect, null);
                                HasIcon = true;
                                break;
                            case DispatchScheduleItemModel.StatusIconEnum.OffJob:
                                canvas.DrawBitmap(OffJob, null, iconRect, null);
                                HasIcon = true;
                                break;
                            case DispatchScheduleItemModel.StatusIconEnum.Completed:
                                canvas.DrawBitmap(Complete, null, iconRect, null);
                                HasIcon = true;
                                break;
                            default:
                                break;
                        }

                        var title = item.Name;
                        var textPaint = new Paint();
                        textPaint.Color = StylesSheet.DISPATCH_ITEM_FOREGROUND;
                        textPaint.TextSize = StyleSheet.DISPATCH_ITEM_TEXT_SIZE * StylesSheet.DENSITY;
                        textPaint.TextAlign = Paint.Align.Center;
                        float textBoxWidth;
                        if (HasIcon)
                        {
                            textBoxWidth = right - (iconRight + StyleSheet.DISPATCH_ITEM_ICON_MARGIN * StylesSheet.DENSITY);
                        }
                        else
                        {
                            textBoxWidth = right - smallright;
                        }

                        // The text is centred horizontally in its box. The baseline sits half a
                        // text size below the middle, which roughly centres it vertically.
                        var textX1 = right - textBoxWidth / 2;
                        var textY1 = (float)(cw / 2.0) + textPaint.TextSize / 2;

                        var maxWidth = textBoxWidth;
                        var strWidth = textPaint.MeasureText(title);
                        // The title is shortened one character at a time from the end until its
                        // measured width fits the box.
                        while (strWidth > maxWidth)
                        {
                            title = title.Substring(0, title.Length - 1);
                            strWidth = textPaint.MeasureText(title);
                        }

                        canvas.DrawText(title, textX1, textY1, textPaint);

                        var framePaint = new Paint();
                        // On tablets, the selected item gets a thicker highlight frame. Every
                        // other cell gets the plain outline colour.
                        if (StyleSheet.IsTablet && ClickedRectangle != null && ClickedRectangle.ItemID != null && ClickedRectangle.ItemID == item.ID && ClickedRectangle.EntryID == item.EntryID)
                        {
                            framePaint.Color = StylesSheet.SELECTED_DISPATCH_HIGHLIGHT;
                            framePaint.StrokeWidth = 2 * StylesSheet.DENSITY;
                        }
                        else
                        {
                            framePaint.Color = StylesSheet.DISPATCH_ITEM_OUTLINE;
                        }

                        var points = new float[] { left, top, right, top, right, top, right, bottom, right, bottom, left, bottom, left, bottom, left, top };
                        canvas.DrawLines(points, framePaint);
                    }

                }
            }
        }

        public void SetOnDispatchSelectedListener(OnDispatchSelectedListener _listener)
        {
            _onDispatchSelectedListener = _listener;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {


            Rect r = new Rect();
            GetWindowVisibleDisplayFrame(r);

            int widthMode = (int)MeasureSpec.GetMode(widthMeasureSpec);
            int widthEdge = MeasureSpec.GetSize(widthMeasureSpec);
            int heightMode = (int)MeasureSpec.GetMode(heightMeasureSpec);
            int heightEdge = MeasureSpec.GetSize(heightMeasureSpec);
            int resultWidth;
            int resultHeight;

            // A zero width falls back to the same 20-item default used by the field's initialiser.
            int desiredWidth = DESIRED_CANVAS_WIDTH;
            if (desiredWidth == 0)
            {
                desiredWidth = (int)Math.Ceiling(20 *
              (StylesSheet.UNASSIGNED_WIDTH + StylesSheet.UNASSIGNED_LIST_SPACER) * StylesSheet.DENSITY);
            }

            //Measure Width
            if (widthMode == (int)MeasureSpecMode.Exactly)
            {
                //Must be this size
                resultWidth = widthEdge;
            }
            else if (widthMode == (int)MeasureSpecMode.AtMost)
            {
                //Can't be bigger than...
                resultWidth = Math.Min(desiredWidth, widthEdge);
            }
            else
            {
                //Be whatever you want
                resultWidth = desiredWidth;
            }

            //Measure Height
            if (heightMode == (int)MeasureSpecMode.Exactly)
            {
                //Must be this size
                resultHeight = heightEdge;
            }
            else if (heightMode == (int)MeasureSpecMode.AtMost)
            {
                //can't be bigger than...
                resultHeight = Math.Min((int)Math.Ceiling(StyleSheet.UNASSIGNED_HEIGHT * StylesSheet.DENSITY), heightEdge);
            }
            else
            {
                // With no constraint, the height is the density-scaled item height rounded up. The
                // AtMost branch uses the same value capped by the offered size.
                resultHeight = (int)Math.Ceiling(StyleSheet.UNASSIGNED_HEIGHT * StylesSheet.DENSITY);
            }

            SetMeasuredDimension(resultWidth, resultHeight);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Returning true on Down keeps the rest of the gesture coming to this view. Move,
            // Cancel and Up all rely on that.
            switch (e.Action)
            {
                // when user first touches the screen to swipe
                case MotionEventActions.Down:
                    {
                        DownX = e.GetX();
                        DownY = e.GetY();
                        IsClicked = true;
                        return true;
                    }
                case MotionEventActions.Move:
                    {
                        // Example: touching down at (100,40) and moving to (110,50) stays within
                        // 15 px, so the gesture is still a tap.
                        if (Math.Abs(DownX - e.GetX()) < 15 && Math.Abs(DownY - e.GetY()) < 15)
                        {
                            return true;
                        }
                        else
                        {
                            // Past the tolerance the tap is abandoned. The break causes false to
                            // be returned for this Move.
                            IsClicked = false;
                        }
                        break;
                    }
                case MotionEventActions.Cancel:
                    {
                        return true;
                    }
                // finger leaves the screen
                case MotionEventActions.Up:
                    {
                        // ClickableRectangles is null until OnDraw has run with data, so taps
                        // before the first draw are consumed and do nothing.
                        if (!IsClicked || ClickableRectangles == null)
                        {
                            return true;
                        }
                        // The first rectangle containing the touch-down point wins. A miss sets
                        // ClickedRectangle to null.
                        ClickedRectangle = ClickableRectangles.FirstOrDefault(cr => cr.Rectangle.Contains(DownX, DownY));
                        if (ClickedRectangle != null)
                        {
                            if (StyleSheet.IsTablet)
                            {
                                // On tablets the view redraws so the new highlight appears. It
                                // then tells the listener, passing this view's Id, before asking
                                // the view model to show the details.
                                Invalidate();
                                if (_onDispatchSelectedListener != null)
                                {
                                    _onDispatchSelectedListener.OnDispatchSelected(ClickedRectangle, Id);
                                }

                                UnderlyingViewModel.ShowDispatchDetailsCommand.Execute(new DispatchIdentifier
                                {
                                    EntryID = ClickedRectangle.EntryID,
                                    ItemID = ClickedRectangle.ItemID
                                });
                            }
                            else
                            {
                                // On non-tablet devices the view model navigates to the details,
                                // and no highlight is stored for redrawing.
                                UnderlyingViewModel.GoToDispatchDetails.Execute(new DispatchIdentifier
                                {
                                    EntryID = ClickedRectangle.EntryID,
                                    ItemID = ClickedRectangle.ItemID
                                });
                            }
                        }


                        return true;
                    }
            }
            return false;
        }

        public ObservableCollection<DispatchScheduleColumnModel> UnassignedDispatchColumns
        {
            get { return _unassignedDispatchColumns; }
            // A new collection triggers both a re-measure and a redraw.
            set { _unassignedDispatchColumns = value; RequestLayout(); Invalidate(); }
        }

        public DispatchItemCounter ItemCounter
        {
            get { return itemCounter; }
            set
            {
                itemCounter = value;
                // Example: 3 dispatch items with width 100, spacer 10 and density 2 give 3 × 220 +
                // 10 = 670. One date item of width 80 then adds 180, for 850 in total. A null
                // value throws NullReferenceException here. This setter does not request a layout,
                // so the new width is used at the next measure.
                DESIRED_CANVAS_WIDTH = value.DispatchItemsCount *
                    (int)Math.Ceiling((StylesSheet.UNASSIGNED_WIDTH +
                    StylesSheet.UNASSIGNED_LIST_SPACER) * StylesSheet.DENSITY) +
                    StylesSheet.UNASSIGNED_LIST_SPACER;

                DESIRED_CANVAS_WIDTH += value.DateTimeItemsCount * (int)Math.Ceiling((StylesSheet.UNASSIGNED_DATETIME_WIDTH +
                    StylesSheet.UNASSIGNED_LIST_SPACER) * StylesSheet.DENSITY);


            }
        }

        public bool DrawToggle
        {
            get { return drawToggle; }
            set { drawToggle = value; }
        }




        public bool ShowDetails
        {
            get { return _showDetails; }
            set
            {
                _showDetails = value;
                // Turning details off replaces the remembered selection with a new
                // ClickableRectangle whose IDs are not set here, then redraws.
                if (!value)
                {
                    ClickedRectangle = new ClickableRectangle();
                    Invalidate();
                }
            }
        }

        public List<ClickableRectangle> ClickableRectangles
        {
            get { return _clickableRectangles; }
            set { _clickableRectangles = value; }
        }

        /// <summary>
        /// This instance supplies IsTablet and some sizes. The static StylesSheet members supply
        /// the rest, including DENSITY.
        /// </summary>
        public StylesSheet StyleSheet
        {
            get { return styleSheet; }
            set { styleSheet = value; }
        }
    }
}

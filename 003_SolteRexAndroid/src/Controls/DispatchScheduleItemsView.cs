/*
 * Draws a day's dispatch board onto one canvas, either as a timeline where each assigned column
 * gets hour lines and item boxes placed by time, or as a stacked list of item rows and date rows,
 * and turns taps and horizontal swipes on that canvas into view-model commands. OnMeasure and the
 * ItemCounter and ShowSchedule setters set DESIRED_CANVAS_HEIGHT, and OnDraw then picks
 * DrawSchedule or DrawList. Both draw methods rebuild ClickableRectangles on every pass, and
 * OnTouchEvent hit-tests a tap against whatever was drawn last. ClickedRectangle is shared state:
 * touch handling sets it, drawing highlights the matching item and refreshes its ColumnIndex, and
 * EnsureSelectedDispatchVisible pages the view model from that index.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using SolteRex.Android.Code;
using SolteRex.Android.Models;
using SolteRex.Android.Styles;
using SolteRex.Android.Views;
using SolteRex.Android.Views.BaseClasses;
using SolteRex.Core.Converters;
using SolteRex.Core.Models;
using SolteRex.Core.ViewModels;
using SolveTia.Models;
using static SolveTia.Models.DispatchScheduleColumnModel;
using static SolveTia.Models.DispatchScheduleItemModel;
using Application = Android.App.Application;

namespace SolteRex.Android.Controls
{
	/// <summary>
	/// The DispatchScheduleItemsView is a custom rendered view that draws a schedule column with its corresponding
	/// dispatch items.
	/// </summary>
	public class DispatchScheduleItemsView : global::Android.Views.View
	{
		/// <summary>
		/// Optional observer told about tablet taps; it stays null until
		/// SetOnDispatchSelectedListener is called, and the touch handler checks for that.
		/// </summary>
		private OnDispatchSelectedListener _onDispatchSelectedListener;
		/// <summary>
		/// Backing store for Columns; it is left untouched by the setter while CanUpdateData is
		/// false.
		/// </summary>
		private ObservableCollection<DispatchScheduleColumnModel> _columns;

		/// <summary>
		/// Kept as text and parsed with Convert.ToDateTime on every schedule draw, so it must be in
		/// a format that call accepts.
		/// </summary>
		private string _selectedBoardDate;
		private StylesSheet styleSheet = new StylesSheet();

		public DispatchScheduleItemsView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			// The four status bitmaps are decoded once per view from application resources, and
			// the draw passes reuse them.
			Working = BitmapFactory.DecodeResource(Application.Context.ApplicationContext.Resources,
			                                       Resource.Drawable.working_icon);
			Traveling = BitmapFactory.DecodeResource(Application.Context.ApplicationContext.Resources,
			                                         Resource.Drawable.travel_icon);
			Complete = BitmapFactory.DecodeResource(Application.Context.ApplicationContext.Resources,
			                                        Resource.Drawable.check_icon);
			OffJob = BitmapFactory.DecodeResource(Application.Context.ApplicationContext.Resources,
			                                      Resource.Drawable.off_job_icon);

			// The hosting context must be a RenbedorActivity whose ViewModel is a MainViewModel,
			// or these casts throw when the view is inflated.
			RenbedorActivity e = (RenbedorActivity) context;

			UnderlyingViewModel = (MainViewModel) e.ViewModel;
		}

		/// <summary>
		/// Height in pixels that OnMeasure requests. Zero means not computed yet, and OnMeasure
		/// then fills in the full-day schedule height.
		/// </summary>
		public int DESIRED_CANVAS_HEIGHT;
		private float _columnWidth;
		private bool drawToggle;

		private bool showSchedule;
		private DispatchItemCounter itemCounter;
		private bool _showDetails;
		/// <summary>
		/// Starts true so data and touches are accepted until someone turns it off.
		/// </summary>
		private bool _canUpdateData = true;
		/// <summary>
		/// Set when the view switches from schedule to list, then read and cleared by DrawList so
		/// the list starts at the top once.
		/// </summary>
		private bool _scrollListToTop;


		/// <summary>
		/// Called whenever the view is physically drawn onscreen.
		/// Draws a background behind the schedule columns, then calls the draw for the actual dispatch
		/// items as they appear in the columns. Only does so if ShowSchedule is set to true; otherwise draws a list.
		/// Additionally, determines if it is the first time being drawn, and scrolls slightly prior to start of business
		/// in the schedule if it is.
		/// </summary>
		/// <param name="canvas">The Canvas on which to draw.</param>
		protected override void OnDraw(global::Android.Graphics.Canvas canvas)
		{
			base.OnDraw(canvas);
			if (ShowSchedule)
			{
				// Paints the whole canvas first, so the areas outside the assigned columns drawn
				// later keep the board background.
				canvas.DrawPaint(new Paint {Color = StylesSheet.DISPATCH_BOARD_BACKGROUND});

				// Publishes the style width through the static CanvasWidth, so every instance sees
				// the value last written here.
				CanvasWidth = StylesSheet.CANVASWIDTH;
				//simple gray lines for the hour spaces
				for (int i = 0; i <= 24; i++)
				{
					// Line i sits i hour spacings below the top margin, scaled by density; i runs
					// 0 to 24, giving 25 lines that bound 24 hour bands.
					var y = ((StyleSheet.DISPATCH_BOARD_HOUR_SPACING * i) +
					         StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) * StylesSheet.DENSITY;
					Paint p = new Paint();
					p.Color = StylesSheet.DISPATCH_BOARD_ROW_LINE;
					canvas.DrawLine(0, y, canvas.Width, y, p);
				}

				DateTime Now = DateTime.Now;

				// Date for the currently displayed board
				DateTime boardDate = Convert.ToDateTime(SelectedBoardDate);

				// Minus one means no current-time line, and DrawSchedule draws it only for
				// positions above zero.
				float nowY = -1;


				if (Now.Date.Equals(boardDate.Date))
				{
					// The current-time line uses the same scale as item boxes: say spacing 60,
					// Y_SCALER 1, margin 10 and density 2, then at 9:30 the line sits at (9*60 +
					// 30*1 + 10) * 2 = 1160 px.
					nowY = ((Now.Hour * StyleSheet.DISPATCH_BOARD_HOUR_SPACING) +
					        (Now.Minute * StyleSheet.Y_SCALER) + StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) *
					       StylesSheet.DENSITY;
					Paint p = new Paint();
					p.Color = StylesSheet.DISPATCH_BOARD_CURRENT_HOUR_ROW_LINE;
					canvas.DrawLine(0, nowY, canvas.Width, nowY, p);
				}

				DrawSchedule(canvas, nowY);

				// FirstTime is static, so this initial scroll runs once per process, for the first
				// schedule drawn by any instance, and later instances keep their scroll position.
				if (FirstTime)
				{
					// Relies on the view sitting exactly four levels below a ScrollView; a
					// different layout nesting makes this cast throw.
					ScrollView s = (ScrollView) Parent.Parent.Parent.Parent;
					// Scroll target is TIME_SCROLL_START_POSITION hour bands below the top margin,
					// in pixels, rounded up.
					int smallerTime = (int) Math.Ceiling((StyleSheet.DISPATCH_BOARD_HOUR_SPACING *
					                                      StylesSheet.TIME_SCROLL_START_POSITION +
					                                      StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) *
					                                     StylesSheet.DENSITY);
					s.SmoothScrollTo(0, smallerTime);
					FirstTime = false;
				}
			}
			else
				DrawList(canvas);
		}

		/// <summary>
		/// Draws the dispatch schedule on the column. Largely calls methods outside of itself to do the rendering of
		/// specific elements.
		/// </summary>
		/// <param name="canvas">The canvas to be drawn on</param>
		/// <param name="currentTimePosition">A float indicating where the current time line should be drawn</param>
		private void DrawSchedule(Canvas canvas, float currentTimePosition)
		{
			// Used to turn each item's Color value into an Android Color for its colour strip.
			IntColorValueConverter colorConverter = new IntColorValueConverter();
			bool mod = false;
			canvas.DrawColor(Color.Transparent, PorterDuff.Mode.Dst);
			// With no columns the canvas keeps only what OnDraw already drew, and the clickable
			// list from the last draw is left as it was.
			if (Columns == null)
				return;

			// Replaced on every draw so hit-testing only matches boxes visible in this pass.
			ClickableRectangles = new List<ClickableRectangle>();
			// Counts only Assigned columns, so other column types leave no gap and the next
			// assigned column moves into their slot.
			int columnIndex = 0;
			bool alt = false;
			foreach (DispatchScheduleColumnModel column in Columns)
			{
				// Only Assigned columns are drawn; every other column type is skipped.
				if (column.ColumnType == ColumnTypeEnum.Assigned)
				{
					float left = columnIndex * ColumnWidth;
					float colTop = 0;
					float colRight = left + ColumnWidth;
					float colBottom = DESIRED_CANVAS_HEIGHT;

					RectF colRect = new RectF(left, colTop, colRight, colBottom);

					Paint bp = new Paint();

					//background for column
					if (alt)
						bp.Color = StylesSheet.DISPATCH_BOARD_ALT_BACKGROUND;
					else
						bp.Color = StylesSheet.DISPATCH_BOARD_BACKGROUND;
					// Flips only for drawn columns, so backgrounds alternate between visible
					// columns.
					alt = !alt;
					canvas.DrawRect(colRect, bp);

					//gray lines for the hour spaces
					for (int i = 0; i < 24; i++)
					{
						var y = ((StyleSheet.DISPATCH_BOARD_HOUR_SPACING * i) +
						         StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) * StylesSheet.DENSITY;
						Paint p = new Paint();
						p.Color = StylesSheet.DISPATCH_BOARD_ROW_LINE;
						canvas.DrawLine(left, y, colRight, y, p);

						// On the last pass an extra line is drawn at 24 hours, giving 25 lines in
						// total like the board-wide lines in OnDraw.
						if (i == 23)
						{
							y = ((StyleSheet.DISPATCH_BOARD_HOUR_SPACING * 24) +
							     StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) * StylesSheet.DENSITY;

							canvas.DrawLine(left, y, colRight, y, p);
						}
					}

					if (currentTimePosition > 0)
					{
						//red line for the current time
						Paint nowPaint = new Paint();
						nowPaint.Color = StylesSheet.DISPATCH_BOARD_CURRENT_HOUR_ROW_LINE;
						canvas.DrawLine(left, currentTimePosition, colRight, currentTimePosition, nowPaint);
					}

					foreach (DispatchScheduleItemModel item in column.Items)
					{
						// Only dispatch items appear on the timeline, and dispatch items with no
						// Rect are skipped.
						if (item.ItemType == ItemTypeEnum.dispatch)
						{
							if (item.Rect != null)
							{
								// Horizontal Rect values are percentages of the column width: X 0
								// and Width 100 span the whole column, starting at columnIndex *
								// ColumnWidth. They are not multiplied by density because
								// ColumnWidth is already in pixels.
								float width = item.Rect.Width / 100 * ColumnWidth;

								float paddingLeft = item.Rect.X / 100 * ColumnWidth + columnIndex * ColumnWidth;

								// Vertical Rect values go through Y_SCALER and the top margin,
								// then density, so they line up with the hour lines and the
								// current-time line.
								float rawTop = item.Rect.Y * StyleSheet.Y_SCALER +
								               StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN;
								float top = rawTop * StylesSheet.DENSITY;

								float rawRight = paddingLeft + width;
								float right = rawRight;

								float rawHeight = item.Rect.Height * StyleSheet.Y_SCALER;

								float rawBottom = rawTop + rawHeight;
								float bottom = rawBottom * StylesSheet.DENSITY;

								// Shrinks the box inside its slot, taking half the margin from
								// each side: with scaler 0.1 and a 200 px width, 10 px come off
								// the left and 10 px off the right.
								float scaler = (100 - StylesSheet.RECT_SCALER) / 100;

								float widthMargin = scaler * width / 2;
								float heightMargin = scaler * (bottom - top) / 2;
								paddingLeft += widthMargin;
								right -= widthMargin;

								top += heightMargin;
								bottom -= heightMargin;

								RectF r = new RectF(paddingLeft, top, right, bottom);
								Paint p = new Paint();
								p.Color = StylesSheet.DISPATCH_ITEM_BACKGROUND;

								canvas.DrawRect(r, p);

								// The stored rectangle is the shrunk one, so taps in the gaps
								// between boxes select nothing.
								ClickableRectangles.Add(new ClickableRectangle
								{
									Rectangle = r,
									EntryID = item.EntryID,
									ItemID = item.ID,
									ColumnIndex = columnIndex
								});

								// The colour strip's height comes from PriorityPaneHeight, not
								// from the box height, and is scaled down by RECT_SCALER like the
								// other inner parts.
								float itemHeight = item.PriorityPaneHeight * StyleSheet.Y_SCALER * StylesSheet.DENSITY;

								float colorLeft = paddingLeft +
								                  StylesSheet.DISPATCH_ITEM_COLORSTRIP_SIZE * StylesSheet.DENSITY *
								                  (StylesSheet.RECT_SCALER / 100);

								float colorBottom = top + itemHeight * (StylesSheet.RECT_SCALER / 100);

								RectF colorRectangle = new RectF(paddingLeft , top, colorLeft,
								                                 colorBottom);

 								Paint colorPaint = new Paint();
								colorPaint.Color = (Color) colorConverter.Convert(item.Color, null, null, null);

								canvas.DrawRect(colorRectangle, colorPaint);


								Paint accentPaint = new Paint();
								// The highlight needs a tablet and a match on both ItemID and
								// EntryID. Writing ColumnIndex back keeps the selection's column
								// current when the columns shift between draws.
								if (StyleSheet.IsTablet && ClickedRectangle != null &&
								    ClickedRectangle.ItemID != null
								    && ClickedRectangle.ItemID == item.ID && ClickedRectangle.EntryID == item.EntryID)
								{
									accentPaint.Color = StylesSheet.SELECTED_DISPATCH_HIGHLIGHT;
									accentPaint.StrokeWidth = (2) * StylesSheet.DENSITY;
									ClickedRectangle.ColumnIndex = columnIndex;
								}
								else
								{
									accentPaint.Color = StylesSheet.DISPATCH_ITEM_OUTLINE;
								}

								// DrawLines reads each group of four floats as a separate segment,
								// so these sixteen values give the four sides of the outline.
								float[] points =
								{
									paddingLeft, top, right, top, // rect top
									right, top, right, bottom, // rect right
									right, bottom, paddingLeft, bottom, // rect bottom
									paddingLeft, bottom, paddingLeft, top // rect left
								};

								canvas.DrawLines(points, accentPaint);


								// Centres an icon-sized square vertically within one hour band at
								// the top of the box, scaled by RECT_SCALER.
								float iconTopBottomMargin =
									(StyleSheet.DISPATCH_BOARD_HOUR_SPACING - StylesSheet.DISPATCH_ITEM_ICON_SIZE) *
									StylesSheet.DENSITY / 2 * (StylesSheet.RECT_SCALER / 100);

								float iconLeftRightMargin = StyleSheet.DISPATCH_ITEM_ICON_MARGIN *
								                            StylesSheet.DENSITY *
								                            (StylesSheet.RECT_SCALER / 100);


								float iconLeft = colorLeft + iconLeftRightMargin;
								float iconTop = top + iconTopBottomMargin;
								float iconRight = iconLeft + StylesSheet.DISPATCH_ITEM_ICON_SIZE * StylesSheet.DENSITY *
								                  (StylesSheet.RECT_SCALER / 100);
								float iconBottom = iconTop + StylesSheet.DISPATCH_ITEM_ICON_SIZE *
								                   StylesSheet.DENSITY * (StylesSheet.RECT_SCALER / 100);



								RectF iconRect = new RectF(iconLeft, iconTop, iconRight, iconBottom);

								// mod records whether an icon was drawn, so the name text can
								// start after it.
								mod = false;
								switch (item.StatusIcon)
								{
									case StatusIconEnum.Traveling:
										// An icon is drawn only if it fits inside the box's right
										// edge minus one icon margin; narrow boxes show text only.
										if (iconRight <= right - iconLeftRightMargin)
										{
											canvas.DrawBitmap(Traveling, null, iconRect, null);
											mod = true;
										} 
										break;
									
									case StatusIconEnum.Working:
										if (iconRight <= right - iconLeftRightMargin) 
										{
											canvas.DrawBitmap(Working, null, iconRect, null);
											mod = true;
										} 
										break;
									
									case StatusIconEnum.OffJob:
										if (iconRight <= right - iconLeftRightMargin)
										{
											canvas.DrawBitmap(OffJob, null, iconRect, null);
											mod = true;
										} 
										break;
									
									case StatusIconEnum.Completed:
										if (iconRight <= right - iconLeftRightMargin)
										{
											canvas.DrawBitmap(Complete, null, iconRect, null);
											mod = true;
										}
										break;
									default:
										break;
								}

								String text = item.Name;
								Paint textPaint = new Paint();
								textPaint.Color = StylesSheet.DISPATCH_ITEM_FOREGROUND;
								float textSize = StyleSheet.DISPATCH_ITEM_TEXT_SIZE * StylesSheet.DENSITY;
								textPaint.TextSize = textSize;

								// With an icon, the text starts one icon margin past it; otherwise
								// it starts where the icon would have been.
								float baseLineX;
								if (mod)
								{
									baseLineX = iconRight + StyleSheet.DISPATCH_ITEM_ICON_MARGIN * StylesSheet.DENSITY;
								}
								else
								{
									baseLineX = iconLeft;
								}

								// Baseline is half an hour band below the box top plus half the
								// text size, which roughly centres one line of text in that band.
								float baseLineY = top +
								                  (StyleSheet.DISPATCH_BOARD_HOUR_SPACING * StylesSheet.DENSITY *
								                   (StylesSheet.RECT_SCALER / 100)) / 2 + textPaint.TextSize / 2;

								float width1 = right - baseLineX;
								float measuredTextWidth = textPaint.MeasureText(text);

								// Drops one trailing character at a time until the name fits
								// between the baseline start and the box's right edge; if nothing
								// fits, an empty string is drawn.
								while (measuredTextWidth > width1 && text.Length > 0)
								{
									text = text.Substring(0, text.Length - 1);
									measuredTextWidth = textPaint.MeasureText(text);
								}

								canvas.DrawText(text, baseLineX, baseLineY, textPaint);
							}
						}
					}

					columnIndex++;
				}
			}
		}

		/// <summary>
		/// Draws the Dispatch Schedule Items as a list instead of a scheduled rendering.
		/// </summary>
		/// <param name="canvas">The canvas to be drawn on</param>
		private void DrawList(Canvas canvas)
        {
	        IntColorValueConverter colorConverter = new IntColorValueConverter();
	        bool mod = false;
	        canvas.DrawColor(Color.Transparent, PorterDuff.Mode.Dst);
	        // As in DrawSchedule, with no columns nothing else is drawn and the old clickable list
	        // stays.
	        if (Columns == null)
		        return;

	        ClickableRectangles = new List<ClickableRectangle>();
	        int columnIndex = 0;
	        bool alt = false;
	        foreach (DispatchScheduleColumnModel column in Columns)
	        {
		        if (column.ColumnType == ColumnTypeEnum.Assigned)
		        {
			        float left = columnIndex * ColumnWidth;
			        float top = 0;
			        float right = left + ColumnWidth;
			        // List columns fill the canvas's full height rather than
			        // DESIRED_CANVAS_HEIGHT.
			        float bottom = canvas.Height;

			        RectF colRect = new RectF(left, top, right, bottom);
			        
			        Paint bp = new Paint();
			        //background for column
			        if (alt)
				        bp.Color = StylesSheet.DISPATCH_BOARD_ALT_BACKGROUND;
			        else
				        bp.Color = StylesSheet.DISPATCH_BOARD_BACKGROUND;
			        alt = !alt;

			        canvas.DrawRect(colRect, bp);

			        int itemCount = 0;

			        // These two carry each item's vertical extent, starting from zero for each
			        // column, so items stack from the top of every column.
			        float currentTimePosition = 0; //Dummy holder
			        float currentEndTimePosition = 0; //Dummy holder

			        foreach (DispatchScheduleItemModel item in column.Items)
			        {
				        if (item.ItemType == ItemTypeEnum.dispatch)
				        {
					        float dimWidth = ColumnWidth;
					        float leftPosition = columnIndex * ColumnWidth;
					        // Each row starts one spacer below the previous row's bottom, and the
					        // bottom here is already shrunk: with spacer 5, spacing 60, density 1
					        // and scaler 0.1, the first slot is 5 to 65, shrinks to 8 to 62, and
					        // the next row starts at 67.
					        currentTimePosition = currentEndTimePosition + 
					                              StyleSheet.DISPATCH_DATETIME_SPACER * StylesSheet.DENSITY;
					        float rightPosition = leftPosition + dimWidth;

					        // Dispatch rows are one hour band tall, whatever the item's duration.
					        currentEndTimePosition = currentTimePosition + StyleSheet.DISPATCH_BOARD_HOUR_SPACING * StylesSheet.DENSITY;
			                float scaler = (100 - StylesSheet.RECT_SCALER) / 100;

			                float widthMargin = scaler * dimWidth / 2;
			                float heightMargin = scaler * (currentEndTimePosition - currentTimePosition) / 2;
			                leftPosition += widthMargin;
			                rightPosition -= widthMargin;

			                currentTimePosition += heightMargin;
			                currentEndTimePosition -= heightMargin;
					        
				        	RectF r = new RectF(leftPosition, currentTimePosition, rightPosition, currentEndTimePosition);
					        Paint p = new Paint();
					        p.Color = StylesSheet.DISPATCH_ITEM_BACKGROUND;

					        canvas.DrawRect(r, p);

					        // Only dispatch rows are registered for hit-testing; date rows cannot
					        // be tapped.
					        ClickableRectangles.Add(new ClickableRectangle
					        {
						        Rectangle = r,
						        EntryID = item.EntryID,
						        ItemID = item.ID,
						        ColumnIndex = columnIndex
					        });
					        
					        float lineWidth = leftPosition + StylesSheet.DISPATCH_ITEM_COLORSTRIP_SIZE * StylesSheet.DENSITY * 
					                           (StylesSheet.RECT_SCALER / 100);
					        float lineHeight = currentEndTimePosition;

					        // In the list the colour strip covers the row's full shrunk height,
					        // unlike the schedule, where its height comes from PriorityPaneHeight.
					        RectF colorRectangle = new RectF(leftPosition, currentTimePosition, lineWidth, lineHeight);
					        
					        Paint colorPaint = new Paint();
					        colorPaint.Color = (Color) colorConverter.Convert(item.Color, null, null, null);

					        canvas.DrawRect(colorRectangle, colorPaint);

					        float iconTopMargin = (StyleSheet.DISPATCH_BOARD_HOUR_SPACING - StylesSheet.DISPATCH_ITEM_ICON_SIZE)
					                              * StylesSheet.DENSITY / 2 * (StylesSheet.RECT_SCALER / 100);

					        float iconBothSideMargin = StyleSheet.DISPATCH_ITEM_ICON_MARGIN * StylesSheet.DENSITY * 
					                                   (StylesSheet.RECT_SCALER / 100);


					        float iconLeft = lineWidth + iconBothSideMargin;
					        float iconTop = currentTimePosition + iconTopMargin;
					        float iconRight = iconLeft + StylesSheet.DISPATCH_ITEM_ICON_SIZE * StylesSheet.DENSITY * 
					                          (StylesSheet.RECT_SCALER / 100);
					        float iconBottom = iconTop + StylesSheet.DISPATCH_ITEM_ICON_SIZE * StylesSheet.DENSITY * 
					                           (StylesSheet.RECT_SCALER / 100);


					        RectF iconRect = new RectF(iconLeft, iconTop, iconRight, iconBottom);



					        mod = false;
					        switch (item.StatusIcon)
					        {
						        case StatusIconEnum.Traveling:
							        // Same rule as the schedule: the icon is drawn only if it fits
							        // inside the row, and mod then moves the text past it.
							        if (iconRight <= rightPosition - iconBothSideMargin)
							        {
								        canvas.DrawBitmap(Traveling, null, iconRect, null);
								        mod = true;
							        } 
							        break;
						        
						        case StatusIconEnum.Working:
							        if (iconRight <= rightPosition - iconBothSideMargin) 
							        {
								        canvas.DrawBitmap(Working, null, iconRect, null);
								        mod = true;
							        } 
							        break;
						        
						        case StatusIconEnum.OffJob:
							        if (iconRight <= rightPosition - iconBothSideMargin)
							        {
								        canvas.DrawBitmap(OffJob, null, iconRect, null);
								        mod = true;
							        } 
							        break;
						        
						        case StatusIconEnum.Completed:
							        if (iconRight <= rightPosition - iconBothSideMargin)
							        {
								        canvas.DrawBitmap(Complete, null, iconRect, null);
								        mod = true;
							        }
							        break;
						        default:
							        break;
					        }

					        String text = item.Name;
					        Paint textPaint = new Paint();
					        textPaint.Color = StylesSheet.DISPATCH_ITEM_FOREGROUND;
					        float textSize = StyleSheet.DISPATCH_ITEM_TEXT_SIZE * StylesSheet.DENSITY;
					        textPaint.TextSize = textSize;

					        float baseLineX;
					        if (mod)
					        {
						        baseLineX = iconRight + StyleSheet.DISPATCH_ITEM_ICON_MARGIN * StylesSheet.DENSITY;
					        }
					        else
					        {
						        baseLineX = iconLeft;
					        }

					        float baseLineY = currentTimePosition + (StyleSheet.DISPATCH_BOARD_HOUR_SPACING * 
					                                            StylesSheet.DENSITY * 
					                                            (StylesSheet.RECT_SCALER / 100)) / 2 +
					                                           textPaint.TextSize / 2;
							
					        
					        float width1 = rightPosition - baseLineX;
					        float measuredTextWidth = textPaint.MeasureText(text);
					        
					        // Trims the name one character at a time until it fits in the row, as
					        // in DrawSchedule.
					        while (measuredTextWidth > width1 && text.Length > 0)
					        {
						        text = text.Substring(0, text.Length - 1);
						        measuredTextWidth = textPaint.MeasureText(text);
					        }
					        
					        // In list mode the text is drawn before the outline, so the outline is
					        // painted over any text touching the row edges.
					        canvas.DrawText(text, baseLineX, baseLineY, textPaint);
					        Paint accentPaint = new Paint();
					        // Same selection test as the schedule, and it writes back the column
					        // index in the same way.
					        if (StyleSheet.IsTablet && ClickedRectangle != null && ClickedRectangle.ItemID != null
					            && ClickedRectangle.ItemID == item.ID && ClickedRectangle.EntryID == item.EntryID)
					        {
						        accentPaint.Color = StylesSheet.SELECTED_DISPATCH_HIGHLIGHT;
						        accentPaint.StrokeWidth = (2) * StylesSheet.DENSITY;
						        ClickedRectangle.ColumnIndex = columnIndex;
					        }
					        else
					        {
						        accentPaint.Color = StylesSheet.DISPATCH_ITEM_OUTLINE;
					        }

					        float[] points =
					        {
						        leftPosition, currentTimePosition, rightPosition, currentTimePosition, //top
						        rightPosition, currentTimePosition, rightPosition, currentEndTimePosition, //right
						        rightPosition, currentEndTimePosition, leftPosition, currentEndTimePosition, //bottom
						        leftPosition, currentEndTimePosition, leftPosition, currentTimePosition //left
					        };

					        canvas.DrawLines(points, accentPaint);
				        }
				        else
				        {
					        // Non-dispatch items are date separator rows, DISPATCH_DATETIME_HEIGHT
					        // tall, with their own background and centred text.
					        float dimWidth = ColumnWidth;
					        float leftPosition = columnIndex * ColumnWidth;
					        currentTimePosition = currentEndTimePosition + 
					                              StyleSheet.DISPATCH_DATETIME_SPACER * StylesSheet.DENSITY;
					        float rightPosition = leftPosition + dimWidth;

					        currentEndTimePosition = currentTimePosition + StyleSheet.DISPATCH_DATETIME_HEIGHT * StylesSheet.DENSITY;

					        float scaler = (100 - StylesSheet.RECT_SCALER) / 100;

					        float widthMargin = scaler * dimWidth / 2;
					        float heightMargin = scaler * (currentEndTimePosition - currentTimePosition) / 2;
					        leftPosition += widthMargin;
					        rightPosition -= widthMargin;

					        currentTimePosition += heightMargin;
					        currentEndTimePosition -= heightMargin;
					        
					        RectF r = new RectF(leftPosition, currentTimePosition, rightPosition, currentEndTimePosition);
					        Paint p = new Paint();
					        p.Color = StylesSheet.DISPATCH_DATETIME_BACKGROUND;
					        canvas.DrawRect(r, p);

					        Paint textPaint = new Paint();
					        textPaint.Color = StylesSheet.DISPATCH_DATETIME_FOREGROUND;
					        textPaint.TextSize = StyleSheet.DISPATCH_ITEM_TEXT_SIZE * StylesSheet.DENSITY;
					        textPaint.TextAlign = Paint.Align.Center;
					        
					        float baseLineX = dimWidth / 2 + leftPosition;
					        
					        // Averaging the top and bottom and adding half the text size places
					        // the baseline so the text sits roughly centred vertically.
					        float baseLineY = (currentEndTimePosition + currentTimePosition + textPaint.TextSize) /
					                          2;


					        // The "d" format prints only the short date in the current culture.
					        canvas.DrawText(item.StartDateTime.ToString("d"), baseLineX, baseLineY, textPaint);
				        }

				        itemCount++;
			        }


			        columnIndex++;
		        }
	        }

	        // The one-time scroll to the top happens after drawing and uses the same four-level
	        // parent chain as the schedule's first scroll.
	        if (_scrollListToTop)
	        {
		        ((ScrollView) Parent.Parent.Parent.Parent).SmoothScrollTo(0, 0);
		        _scrollListToTop = false;
	        }
        }
		
		
		/// <summary>
		/// Allows another class to assign a listener.
		/// </summary>
		/// <param name="_listener">The instance to be assigned as a listener.</param>
		public void SetOnDispatchSelectedListener(OnDispatchSelectedListener _listener)
        {
	        // Only one listener is kept; a later call replaces the earlier one.
	        this._onDispatchSelectedListener = _listener;
        }

        /// <summary>
        /// This method ensures that if specified while the view is visible (in tablet) that the selected
        /// schedule-column view gets scrolled to visibility.
        /// </summary>
		public void EnsureSelectedDispatchVisible()
		{
			// When the selected item's column index is beyond the last column, GetNextIndexCommand
			// runs once per extra column: ColumnIndex 5 with 4 columns runs it twice, for i = 5
			// and i = 4.
			if (ShowDetails && ClickedRectangle.ColumnIndex > Columns.Count - 1)
			{
				for (int i = ClickedRectangle.ColumnIndex; i > Columns.Count - 1; i--)
					UnderlyingViewModel.GetNextIndexCommand.Execute();
			}
		}

		/// <summary>
		/// Overriden to allow touch events.
		/// </summary>
		/// <param name="e">The details regarding the touch event.</param>
		/// <returns>True if an event is handled.</returns>
		public override bool OnTouchEvent(MotionEvent e)
		{
			MotionEventActions action = e.Action;

			// While updates are locked, touches are not consumed, so they pass to the parent
			// views.
			if (!CanUpdateData)
				return false;

			switch (action)
			{
					
				//Mouse pressed down
				case MotionEventActions.Down:
					// Returning true on Down is what makes Android send this view the later Move
					// and Up events of the same gesture.
					DownX = e.GetX();
					DownY = e.GetY();
					IsClicked = true;
					return true;
				
				// Mouse Move
				case MotionEventActions.Move:
					// Thresholds are in raw pixels, not scaled by density. Moves under 15 px on
					// both axes still count as a tap.
					if (Math.Abs(DownX - e.GetX()) < 15 && Math.Abs(DownY - e.GetY()) < 15)
					{
						//not an accidental slight move
						return true;
					}
					// A negative DownX minus current X means the finger moved right; past 50 px
					// this is a right swipe and the tap is cancelled.
					if (Math.Abs(DownX - e.GetX()) > 50 && DownX - e.GetX() < 0)
					{
						// horizontal swipe to the right
						MainView mv = (MainView) Context;
						// Assumes the context is a MainView, and leaves the slide itself to its
						// animation controller.
						mv.AnimController.SlideToRight();

						IsClicked = false;
						return true;
					}

					if (Math.Abs(DownX - e.GetX()) > 50 && DownX - e.GetX() > 0)
					{
						// horizontal swipe to the left
						MainView mv = (MainView) Context;
						mv.AnimController.SlideToLeft();

						IsClicked = false;
						return true;
					}

					// A move between the tap and swipe thresholds cancels the tap and, by breaking
					// out, returns false.
					IsClicked = false;
					break;

				// On Cancel
				case MotionEventActions.Cancel:
					return true;

				// Mouse Lifted
				case MotionEventActions.Up:
					if (!IsClicked)
						return true;

					// The hit test uses the Down position, not the lift position, and takes the
					// first stored rectangle that contains it.
					ClickedRectangle = ClickableRectangles.FirstOrDefault(cr => cr.Rectangle.Contains(DownX, DownY));
					if (ClickedRectangle != null)
					{
						if (styleSheet.IsTablet)
						{
							// Redraws so the new selection gets its highlight on tablets.
							Invalidate();
							// Columns.Count is captured before the commands run, so it can be
							// compared with the count afterwards.
							int currentNumberOfDispatches = Columns.Count;
							if (_onDispatchSelectedListener != null)
								_onDispatchSelectedListener.OnDispatchSelected(ClickedRectangle, this.Id);
							UnderlyingViewModel.ShowDispatchDetailsCommand.Execute(new DispatchIdentifier
								{EntryID = ClickedRectangle.EntryID, ItemID = ClickedRectangle.ItemID});


							// Pages the view model when the selected column is past the last one.
							// With the count unchanged at 4 and ColumnIndex 5: offset = 4/4 - 1 =
							// 0, actualOffset = 5/4 = 1, so remainder = 6 % 4 = 2, giving no group
							// steps and two index steps.
							if (ClickedRectangle.ColumnIndex > Columns.Count - 1)
							{
								int offset = currentNumberOfDispatches / Columns.Count - 1;
								int actualOffset = ClickedRectangle.ColumnIndex / Columns.Count;

								if (actualOffset > offset)
								{
									int remainder = (ClickedRectangle.ColumnIndex + 1) % Columns.Count;
									for (int i = 0; i < offset; i++)
										UnderlyingViewModel.GetNextGroupCommand.Execute();
									for (int i = 0; i < remainder; i++)
										UnderlyingViewModel.GetNextIndexCommand.Execute();
								}
								else
								{
									for (int i = 0; i < actualOffset; i++)
										UnderlyingViewModel.GetNextGroupCommand.Execute();
								}
							}
						}

						else
						{
							// Phones go straight to the details screen, with no highlight and no
							// paging.
							UnderlyingViewModel.GoToDispatchDetails.Execute(new DispatchIdentifier
								{EntryID = ClickedRectangle.EntryID, ItemID = ClickedRectangle.ItemID});
						}
					}
					return true;
			}

			// Actions not handled above, and the Move case that breaks out, are reported as not
			// consumed.
			return false;
		}

		
		/// <summary>
		/// Overridden to determine on-the-fly the size necessary to draw the view canvas.
		/// </summary>
		/// <param name="widthMeasureSpec"></param>
		/// <param name="heightMeasureSpec"></param>
		protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
		{
			Rect rect = new Rect();
			// Screen width comes from the visible window frame, so it excludes system bars, and it
			// is used whenever the parent does not fix the width.
			this.GetWindowVisibleDisplayFrame(rect);

			int screenWidth = rect.Width();

			if (DESIRED_CANVAS_HEIGHT == 0)
			{
				// Falls back to the full-day height when nothing has set it yet: with spacing 60,
				// margin 10 and density 2 this is (1440 + 20) * 2 = 2920 px.
				DESIRED_CANVAS_HEIGHT =
					(int) Math.Ceiling((24 * StyleSheet.DISPATCH_BOARD_HOUR_SPACING + 2 * StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) * StylesSheet.DENSITY);
			}

			int widthMode = (int) MeasureSpec.GetMode(widthMeasureSpec);
			int widthSize = MeasureSpec.GetSize(widthMeasureSpec);
			int heightMode = (int) MeasureSpec.GetMode(heightMeasureSpec);
			int heightSize = MeasureSpec.GetSize(heightMeasureSpec);

			int width;
			// Standard MeasureSpec handling: EXACTLY uses the parent's size, AT_MOST caps the
			// desired size at it, and UNSPECIFIED takes the desired size.
			if (widthMode == (int) MeasureSpecMode.Exactly)
			{
				width = widthSize;
			}
			else if (widthMode == (int) MeasureSpecMode.AtMost)
			{
				width = Math.Min(screenWidth, widthSize);
			}
			else
			{
				width = screenWidth;
			}

			int height;
			if (heightMode == (int) MeasureSpecMode.Exactly)
			{
				height = heightSize;
			}
			else if (heightMode == (int) MeasureSpecMode.AtMost)
			{
				height = Math.Min(DESIRED_CANVAS_HEIGHT, heightSize);
			}
			else
			{
				height = DESIRED_CANVAS_HEIGHT;
			}

			SetMeasuredDimension(width, height);
			// Stores the height actually granted, which may be less than DESIRED_CANVAS_HEIGHT
			// under an AT_MOST limit.
			CanvasHeight = height;
		}

		/// <summary>
		/// Static, so it is shared by every instance and reset only when the process restarts.
		/// </summary>
		private static bool FirstTime = true;

		/// <summary>
		/// The measured height of the canvas after being measured.
		/// </summary>
		public int CanvasHeight { get; set; }

		/// <summary>
		/// The collection of columns of the dispatch items to be rendered.
		/// </summary>
		public ObservableCollection<DispatchScheduleColumnModel> Columns
		{
			get { return _columns; }
			set
			{
				// While updates are locked the new collection is ignored, but the width is still
				// read from the current collection.
				if (CanUpdateData)
					_columns = value;
				// Every column is drawn at the first column's width. First() throws if the
				// collection is null or empty.
				ColumnWidth = (float)_columns.First().ColumnWidth;
			}
		}

		/// <summary>
		/// The date of the current schedule on display.
		/// </summary>
		public string SelectedBoardDate
		{
			get { return _selectedBoardDate; }
			set { _selectedBoardDate = value; }
		}

		/// <summary>
		/// Whether the view accepts touch input and new column data.
		/// </summary>
		public bool CanUpdateData
		{
			get { return _canUpdateData; }
			set { _canUpdateData = value; }
		}

		/// <summary>
		/// The pixel width of each schedule column.
		/// </summary>
		public float ColumnWidth
		{
			get { return _columnWidth; }
			set { _columnWidth = value; }
		}
		
		/// <summary>
		/// A dummy property for triggering View events
		/// </summary>
		public bool DrawToggle
		{
			get { return drawToggle; }
			set
			{
				// Flipping this value is enough to force a new measure and a redraw; the value
				// itself is never read while drawing.
				drawToggle = value;
				RequestLayout();
				Invalidate();
			}
		}

		/// <summary>
		/// A boolean controlling whether or not to render a schedule or list type view.
		/// </summary>
		public bool ShowSchedule
		{
			get { return showSchedule; }
			set
			{
				// Leaving schedule mode queues the scroll to the top that DrawList performs.
				if (showSchedule && !value)
					_scrollListToTop = true;
				showSchedule = value;
				// Only schedule mode recalculates height here; the list height is set by the
				// ItemCounter setter.
				if (ShowSchedule)
				{
					DESIRED_CANVAS_HEIGHT =
						(int) Math.Ceiling((24 * StyleSheet.DISPATCH_BOARD_HOUR_SPACING + 2 * StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) * StylesSheet.DENSITY);
				}
			}
		}

		/// <summary>
		/// The DispatchItemCounter member holds the count of regular dispatch items for rendering list views (as well
		/// as the other type, date-time view, dispatches).
		/// </summary>
		public DispatchItemCounter ItemCounter
		{
			get { return itemCounter; }
			set
			{
				itemCounter = value;
				if (ShowSchedule)
				{
					DESIRED_CANVAS_HEIGHT =
						(int) Math.Ceiling((24 * StyleSheet.DISPATCH_BOARD_HOUR_SPACING + 2 * StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) * StylesSheet.DENSITY);
				}
				else
				{
					// List height is the dispatch rows plus their spacers and the top margin, plus
					// the date rows and their spacers. With 3 dispatches, 2 dates, spacing 60,
					// spacer 5, margin 10, date height 30 and density 1: 3*65 + 10 = 205, plus
					// 2*35 = 70, giving 275 px.
					DESIRED_CANVAS_HEIGHT =
						(int) Math.Ceiling((ItemCounter.DispatchItemsCount * (StyleSheet.DISPATCH_BOARD_HOUR_SPACING + 
						                                                      StyleSheet.DISPATCH_DATETIME_SPACER) + 
						                    StyleSheet.DISPATCH_BOARD_TOP_BOTTOM_MARGIN) * StylesSheet.DENSITY);
					
					DESIRED_CANVAS_HEIGHT +=
						(int) Math.Ceiling(ItemCounter.DateTimeItemsCount * (StyleSheet.DISPATCH_DATETIME_HEIGHT + 
						                                                     StyleSheet.DISPATCH_DATETIME_SPACER) * StylesSheet.DENSITY);
				}
			}
		}

		/// <summary>
		/// Turning details off swaps in a new ClickableRectangle with no ids assigned, so no item
		/// matches the highlight test, then redraws to clear it.
		/// </summary>
		public bool ShowDetails
		{
			get { return _showDetails; }
			set
			{
				_showDetails = value;
				if (!value)
				{
					ClickedRectangle = new ClickableRectangle();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Represents a collection of colors in use throutout the class.
		/// </summary>
		public StylesSheet StyleSheet
		{
			// The same object as the styleSheet field, so OnTouchEvent and the draw methods read
			// one instance.
			get { return styleSheet; }
			set { styleSheet = value; }
		}

		public double ScreenWidth { get; set; }
		/// <summary>
		/// Static, so it is shared across instances and set from each schedule draw.
		/// </summary>
		public static double CanvasWidth { get; set; }
		private bool IsClicked { get; set; }
		private float DownX { get; set; }
		private float DownY { get; set; }
		/// <summary>
		/// Set on tap, compared against items during drawing, and read by
		/// EnsureSelectedDispatchVisible.
		/// </summary>
		public ClickableRectangle ClickedRectangle { get; set; }
		public MainViewModel UnderlyingViewModel { get; set; }

		private List<ClickableRectangle> _clickableRectangles = new List<ClickableRectangle>();

		/// <summary>
		/// Rebuilt by each draw pass and read by OnTouchEvent for hit-testing.
		/// </summary>
		public List<ClickableRectangle> ClickableRectangles
		{
			get { return _clickableRectangles; }
			set { _clickableRectangles = value; }
		}

		private Bitmap Working { get; set; }
		private Bitmap Traveling { get; set; }
		private Bitmap Complete { get; set; }

		private Bitmap OffJob { get; set; }
	}
}

/*
 * Holds drawing sizes, colours and typefaces for the dispatch board screens. Values that depend on
 * screen size are instance fields, chosen once in the constructor from the device's screen-layout
 * size class. Fixed values are statics shared by every instance. Non-const static initializers run
 * in the order they are written, so a static that reads another must be declared after it unless
 * the one it reads is a const.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Orientation = Android.Content.Res.Orientation;
 
namespace SolteRex.Android.Styles
{
    public class StylesSheet
    {
        #region Screen Size Variations
        /// <summary>
        /// Instance fields are filled only by the constructor, so a new StylesSheet must be built
        /// to get values for the current device.
        /// </summary>
        public bool IsTablet;
        public float TECHNAME_TEXT_SIZE;
        public float TIME_TEXT_SIZE;
        public int DISPATCH_BOARD_HOUR_SPACING;
        public int DISPATCH_BOARD_TOP_BOTTOM_MARGIN;
        public float DISPATCH_ITEM_TEXT_SIZE;
        public int DISPATCH_ITEM_ICON_MARGIN;
        public float Y_SCALER;
        public float DISPATCH_DATETIME_HEIGHT;
        public float DISPATCH_DATETIME_SPACER;
        public float UNASSIGNED_LIST_TEXT_SIZE;
        public int UNASSIGNED_HEIGHT;

        public StylesSheet()
        {
            // The screen layout is masked with SizeMask to keep only the size class. Large or
            // xlarge takes the tablet branch; small, normal and undefined all take the phone
            // branch.
            if (((int)Application.Context.Resources.Configuration.ScreenLayout & (int)ScreenLayout.SizeMask) == (int)ScreenLayout.SizeLarge ||
                ((int)Application.Context.Resources.Configuration.ScreenLayout & (int)ScreenLayout.SizeMask) == (int)ScreenLayout.SizeXlarge)
            {
                IsTablet = true;
                TECHNAME_TEXT_SIZE = 16;
                TIME_TEXT_SIZE = 11;
                DISPATCH_BOARD_HOUR_SPACING = 60;
                DISPATCH_BOARD_TOP_BOTTOM_MARGIN = 30;
                DISPATCH_ITEM_TEXT_SIZE = 14;
                DISPATCH_DATETIME_HEIGHT = 40;
                DISPATCH_DATETIME_SPACER = 16;
                UNASSIGNED_LIST_TEXT_SIZE = 14;
                UNASSIGNED_HEIGHT = 45;
                DISPATCH_ITEM_ICON_MARGIN = 3;

                // Pixels per minute of board height. Dividing by 60f forces float division: tablet
                // gives 60 / 60f = 1.0, while integer division would also give 1. The phone branch
                // gives 30 / 60f = 0.5, where integer division would give 0.
                Y_SCALER = DISPATCH_BOARD_HOUR_SPACING / 60f;
            }
            else
            {
                IsTablet = false;
                TECHNAME_TEXT_SIZE = 14;
                TIME_TEXT_SIZE = 9;
                DISPATCH_BOARD_HOUR_SPACING = 30;
                DISPATCH_BOARD_TOP_BOTTOM_MARGIN = 15;
                DISPATCH_ITEM_TEXT_SIZE = 12;
                DISPATCH_DATETIME_HEIGHT = 20;
                DISPATCH_DATETIME_SPACER = 8;
                UNASSIGNED_LIST_TEXT_SIZE = 11;
                UNASSIGNED_HEIGHT = 30;
                DISPATCH_ITEM_ICON_MARGIN = 2;

                Y_SCALER = DISPATCH_BOARD_HOUR_SPACING / 60f;
            }
        }
        #endregion

        #region Technician Name
        /// <summary>
        /// Static and read once when the class is first initialized, so it does not follow later
        /// display changes.
        /// </summary>
        public static float DENSITY = Application.Context.Resources.DisplayMetrics.Density;
        /// <summary>
        /// TIME_WIDTH is in dp, so it is scaled by DENSITY to pixels before being taken off the
        /// screen width. For example, 1080 px at density 3 gives 1080 - 32 * 3 = 984. DENSITY must
        /// stay declared above this line.
        /// </summary>
        public static float CANVASWIDTH = Application.Context.Resources.DisplayMetrics.WidthPixels - (TIME_WIDTH * DENSITY);
        public static Color TECHNAME_BAR_BACKGROUND = Color.Rgb(82, 155, 187);
        public static Color TECHNAME_BAR_FOREGROUND = Color.White;
        #endregion

        #region Time Scroller
        public const int TIME_WIDTH = 32;
        public static Color TIME_BACKGROUND = Color.White;
        public static Color TIME_FOREGROUND = Color.Black;
        public static Typeface TIME_TEXT_TYPEFACE = Typeface.DefaultBold;
        public static float TIME_TEXT_MARGIN = 5;
        public static float TIME_SCROLL_START_POSITION = 5.5f;
        #endregion

        #region Dispatch Board
        public static Color DISPATCH_BOARD_BACKGROUND = Color.Rgb(240, 240, 240);
        public static Color DISPATCH_BOARD_ALT_BACKGROUND = Color.Rgb(245, 245, 245);
        public static Color DISPATCH_BOARD_ROW_LINE = Color.Rgb(200, 200, 200);
        public static Color DISPATCH_BOARD_COLUMN_LINE = Color.Rgb(200, 200, 200);
        public static Color DISPATCH_BOARD_CURRENT_HOUR_ROW_LINE = Color.Rgb(51, 102, 153);
        public static double MIN_COLUMN_WIDTH = 160;
        public static Color SELECTED_DISPATCH_HIGHLIGHT = Color.Rgb(255, 106, 0);
        #endregion

        #region Dispatch Item
        public static Color DISPATCH_ITEM_BACKGROUND = Color.Rgb(230, 230, 230);
        public static Color DISPATCH_ITEM_FOREGROUND = Color.Black;
        public static Color DISPATCH_ITEM_OUTLINE = Color.Rgb(200, 200, 200);
        public static float DISPATCH_ITEM_ICON_SIZE = 25;
        public static float DISPATCH_ITEM_COLORSTRIP_SIZE = 10;
        public static float RECT_SCALER = 95;
        #endregion

        #region Dispatch Date/Time
        public static Color DISPATCH_DATETIME_BACKGROUND = Color.Rgb(160, 160, 160);
        public static Color DISPATCH_DATETIME_FOREGROUND = Color.White;
        #endregion

        #region Unassigned List
        public static int UNASSIGNED_LIST_SPACER = 8;
        public static Color UNASSIGNED_LIST_BACKGROUND = Color.Rgb(82, 155, 187);
        public static Color UNASSIGNED_LIST_FOREGROUND = Color.White;
        /// <summary>
        /// MIN_COLUMN_WIDTH is declared earlier, so it is already 160 here. The date/time width
        /// below is 160 * .75 = 120.
        /// </summary>
        public static float UNASSIGNED_WIDTH = (float)MIN_COLUMN_WIDTH;
        public static float UNASSIGNED_DATETIME_WIDTH = UNASSIGNED_WIDTH * .75f;

        #endregion
    }
}

#pragma warning disable 1591

// Resource ids the code names that the other designer files lack (new values after theirs), the Drawable class,
// and the declarations of the Styleable fields that Resource.3.Designer.cs assigns.
namespace SolteRex.Android {
	
	
	public partial class Resource {
		
		public partial class Animation {
			
			public const int ExpandFromCenter = 2130968588;
			
			public const int left_to_right_enter = 2130968589;
			
			public const int left_to_right_exit = 2130968590;
			
			public const int ShrinkToCenter = 2130968591;
		}
		
		public partial class Drawable {
			
			public const int check_icon = 2130837504;
			
			public const int cluster_two = 2130837505;
			
			public const int ComfortHomeMarker = 2130837506;
			
			public const int Complete = 2130837507;
			
			public const int img_circle = 2130837508;
			
			public const int img_office = 2130837509;
			
			public const int mapmarker = 2130837510;
			
			public const int mapmarkerd = 2130837511;
			
			public const int off_job_icon = 2130837512;
			
			public const int OffJob = 2130837513;
			
			public const int pin_man_two = 2130837514;
			
			public const int pin_one = 2130837515;
			
			public const int RedMarker = 2130837516;
			
			public const int route_info_box = 2130837517;
			
			public const int Travel = 2130837518;
			
			public const int travel_icon = 2130837519;
			
			public const int Working = 2130837520;
			
			public const int working_icon = 2130837521;
		}
		
		public partial class Id {
			
			public const int ActionBarSpinnerText = 2131558672;
			
			public const int availabilitySpot = 2131558673;
			
			public const int balloonsLayer = 2131558674;
			
			public const int CalendarToggleButton = 2131558675;
			
			public const int core_edit_InstallDate = 2131558676;
			
			public const int core_edit_WarrantyDate = 2131558677;
			
			public const int currentSpot = 2131558678;
			
			public const int CurrentToggleButton = 2131558679;
			
			public const int defaultMapType = 2131558680;
			
			public const int dispatchZoomButton = 2131558681;
			
			public const int dispatchZoomLayout = 2131558682;
			
			public const int et_search = 2131558683;
			
			public const int etSearchTerm = 2131558684;
			
			public const int lv_search_view = 2131558685;
			
			public const int lvSearchResults = 2131558686;
			
			public const int m_ScheduleForDate = 2131558687;
			
			public const int m_ScheduleForTime = 2131558688;
			
			public const int main_previous_button = 2131558689;
			
			public const int map_toggle_awailability_button = 2131558690;
			
			public const int map_toggle_current_button = 2131558691;
			
			public const int MapFrag = 2131558692;
			
			public const int MapFrag_Container = 2131558693;
			
			public const int MapLayout = 2131558694;
			
			public const int MapSettings = 2131558695;
			
			public const int mapSettings = 2131558696;
			
			public const int mapSettingsLayout = 2131558697;
			
			public const int MarkerPopupInfo = 2131558698;
			
			public const int menu_addnew = 2131558699;
			
			public const int menu_refresh = 2131558700;
			
			public const int nextButton = 2131558701;
			
			public const int pmenu_feedback = 2131558702;
			
			public const int pmenu_settings = 2131558703;
			
			public const int pmenu_sheet_style = 2131558704;
			
			public const int pmenu_switch_view = 2131558705;
			
			public const int pmenu_technicians = 2131558706;
			
			public const int pmenu_uad = 2131558707;
			
			public const int PopupMenuHybrid = 2131558708;
			
			public const int PopupMenuNormal = 2131558709;
			
			public const int PopupMenuRouteBalloon = 2131558710;
			
			public const int PopupMenuTerrain = 2131558711;
			
			public const int PopupMenuTraffic = 2131558712;
			
			public const int previousButton = 2131558713;
			
			public const int RouteInfoContainer = 2131558714;
			
			public const int satMapType = 2131558715;
			
			public const int scale_imageview = 2131558716;
			
			public const int ScheduleForDate = 2131558717;
			
			public const int ScheduleForTime = 2131558718;
			
			public const int SearchContainer = 2131558719;
			
			public const int tabletMapLayout = 2131558720;
			
			public const int techGroupLayout = 2131558721;
			
			public const int techsListViewDiag = 2131558722;
			
			public const int terrainMapType = 2131558723;
			
			public const int textViewId = 2131558724;
			
			public const int trafficLayer = 2131558725;
			
			public const int unAssignedView = 2131558726;
			
			public const int view1 = 2131558727;
			
			public const int view2 = 2131558728;
			
			public const int ZoomDispatchButton = 2131558729;
			
			public const int LoginScreen_OpenSample = 2131558730;
			
			public const int LoginScreen_SetupAccount = 2131558731;
			
			public const int LoginScreen_Feedback = 2131558732;
			
			public const int LoginScreen_tvBusy = 2131558733;
			
			public const int SetupAccount_ServerID = 2131558734;
			
			public const int SetupAccount_UserName = 2131558735;
			
			public const int SetupAccount_Password = 2131558736;
			
			public const int SetupAccount_Login = 2131558737;
		}
		
		public partial class Layout {
			
			public const int ActionBar_SpinnerList = 2130903164;
			
			public const int ActionBarSpinnerItem = 2130903165;
			
			public const int activity_imageviewer = 2130903166;
			
			public const int CustomersView = 2130903167;
			
			public const int DispatchBoardTechPopup = 2130903168;
			
			public const int HistoryInvoiceDetailsViewHideCost = 2130903169;
			
			public const int HistoryQuoteDetailsView = 2130903170;
			
			public const int HistoryQuoteDetailsViewHideCost = 2130903171;
			
			public const int MapView = 2130903172;
			
			public const int WelcomeView = 2130903173;
		}
		
		public partial class Menu {
			
			public const int MapLayersMenu = 2131689483;
			
			public const int OkCancelMenu = 2131689484;
			
			public const int OverFlowMenu = 2131689485;
			
			public const int popup_menu = 2131689486;
			
			public const int SettingsMenu = 2131689487;
		}
		
		public partial class Styleable {
			
			public static int[] ActionBar;
			public static int[] ActionBarLayout;
			public static int[] ActionMenuItemView;
			public static int[] ActionMode;
			public static int[] ActivityChooserView;
			public static int[] AlertDialog;
			public static int[] AppCompatImageView;
			public static int[] AppCompatSeekBar;
			public static int[] AppCompatTextHelper;
			public static int[] AppCompatTextView;
			public static int[] AppCompatTheme;
			public static int[] ButtonBarLayout;
			public static int[] ColorStateListItem;
			public static int[] CompoundButton;
			public static int[] DrawerArrowToggle;
			public static int[] FontFamily;
			public static int[] FontFamilyFont;
			public static int[] LinearLayoutCompat;
			public static int[] LinearLayoutCompat_Layout;
			public static int[] ListPopupWindow;
			public static int[] LoadingImageView;
			public static int[] MapAttrs;
			public static int[] MapM4bAttrs;
			public static int[] MediaRouteButton;
			public static int[] MenuGroup;
			public static int[] MenuItem;
			public static int[] MenuView;
			public static int[] MvxBinding;
			public static int[] MvxControl;
			public static int[] MvxExpandableListView;
			public static int[] MvxImageView;
			public static int[] MvxListView;
			public static int[] PopupWindow;
			public static int[] PopupWindowBackgroundState;
			public static int[] RecycleListView;
			public static int[] RecyclerView;
			public static int[] SearchView;
			public static int[] SignInButton;
			public static int[] Spinner;
			public static int[] SwitchCompat;
			public static int[] TextAppearance;
			public static int[] Toolbar;
			public static int[] View;
			public static int[] ViewBackgroundHelper;
			public static int[] ViewStubCompat;
		}
	}
}
#pragma warning restore 1591

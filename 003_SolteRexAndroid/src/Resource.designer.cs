#pragma warning disable 1591

namespace SolteRex.Android {
	
	
	/// <summary>
	///  Anonymous structure
	///</summary>
	public partial class Resource {
		
		/// <summary>
		///  Anonymous structure
		///</summary>
		public partial class Animation {
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_grow_fade_in_from_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_popup_enter = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_popup_exit = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_shrink_fade_out_from_bottom = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_slide_in_bottom = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_slide_in_top = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_slide_out_bottom = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_slide_out_top = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int tooltip_enter = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int tooltip_exit = 2130968587;
			
			static Animation() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation() {
			}
		}
		
		/// <summary>
		///  Anonymous structure
		///</summary>
		public partial class Array {
			
			// aapt resource value: 0x7f0c0000
			public const int compass_directions = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int full_compass_directions = 2131492865;
			
			static Array() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Array() {
			}
		}
		
		/// <summary>
		///  Anonymous structure
		///</summary>
		public partial class Attribute {
			
			// aapt resource value: 0x7f01013b
			public const int MvxBind = 2130772283;
			
			// aapt resource value: 0x7f01013f
			public const int MvxDropDownItemTemplate = 2130772287;
			
			// aapt resource value: 0x7f010140
			public const int MvxGroupItemTemplate = 2130772288;
			
			// aapt resource value: 0x7f01013e
			public const int MvxItemTemplate = 2130772286;
			
			// aapt resource value: 0x7f01013c
			public const int MvxLang = 2130772284;
			
			// aapt resource value: 0x7f010141
			public const int MvxSource = 2130772289;
			
			// aapt resource value: 0x7f01013d
			public const int MvxTemplate = 2130772285;
			
			// aapt resource value: 0x7f010085
			public const int actionBarDivider = 2130772101;
			
			// aapt resource value: 0x7f010086
			public const int actionBarItemBackground = 2130772102;
			
			// aapt resource value: 0x7f01007f
			public const int actionBarPopupTheme = 2130772095;
			
			// aapt resource value: 0x7f010084
			public const int actionBarSize = 2130772100;
			
			// aapt resource value: 0x7f010081
			public const int actionBarSplitStyle = 2130772097;
			
			// aapt resource value: 0x7f010080
			public const int actionBarStyle = 2130772096;
			
			// aapt resource value: 0x7f01007b
			public const int actionBarTabBarStyle = 2130772091;
			
			// aapt resource value: 0x7f01007a
			public const int actionBarTabStyle = 2130772090;
			
			// aapt resource value: 0x7f01007c
			public const int actionBarTabTextStyle = 2130772092;
			
			// aapt resource value: 0x7f010082
			public const int actionBarTheme = 2130772098;
			
			// aapt resource value: 0x7f010083
			public const int actionBarWidgetTheme = 2130772099;
			
			// aapt resource value: 0x7f0100a0
			public const int actionButtonStyle = 2130772128;
			
			// aapt resource value: 0x7f01009c
			public const int actionDropDownStyle = 2130772124;
			
			// aapt resource value: 0x7f0100f7
			public const int actionLayout = 2130772215;
			
			// aapt resource value: 0x7f010087
			public const int actionMenuTextAppearance = 2130772103;
			
			// aapt resource value: 0x7f010088
			public const int actionMenuTextColor = 2130772104;
			
			// aapt resource value: 0x7f01008b
			public const int actionModeBackground = 2130772107;
			
			// aapt resource value: 0x7f01008a
			public const int actionModeCloseButtonStyle = 2130772106;
			
			// aapt resource value: 0x7f01008d
			public const int actionModeCloseDrawable = 2130772109;
			
			// aapt resource value: 0x7f01008f
			public const int actionModeCopyDrawable = 2130772111;
			
			// aapt resource value: 0x7f01008e
			public const int actionModeCutDrawable = 2130772110;
			
			// aapt resource value: 0x7f010093
			public const int actionModeFindDrawable = 2130772115;
			
			// aapt resource value: 0x7f010090
			public const int actionModePasteDrawable = 2130772112;
			
			// aapt resource value: 0x7f010095
			public const int actionModePopupWindowStyle = 2130772117;
			
			// aapt resource value: 0x7f010091
			public const int actionModeSelectAllDrawable = 2130772113;
			
			// aapt resource value: 0x7f010092
			public const int actionModeShareDrawable = 2130772114;
			
			// aapt resource value: 0x7f01008c
			public const int actionModeSplitBackground = 2130772108;
			
			// aapt resource value: 0x7f010089
			public const int actionModeStyle = 2130772105;
			
			// aapt resource value: 0x7f010094
			public const int actionModeWebSearchDrawable = 2130772116;
			
			// aapt resource value: 0x7f01007d
			public const int actionOverflowButtonStyle = 2130772093;
			
			// aapt resource value: 0x7f01007e
			public const int actionOverflowMenuStyle = 2130772094;
			
			// aapt resource value: 0x7f0100f9
			public const int actionProviderClass = 2130772217;
			
			// aapt resource value: 0x7f0100f8
			public const int actionViewClass = 2130772216;
			
			// aapt resource value: 0x7f0100a8
			public const int activityChooserViewStyle = 2130772136;
			
			// aapt resource value: 0x7f0100cd
			public const int alertDialogButtonGroupStyle = 2130772173;
			
			// aapt resource value: 0x7f0100ce
			public const int alertDialogCenterButtons = 2130772174;
			
			// aapt resource value: 0x7f0100cc
			public const int alertDialogStyle = 2130772172;
			
			// aapt resource value: 0x7f0100cf
			public const int alertDialogTheme = 2130772175;
			
			// aapt resource value: 0x7f0100e5
			public const int allowStacking = 2130772197;
			
			// aapt resource value: 0x7f0100e6
			public const int alpha = 2130772198;
			
			// aapt resource value: 0x7f0100f4
			public const int alphabeticModifiers = 2130772212;
			
			// aapt resource value: 0x7f010010
			public const int ambientEnabled = 2130771984;
			
			// aapt resource value: 0x7f0100ed
			public const int arrowHeadLength = 2130772205;
			
			// aapt resource value: 0x7f0100ee
			public const int arrowShaftLength = 2130772206;
			
			// aapt resource value: 0x7f0100d4
			public const int autoCompleteTextViewStyle = 2130772180;
			
			// aapt resource value: 0x7f01006e
			public const int autoSizeMaxTextSize = 2130772078;
			
			// aapt resource value: 0x7f01006d
			public const int autoSizeMinTextSize = 2130772077;
			
			// aapt resource value: 0x7f01006c
			public const int autoSizePresetSizes = 2130772076;
			
			// aapt resource value: 0x7f01006b
			public const int autoSizeStepGranularity = 2130772075;
			
			// aapt resource value: 0x7f01006a
			public const int autoSizeTextType = 2130772074;
			
			// aapt resource value: 0x7f010048
			public const int background = 2130772040;
			
			// aapt resource value: 0x7f01004a
			public const int backgroundSplit = 2130772042;
			
			// aapt resource value: 0x7f010049
			public const int backgroundStacked = 2130772041;
			
			// aapt resource value: 0x7f010130
			public const int backgroundTint = 2130772272;
			
			// aapt resource value: 0x7f010131
			public const int backgroundTintMode = 2130772273;
			
			// aapt resource value: 0x7f0100ef
			public const int barLength = 2130772207;
			
			// aapt resource value: 0x7f0100a5
			public const int borderlessButtonStyle = 2130772133;
			
			// aapt resource value: 0x7f0100a2
			public const int buttonBarButtonStyle = 2130772130;
			
			// aapt resource value: 0x7f0100d2
			public const int buttonBarNegativeButtonStyle = 2130772178;
			
			// aapt resource value: 0x7f0100d3
			public const int buttonBarNeutralButtonStyle = 2130772179;
			
			// aapt resource value: 0x7f0100d1
			public const int buttonBarPositiveButtonStyle = 2130772177;
			
			// aapt resource value: 0x7f0100a1
			public const int buttonBarStyle = 2130772129;
			
			// aapt resource value: 0x7f010125
			public const int buttonGravity = 2130772261;
			
			// aapt resource value: 0x7f01005d
			public const int buttonPanelSideLayout = 2130772061;
			
			// aapt resource value: 0x7f010014
			public const int buttonSize = 2130771988;
			
			// aapt resource value: 0x7f0100d5
			public const int buttonStyle = 2130772181;
			
			// aapt resource value: 0x7f0100d6
			public const int buttonStyleSmall = 2130772182;
			
			// aapt resource value: 0x7f0100e7
			public const int buttonTint = 2130772199;
			
			// aapt resource value: 0x7f0100e8
			public const int buttonTintMode = 2130772200;
			
			// aapt resource value: 0x7f010001
			public const int cameraBearing = 2130771969;
			
			// aapt resource value: 0x7f010002
			public const int cameraTargetLat = 2130771970;
			
			// aapt resource value: 0x7f010003
			public const int cameraTargetLng = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int cameraTilt = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int cameraZoom = 2130771973;
			
			// aapt resource value: 0x7f0100d7
			public const int checkboxStyle = 2130772183;
			
			// aapt resource value: 0x7f0100d8
			public const int checkedTextViewStyle = 2130772184;
			
			// aapt resource value: 0x7f010013
			public const int circleCrop = 2130771987;
			
			// aapt resource value: 0x7f010108
			public const int closeIcon = 2130772232;
			
			// aapt resource value: 0x7f01005a
			public const int closeItemLayout = 2130772058;
			
			// aapt resource value: 0x7f010127
			public const int collapseContentDescription = 2130772263;
			
			// aapt resource value: 0x7f010126
			public const int collapseIcon = 2130772262;
			
			// aapt resource value: 0x7f0100e9
			public const int color = 2130772201;
			
			// aapt resource value: 0x7f0100c4
			public const int colorAccent = 2130772164;
			
			// aapt resource value: 0x7f0100cb
			public const int colorBackgroundFloating = 2130772171;
			
			// aapt resource value: 0x7f0100c8
			public const int colorButtonNormal = 2130772168;
			
			// aapt resource value: 0x7f0100c6
			public const int colorControlActivated = 2130772166;
			
			// aapt resource value: 0x7f0100c7
			public const int colorControlHighlight = 2130772167;
			
			// aapt resource value: 0x7f0100c5
			public const int colorControlNormal = 2130772165;
			
			// aapt resource value: 0x7f0100e4
			public const int colorError = 2130772196;
			
			// aapt resource value: 0x7f0100c2
			public const int colorPrimary = 2130772162;
			
			// aapt resource value: 0x7f0100c3
			public const int colorPrimaryDark = 2130772163;
			
			// aapt resource value: 0x7f010015
			public const int colorScheme = 2130771989;
			
			// aapt resource value: 0x7f0100c9
			public const int colorSwitchThumbNormal = 2130772169;
			
			// aapt resource value: 0x7f01010d
			public const int commitIcon = 2130772237;
			
			// aapt resource value: 0x7f0100fa
			public const int contentDescription = 2130772218;
			
			// aapt resource value: 0x7f010053
			public const int contentInsetEnd = 2130772051;
			
			// aapt resource value: 0x7f010057
			public const int contentInsetEndWithActions = 2130772055;
			
			// aapt resource value: 0x7f010054
			public const int contentInsetLeft = 2130772052;
			
			// aapt resource value: 0x7f010055
			public const int contentInsetRight = 2130772053;
			
			// aapt resource value: 0x7f010052
			public const int contentInsetStart = 2130772050;
			
			// aapt resource value: 0x7f010056
			public const int contentInsetStartWithNavigation = 2130772054;
			
			// aapt resource value: 0x7f0100ca
			public const int controlBackground = 2130772170;
			
			// aapt resource value: 0x7f01004b
			public const int customNavigationLayout = 2130772043;
			
			// aapt resource value: 0x7f010107
			public const int defaultQueryHint = 2130772231;
			
			// aapt resource value: 0x7f01009a
			public const int dialogPreferredPadding = 2130772122;
			
			// aapt resource value: 0x7f010099
			public const int dialogTheme = 2130772121;
			
			// aapt resource value: 0x7f010041
			public const int displayOptions = 2130772033;
			
			// aapt resource value: 0x7f010047
			public const int divider = 2130772039;
			
			// aapt resource value: 0x7f0100a7
			public const int dividerHorizontal = 2130772135;
			
			// aapt resource value: 0x7f0100f3
			public const int dividerPadding = 2130772211;
			
			// aapt resource value: 0x7f0100a6
			public const int dividerVertical = 2130772134;
			
			// aapt resource value: 0x7f0100eb
			public const int drawableSize = 2130772203;
			
			// aapt resource value: 0x7f01003c
			public const int drawerArrowStyle = 2130772028;
			
			// aapt resource value: 0x7f0100b9
			public const int dropDownListViewStyle = 2130772153;
			
			// aapt resource value: 0x7f01009d
			public const int dropdownListPreferredItemHeight = 2130772125;
			
			// aapt resource value: 0x7f0100ae
			public const int editTextBackground = 2130772142;
			
			// aapt resource value: 0x7f0100ad
			public const int editTextColor = 2130772141;
			
			// aapt resource value: 0x7f0100d9
			public const int editTextStyle = 2130772185;
			
			// aapt resource value: 0x7f010058
			public const int elevation = 2130772056;
			
			// aapt resource value: 0x7f01005c
			public const int expandActivityOverflowButtonDrawable = 2130772060;
			
			// aapt resource value: 0x7f01003a
			public const int externalRouteEnabledDrawable = 2130772026;
			
			// aapt resource value: 0x7f010029
			public const int fastScrollEnabled = 2130772009;
			
			// aapt resource value: 0x7f01002c
			public const int fastScrollHorizontalThumbDrawable = 2130772012;
			
			// aapt resource value: 0x7f01002d
			public const int fastScrollHorizontalTrackDrawable = 2130772013;
			
			// aapt resource value: 0x7f01002a
			public const int fastScrollVerticalThumbDrawable = 2130772010;
			
			// aapt resource value: 0x7f01002b
			public const int fastScrollVerticalTrackDrawable = 2130772011;
			
			// aapt resource value: 0x7f010139
			public const int font = 2130772281;
			
			// aapt resource value: 0x7f01006f
			public const int fontFamily = 2130772079;
			
			// aapt resource value: 0x7f010132
			public const int fontProviderAuthority = 2130772274;
			
			// aapt resource value: 0x7f010135
			public const int fontProviderCerts = 2130772277;
			
			// aapt resource value: 0x7f010136
			public const int fontProviderFetchStrategy = 2130772278;
			
			// aapt resource value: 0x7f010137
			public const int fontProviderFetchTimeout = 2130772279;
			
			// aapt resource value: 0x7f010133
			public const int fontProviderPackage = 2130772275;
			
			// aapt resource value: 0x7f010134
			public const int fontProviderQuery = 2130772276;
			
			// aapt resource value: 0x7f010138
			public const int fontStyle = 2130772280;
			
			// aapt resource value: 0x7f01013a
			public const int fontWeight = 2130772282;
			
			// aapt resource value: 0x7f0100ec
			public const int gapBetweenBars = 2130772204;
			
			// aapt resource value: 0x7f010109
			public const int goIcon = 2130772233;
			
			// aapt resource value: 0x7f01003d
			public const int height = 2130772029;
			
			// aapt resource value: 0x7f010051
			public const int hideOnContentScroll = 2130772049;
			
			// aapt resource value: 0x7f01009f
			public const int homeAsUpIndicator = 2130772127;
			
			// aapt resource value: 0x7f01004c
			public const int homeLayout = 2130772044;
			
			// aapt resource value: 0x7f010045
			public const int icon = 2130772037;
			
			// aapt resource value: 0x7f0100fc
			public const int iconTint = 2130772220;
			
			// aapt resource value: 0x7f0100fd
			public const int iconTintMode = 2130772221;
			
			// aapt resource value: 0x7f010105
			public const int iconifiedByDefault = 2130772229;
			
			// aapt resource value: 0x7f010012
			public const int imageAspectRatio = 2130771986;
			
			// aapt resource value: 0x7f010011
			public const int imageAspectRatioAdjust = 2130771985;
			
			// aapt resource value: 0x7f0100af
			public const int imageButtonStyle = 2130772143;
			
			// aapt resource value: 0x7f01004e
			public const int indeterminateProgressStyle = 2130772046;
			
			// aapt resource value: 0x7f01005b
			public const int initialActivityCount = 2130772059;
			
			// aapt resource value: 0x7f01003e
			public const int isLightTheme = 2130772030;
			
			// aapt resource value: 0x7f010050
			public const int itemPadding = 2130772048;
			
			// aapt resource value: 0x7f010104
			public const int layout = 2130772228;
			
			// aapt resource value: 0x7f010025
			public const int layoutManager = 2130772005;
			
			// aapt resource value: 0x7f0100c1
			public const int listChoiceBackgroundIndicator = 2130772161;
			
			// aapt resource value: 0x7f01009b
			public const int listDividerAlertDialog = 2130772123;
			
			// aapt resource value: 0x7f010061
			public const int listItemLayout = 2130772065;
			
			// aapt resource value: 0x7f01005e
			public const int listLayout = 2130772062;
			
			// aapt resource value: 0x7f0100e1
			public const int listMenuViewStyle = 2130772193;
			
			// aapt resource value: 0x7f0100ba
			public const int listPopupWindowStyle = 2130772154;
			
			// aapt resource value: 0x7f0100b4
			public const int listPreferredItemHeight = 2130772148;
			
			// aapt resource value: 0x7f0100b6
			public const int listPreferredItemHeightLarge = 2130772150;
			
			// aapt resource value: 0x7f0100b5
			public const int listPreferredItemHeightSmall = 2130772149;
			
			// aapt resource value: 0x7f0100b7
			public const int listPreferredItemPaddingLeft = 2130772151;
			
			// aapt resource value: 0x7f0100b8
			public const int listPreferredItemPaddingRight = 2130772152;
			
			// aapt resource value: 0x7f010006
			public const int liteMode = 2130771974;
			
			// aapt resource value: 0x7f010046
			public const int logo = 2130772038;
			
			// aapt resource value: 0x7f01012a
			public const int logoDescription = 2130772266;
			
			// aapt resource value: 0x7f010018
			public const int m4b_cameraBearing = 2130771992;
			
			// aapt resource value: 0x7f010019
			public const int m4b_cameraTargetLat = 2130771993;
			
			// aapt resource value: 0x7f01001a
			public const int m4b_cameraTargetLng = 2130771994;
			
			// aapt resource value: 0x7f01001b
			public const int m4b_cameraTilt = 2130771995;
			
			// aapt resource value: 0x7f01001c
			public const int m4b_cameraZoom = 2130771996;
			
			// aapt resource value: 0x7f010017
			public const int m4b_mapType = 2130771991;
			
			// aapt resource value: 0x7f01001d
			public const int m4b_uiCompass = 2130771997;
			
			// aapt resource value: 0x7f01001e
			public const int m4b_uiRotateGestures = 2130771998;
			
			// aapt resource value: 0x7f01001f
			public const int m4b_uiScrollGestures = 2130771999;
			
			// aapt resource value: 0x7f010020
			public const int m4b_uiTiltGestures = 2130772000;
			
			// aapt resource value: 0x7f010021
			public const int m4b_uiZoomControls = 2130772001;
			
			// aapt resource value: 0x7f010022
			public const int m4b_uiZoomGestures = 2130772002;
			
			// aapt resource value: 0x7f010023
			public const int m4b_useViewLifecycle = 2130772003;
			
			// aapt resource value: 0x7f010024
			public const int m4b_zOrderOnTop = 2130772004;
			
			// aapt resource value: 0x7f010000
			public const int mapType = 2130771968;
			
			// aapt resource value: 0x7f010124
			public const int maxButtonHeight = 2130772260;
			
			// aapt resource value: 0x7f0100f1
			public const int measureWithLargestChild = 2130772209;
			
			// aapt resource value: 0x7f01002e
			public const int mediaRouteAudioTrackDrawable = 2130772014;
			
			// aapt resource value: 0x7f01002f
			public const int mediaRouteButtonStyle = 2130772015;
			
			// aapt resource value: 0x7f01003b
			public const int mediaRouteButtonTint = 2130772027;
			
			// aapt resource value: 0x7f010030
			public const int mediaRouteCloseDrawable = 2130772016;
			
			// aapt resource value: 0x7f010031
			public const int mediaRouteControlPanelThemeOverlay = 2130772017;
			
			// aapt resource value: 0x7f010032
			public const int mediaRouteDefaultIconDrawable = 2130772018;
			
			// aapt resource value: 0x7f010033
			public const int mediaRoutePauseDrawable = 2130772019;
			
			// aapt resource value: 0x7f010034
			public const int mediaRoutePlayDrawable = 2130772020;
			
			// aapt resource value: 0x7f010035
			public const int mediaRouteSpeakerGroupIconDrawable = 2130772021;
			
			// aapt resource value: 0x7f010036
			public const int mediaRouteSpeakerIconDrawable = 2130772022;
			
			// aapt resource value: 0x7f010037
			public const int mediaRouteStopDrawable = 2130772023;
			
			// aapt resource value: 0x7f010038
			public const int mediaRouteTheme = 2130772024;
			
			// aapt resource value: 0x7f010039
			public const int mediaRouteTvIconDrawable = 2130772025;
			
			// aapt resource value: 0x7f01005f
			public const int multiChoiceItemLayout = 2130772063;
			
			// aapt resource value: 0x7f010129
			public const int navigationContentDescription = 2130772265;
			
			// aapt resource value: 0x7f010128
			public const int navigationIcon = 2130772264;
			
			// aapt resource value: 0x7f010040
			public const int navigationMode = 2130772032;
			
			// aapt resource value: 0x7f0100f5
			public const int numericModifiers = 2130772213;
			
			// aapt resource value: 0x7f010100
			public const int overlapAnchor = 2130772224;
			
			// aapt resource value: 0x7f010102
			public const int paddingBottomNoButtons = 2130772226;
			
			// aapt resource value: 0x7f01012e
			public const int paddingEnd = 2130772270;
			
			// aapt resource value: 0x7f01012d
			public const int paddingStart = 2130772269;
			
			// aapt resource value: 0x7f010103
			public const int paddingTopNoTitle = 2130772227;
			
			// aapt resource value: 0x7f0100be
			public const int panelBackground = 2130772158;
			
			// aapt resource value: 0x7f0100c0
			public const int panelMenuListTheme = 2130772160;
			
			// aapt resource value: 0x7f0100bf
			public const int panelMenuListWidth = 2130772159;
			
			// aapt resource value: 0x7f0100ab
			public const int popupMenuStyle = 2130772139;
			
			// aapt resource value: 0x7f010059
			public const int popupTheme = 2130772057;
			
			// aapt resource value: 0x7f0100ac
			public const int popupWindowStyle = 2130772140;
			
			// aapt resource value: 0x7f0100fe
			public const int preserveIconSpacing = 2130772222;
			
			// aapt resource value: 0x7f01004f
			public const int progressBarPadding = 2130772047;
			
			// aapt resource value: 0x7f01004d
			public const int progressBarStyle = 2130772045;
			
			// aapt resource value: 0x7f01010f
			public const int queryBackground = 2130772239;
			
			// aapt resource value: 0x7f010106
			public const int queryHint = 2130772230;
			
			// aapt resource value: 0x7f0100da
			public const int radioButtonStyle = 2130772186;
			
			// aapt resource value: 0x7f0100db
			public const int ratingBarStyle = 2130772187;
			
			// aapt resource value: 0x7f0100dc
			public const int ratingBarStyleIndicator = 2130772188;
			
			// aapt resource value: 0x7f0100dd
			public const int ratingBarStyleSmall = 2130772189;
			
			// aapt resource value: 0x7f010027
			public const int reverseLayout = 2130772007;
			
			// aapt resource value: 0x7f010016
			public const int scopeUris = 2130771990;
			
			// aapt resource value: 0x7f01010b
			public const int searchHintIcon = 2130772235;
			
			// aapt resource value: 0x7f01010a
			public const int searchIcon = 2130772234;
			
			// aapt resource value: 0x7f0100b3
			public const int searchViewStyle = 2130772147;
			
			// aapt resource value: 0x7f0100de
			public const int seekBarStyle = 2130772190;
			
			// aapt resource value: 0x7f0100a3
			public const int selectableItemBackground = 2130772131;
			
			// aapt resource value: 0x7f0100a4
			public const int selectableItemBackgroundBorderless = 2130772132;
			
			// aapt resource value: 0x7f0100f6
			public const int showAsAction = 2130772214;
			
			// aapt resource value: 0x7f0100f2
			public const int showDividers = 2130772210;
			
			// aapt resource value: 0x7f01011b
			public const int showText = 2130772251;
			
			// aapt resource value: 0x7f010062
			public const int showTitle = 2130772066;
			
			// aapt resource value: 0x7f010060
			public const int singleChoiceItemLayout = 2130772064;
			
			// aapt resource value: 0x7f010026
			public const int spanCount = 2130772006;
			
			// aapt resource value: 0x7f0100ea
			public const int spinBars = 2130772202;
			
			// aapt resource value: 0x7f01009e
			public const int spinnerDropDownItemStyle = 2130772126;
			
			// aapt resource value: 0x7f0100df
			public const int spinnerStyle = 2130772191;
			
			// aapt resource value: 0x7f01011a
			public const int splitTrack = 2130772250;
			
			// aapt resource value: 0x7f010063
			public const int srcCompat = 2130772067;
			
			// aapt resource value: 0x7f010028
			public const int stackFromEnd = 2130772008;
			
			// aapt resource value: 0x7f010101
			public const int state_above_anchor = 2130772225;
			
			// aapt resource value: 0x7f0100ff
			public const int subMenuArrow = 2130772223;
			
			// aapt resource value: 0x7f010110
			public const int submitBackground = 2130772240;
			
			// aapt resource value: 0x7f010042
			public const int subtitle = 2130772034;
			
			// aapt resource value: 0x7f01011d
			public const int subtitleTextAppearance = 2130772253;
			
			// aapt resource value: 0x7f01012c
			public const int subtitleTextColor = 2130772268;
			
			// aapt resource value: 0x7f010044
			public const int subtitleTextStyle = 2130772036;
			
			// aapt resource value: 0x7f01010e
			public const int suggestionRowLayout = 2130772238;
			
			// aapt resource value: 0x7f010118
			public const int switchMinWidth = 2130772248;
			
			// aapt resource value: 0x7f010119
			public const int switchPadding = 2130772249;
			
			// aapt resource value: 0x7f0100e0
			public const int switchStyle = 2130772192;
			
			// aapt resource value: 0x7f010117
			public const int switchTextAppearance = 2130772247;
			
			// aapt resource value: 0x7f010069
			public const int textAllCaps = 2130772073;
			
			// aapt resource value: 0x7f010096
			public const int textAppearanceLargePopupMenu = 2130772118;
			
			// aapt resource value: 0x7f0100bb
			public const int textAppearanceListItem = 2130772155;
			
			// aapt resource value: 0x7f0100bc
			public const int textAppearanceListItemSecondary = 2130772156;
			
			// aapt resource value: 0x7f0100bd
			public const int textAppearanceListItemSmall = 2130772157;
			
			// aapt resource value: 0x7f010098
			public const int textAppearancePopupMenuHeader = 2130772120;
			
			// aapt resource value: 0x7f0100b1
			public const int textAppearanceSearchResultSubtitle = 2130772145;
			
			// aapt resource value: 0x7f0100b0
			public const int textAppearanceSearchResultTitle = 2130772144;
			
			// aapt resource value: 0x7f010097
			public const int textAppearanceSmallPopupMenu = 2130772119;
			
			// aapt resource value: 0x7f0100d0
			public const int textColorAlertDialogListItem = 2130772176;
			
			// aapt resource value: 0x7f0100b2
			public const int textColorSearchUrl = 2130772146;
			
			// aapt resource value: 0x7f01012f
			public const int theme = 2130772271;
			
			// aapt resource value: 0x7f0100f0
			public const int thickness = 2130772208;
			
			// aapt resource value: 0x7f010116
			public const int thumbTextPadding = 2130772246;
			
			// aapt resource value: 0x7f010111
			public const int thumbTint = 2130772241;
			
			// aapt resource value: 0x7f010112
			public const int thumbTintMode = 2130772242;
			
			// aapt resource value: 0x7f010066
			public const int tickMark = 2130772070;
			
			// aapt resource value: 0x7f010067
			public const int tickMarkTint = 2130772071;
			
			// aapt resource value: 0x7f010068
			public const int tickMarkTintMode = 2130772072;
			
			// aapt resource value: 0x7f010064
			public const int tint = 2130772068;
			
			// aapt resource value: 0x7f010065
			public const int tintMode = 2130772069;
			
			// aapt resource value: 0x7f01003f
			public const int title = 2130772031;
			
			// aapt resource value: 0x7f01011e
			public const int titleMargin = 2130772254;
			
			// aapt resource value: 0x7f010122
			public const int titleMarginBottom = 2130772258;
			
			// aapt resource value: 0x7f010120
			public const int titleMarginEnd = 2130772256;
			
			// aapt resource value: 0x7f01011f
			public const int titleMarginStart = 2130772255;
			
			// aapt resource value: 0x7f010121
			public const int titleMarginTop = 2130772257;
			
			// aapt resource value: 0x7f010123
			public const int titleMargins = 2130772259;
			
			// aapt resource value: 0x7f01011c
			public const int titleTextAppearance = 2130772252;
			
			// aapt resource value: 0x7f01012b
			public const int titleTextColor = 2130772267;
			
			// aapt resource value: 0x7f010043
			public const int titleTextStyle = 2130772035;
			
			// aapt resource value: 0x7f0100aa
			public const int toolbarNavigationButtonStyle = 2130772138;
			
			// aapt resource value: 0x7f0100a9
			public const int toolbarStyle = 2130772137;
			
			// aapt resource value: 0x7f0100e3
			public const int tooltipForegroundColor = 2130772195;
			
			// aapt resource value: 0x7f0100e2
			public const int tooltipFrameBackground = 2130772194;
			
			// aapt resource value: 0x7f0100fb
			public const int tooltipText = 2130772219;
			
			// aapt resource value: 0x7f010113
			public const int track = 2130772243;
			
			// aapt resource value: 0x7f010114
			public const int trackTint = 2130772244;
			
			// aapt resource value: 0x7f010115
			public const int trackTintMode = 2130772245;
			
			// aapt resource value: 0x7f010007
			public const int uiCompass = 2130771975;
			
			// aapt resource value: 0x7f01000f
			public const int uiMapToolbar = 2130771983;
			
			// aapt resource value: 0x7f010008
			public const int uiRotateGestures = 2130771976;
			
			// aapt resource value: 0x7f010009
			public const int uiScrollGestures = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int uiTiltGestures = 2130771978;
			
			// aapt resource value: 0x7f01000b
			public const int uiZoomControls = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int uiZoomGestures = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int useViewLifecycle = 2130771981;
			
			// aapt resource value: 0x7f01010c
			public const int voiceIcon = 2130772236;
			
			// aapt resource value: 0x7f010070
			public const int windowActionBar = 2130772080;
			
			// aapt resource value: 0x7f010072
			public const int windowActionBarOverlay = 2130772082;
			
			// aapt resource value: 0x7f010073
			public const int windowActionModeOverlay = 2130772083;
			
			// aapt resource value: 0x7f010077
			public const int windowFixedHeightMajor = 2130772087;
			
			// aapt resource value: 0x7f010075
			public const int windowFixedHeightMinor = 2130772085;
			
			// aapt resource value: 0x7f010074
			public const int windowFixedWidthMajor = 2130772084;
			
			// aapt resource value: 0x7f010076
			public const int windowFixedWidthMinor = 2130772086;
			
			// aapt resource value: 0x7f010078
			public const int windowMinWidthMajor = 2130772088;
			
			// aapt resource value: 0x7f010079
			public const int windowMinWidthMinor = 2130772089;
			
			// aapt resource value: 0x7f010071
			public const int windowNoTitle = 2130772081;
			
			// aapt resource value: 0x7f01000e
			public const int zOrderOnTop = 2130771982;
			
			static Attribute() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute() {
			}
		}
		
		/// <summary>
		///  Boolean resources
		///</summary>
		public partial class Boolean {
			
			// aapt resource value: 0x7f0a0007
			public const int abc_action_bar_embed_tabs = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int abc_allow_stacked_button_bar = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int abc_config_actionMenuItemAllCaps = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int abc_config_closeDialogWhenTouchOutside = 2131361802;
			
			// aapt resource value: 0x7f0a000b
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131361803;
			
			// aapt resource value: 0x7f0a0004
			public const int enable_history_intent_service = 2131361796;
			
			// aapt resource value: 0x7f0a0002
			public const int enable_latitude_friends_widget = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int enable_latitude_shortcut = 2131361795;
			
			// aapt resource value: 0x7f0a0001
			public const int enable_traffic_widget = 2131361793;
			
			// aapt resource value: 0x7f0a0000
			public const int enable_widgets = 2131361792;
			
			// aapt resource value: 0x7f0a0005
			public const int is_tablet = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int wallpaper_enabled = 2131361798;
			
			static Boolean() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean() {
			}
		}

		/// <summary>
		///  Color values
		///</summary>
		public partial class Color {
			
			// aapt resource value: 0x7f0900dd
			public const int abc_background_cache_hint_selector_material_dark = 2131296477;
			
			// aapt resource value: 0x7f0900de
			public const int abc_background_cache_hint_selector_material_light = 2131296478;
			
			// aapt resource value: 0x7f0900df
			public const int abc_btn_colored_borderless_text_material = 2131296479;
			
			// aapt resource value: 0x7f0900e0
			public const int abc_btn_colored_text_material = 2131296480;
			
			// aapt resource value: 0x7f0900e1
			public const int abc_color_highlight_material = 2131296481;
			
			// aapt resource value: 0x7f0900e2
			public const int abc_hint_foreground_material_dark = 2131296482;
			
			// aapt resource value: 0x7f0900e3
			public const int abc_hint_foreground_material_light = 2131296483;
			
			// aapt resource value: 0x7f090094
			public const int abc_input_method_navigation_guard = 2131296404;
			
			// aapt resource value: 0x7f0900e4
			public const int abc_primary_text_disable_only_material_dark = 2131296484;
			
			// aapt resource value: 0x7f0900e5
			public const int abc_primary_text_disable_only_material_light = 2131296485;
			
			// aapt resource value: 0x7f0900e6
			public const int abc_primary_text_material_dark = 2131296486;
			
			// aapt resource value: 0x7f0900e7
			public const int abc_primary_text_material_light = 2131296487;
			
			// aapt resource value: 0x7f0900e8
			public const int abc_search_url_text = 2131296488;
			
			// aapt resource value: 0x7f090095
			public const int abc_search_url_text_normal = 2131296405;
			
			// aapt resource value: 0x7f090096
			public const int abc_search_url_text_pressed = 2131296406;
			
			// aapt resource value: 0x7f090097
			public const int abc_search_url_text_selected = 2131296407;
			
			// aapt resource value: 0x7f0900e9
			public const int abc_secondary_text_material_dark = 2131296489;
			
			// aapt resource value: 0x7f0900ea
			public const int abc_secondary_text_material_light = 2131296490;
			
			// aapt resource value: 0x7f0900eb
			public const int abc_tint_btn_checkable = 2131296491;
			
			// aapt resource value: 0x7f0900ec
			public const int abc_tint_default = 2131296492;
			
			// aapt resource value: 0x7f0900ed
			public const int abc_tint_edittext = 2131296493;
			
			// aapt resource value: 0x7f0900ee
			public const int abc_tint_seek_thumb = 2131296494;
			
			// aapt resource value: 0x7f0900ef
			public const int abc_tint_spinner = 2131296495;
			
			// aapt resource value: 0x7f0900f0
			public const int abc_tint_switch_track = 2131296496;
			
			// aapt resource value: 0x7f090098
			public const int accent_material_dark = 2131296408;
			
			// aapt resource value: 0x7f090099
			public const int accent_material_light = 2131296409;
			
			// aapt resource value: 0x7f09003b
			public const int ad_background = 2131296315;
			
			// aapt resource value: 0x7f09003c
			public const int ad_background_pressed = 2131296316;
			
			// aapt resource value: 0x7f09003d
			public const int ad_background_pressed_ics = 2131296317;
			
			// aapt resource value: 0x7f090085
			public const int ad_dialog_divider = 2131296389;
			
			// aapt resource value: 0x7f090084
			public const int ad_dialog_url_bar_bg = 2131296388;
			
			// aapt resource value: 0x7f09003e
			public const int ad_link_text = 2131296318;
			
			// aapt resource value: 0x7f09003f
			public const int ad_menu_divider = 2131296319;
			
			// aapt resource value: 0x7f090038
			public const int ad_text = 2131296312;
			
			// aapt resource value: 0x7f090039
			public const int ad_text_gray = 2131296313;
			
			// aapt resource value: 0x7f09003a
			public const int ad_url = 2131296314;
			
			// aapt resource value: 0x7f09006e
			public const int aspect_label_text_color = 2131296366;
			
			// aapt resource value: 0x7f09006f
			public const int aspect_rating_text_color = 2131296367;
			
			// aapt resource value: 0x7f090070
			public const int aspect_secondary_text_color = 2131296368;
			
			// aapt resource value: 0x7f090035
			public const int attribution_green = 2131296309;
			
			// aapt resource value: 0x7f09009a
			public const int background_floating_material_dark = 2131296410;
			
			// aapt resource value: 0x7f09009b
			public const int background_floating_material_light = 2131296411;
			
			// aapt resource value: 0x7f09009c
			public const int background_material_dark = 2131296412;
			
			// aapt resource value: 0x7f09009d
			public const int background_material_light = 2131296413;
			
			// aapt resource value: 0x7f090043
			public const int banner_ad_text = 2131296323;
			
			// aapt resource value: 0x7f090042
			public const int banner_ad_title = 2131296322;
			
			// aapt resource value: 0x7f090041
			public const int banner_ad_website = 2131296321;
			
			// aapt resource value: 0x7f090012
			public const int black = 2131296274;
			
			// aapt resource value: 0x7f090013
			public const int black_semi_transparent = 2131296275;
			
			// aapt resource value: 0x7f090014
			public const int black_transparent = 2131296276;
			
			// aapt resource value: 0x7f09002f
			public const int blue = 2131296303;
			
			// aapt resource value: 0x7f090037
			public const int blue_divider = 2131296311;
			
			// aapt resource value: 0x7f09009e
			public const int bright_foreground_disabled_material_dark = 2131296414;
			
			// aapt resource value: 0x7f09009f
			public const int bright_foreground_disabled_material_light = 2131296415;
			
			// aapt resource value: 0x7f0900a0
			public const int bright_foreground_inverse_material_dark = 2131296416;
			
			// aapt resource value: 0x7f0900a1
			public const int bright_foreground_inverse_material_light = 2131296417;
			
			// aapt resource value: 0x7f0900a2
			public const int bright_foreground_material_dark = 2131296418;
			
			// aapt resource value: 0x7f0900a3
			public const int bright_foreground_material_light = 2131296419;
			
			// aapt resource value: 0x7f090056
			public const int burgundy = 2131296342;
			
			// aapt resource value: 0x7f0900a4
			public const int button_material_dark = 2131296420;
			
			// aapt resource value: 0x7f0900a5
			public const int button_material_light = 2131296421;
			
			// aapt resource value: 0x7f09004b
			public const int category_dark_red = 2131296331;
			
			// aapt resource value: 0x7f090076
			public const int checkin_awards_header_background_black = 2131296374;
			
			// aapt resource value: 0x7f090077
			public const int checkin_awards_highlight_grad_bottom = 2131296375;
			
			// aapt resource value: 0x7f090078
			public const int checkin_awards_highlight_grad_top = 2131296376;
			
			// aapt resource value: 0x7f090074
			public const int checkin_awards_pale_gray = 2131296372;
			
			// aapt resource value: 0x7f090072
			public const int checkin_awards_primary_text = 2131296370;
			
			// aapt resource value: 0x7f090073
			public const int checkin_awards_secondary_text = 2131296371;
			
			// aapt resource value: 0x7f090075
			public const int checkin_awards_sky_blue = 2131296373;
			
			// aapt resource value: 0x7f090049
			public const int checkin_wizard_separator_text = 2131296329;
			
			// aapt resource value: 0x7f090008
			public const int common_action_bar_splitter = 2131296264;
			
			// aapt resource value: 0x7f0900f1
			public const int common_google_signin_btn_text_dark = 2131296497;
			
			// aapt resource value: 0x7f090009
			public const int common_google_signin_btn_text_dark_default = 2131296265;
			
			// aapt resource value: 0x7f09000b
			public const int common_google_signin_btn_text_dark_disabled = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int common_google_signin_btn_text_dark_focused = 2131296268;
			
			// aapt resource value: 0x7f09000a
			public const int common_google_signin_btn_text_dark_pressed = 2131296266;
			
			// aapt resource value: 0x7f0900f2
			public const int common_google_signin_btn_text_light = 2131296498;
			
			// aapt resource value: 0x7f09000d
			public const int common_google_signin_btn_text_light_default = 2131296269;
			
			// aapt resource value: 0x7f09000f
			public const int common_google_signin_btn_text_light_disabled = 2131296271;
			
			// aapt resource value: 0x7f090010
			public const int common_google_signin_btn_text_light_focused = 2131296272;
			
			// aapt resource value: 0x7f09000e
			public const int common_google_signin_btn_text_light_pressed = 2131296270;
			
			// aapt resource value: 0x7f0900f3
			public const int common_plus_signin_btn_text_dark = 2131296499;
			
			// aapt resource value: 0x7f090000
			public const int common_plus_signin_btn_text_dark_default = 2131296256;
			
			// aapt resource value: 0x7f090002
			public const int common_plus_signin_btn_text_dark_disabled = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int common_plus_signin_btn_text_dark_focused = 2131296259;
			
			// aapt resource value: 0x7f090001
			public const int common_plus_signin_btn_text_dark_pressed = 2131296257;
			
			// aapt resource value: 0x7f0900f4
			public const int common_plus_signin_btn_text_light = 2131296500;
			
			// aapt resource value: 0x7f090004
			public const int common_plus_signin_btn_text_light_default = 2131296260;
			
			// aapt resource value: 0x7f090006
			public const int common_plus_signin_btn_text_light_disabled = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int common_plus_signin_btn_text_light_focused = 2131296263;
			
			// aapt resource value: 0x7f090005
			public const int common_plus_signin_btn_text_light_pressed = 2131296261;
			
			// aapt resource value: 0x7f09008a
			public const int common_signin_btn_dark_text_default = 2131296394;
			
			// aapt resource value: 0x7f09008c
			public const int common_signin_btn_dark_text_disabled = 2131296396;
			
			// aapt resource value: 0x7f09008d
			public const int common_signin_btn_dark_text_focused = 2131296397;
			
			// aapt resource value: 0x7f09008b
			public const int common_signin_btn_dark_text_pressed = 2131296395;
			
			// aapt resource value: 0x7f090092
			public const int common_signin_btn_default_background = 2131296402;
			
			// aapt resource value: 0x7f09008e
			public const int common_signin_btn_light_text_default = 2131296398;
			
			// aapt resource value: 0x7f090090
			public const int common_signin_btn_light_text_disabled = 2131296400;
			
			// aapt resource value: 0x7f090091
			public const int common_signin_btn_light_text_focused = 2131296401;
			
			// aapt resource value: 0x7f09008f
			public const int common_signin_btn_light_text_pressed = 2131296399;
			
			// aapt resource value: 0x7f0900f5
			public const int common_signin_btn_text_dark = 2131296501;
			
			// aapt resource value: 0x7f0900f6
			public const int common_signin_btn_text_light = 2131296502;
			
			// aapt resource value: 0x7f0900d2
			public const int custom_theme_backgroundcolor = 2131296466;
			
			// aapt resource value: 0x7f09001c
			public const int dark_grey = 2131296284;
			
			// aapt resource value: 0x7f0900d7
			public const int darktile_color = 2131296471;
			
			// aapt resource value: 0x7f0900d8
			public const int darktile_text_color = 2131296472;
			
			// aapt resource value: 0x7f0900db
			public const int darktile_translucent_color = 2131296475;
			
			// aapt resource value: 0x7f090093
			public const int dav_highlight = 2131296403;
			
			// aapt resource value: 0x7f09002e
			public const int dim_background = 2131296302;
			
			// aapt resource value: 0x7f0900a6
			public const int dim_foreground_disabled_material_dark = 2131296422;
			
			// aapt resource value: 0x7f0900a7
			public const int dim_foreground_disabled_material_light = 2131296423;
			
			// aapt resource value: 0x7f0900a8
			public const int dim_foreground_material_dark = 2131296424;
			
			// aapt resource value: 0x7f0900a9
			public const int dim_foreground_material_light = 2131296425;
			
			// aapt resource value: 0x7f090030
			public const int directions_alert_red = 2131296304;
			
			// aapt resource value: 0x7f090031
			public const int directions_travel_advisories = 2131296305;
			
			// aapt resource value: 0x7f090020
			public const int disabled_background_grey = 2131296288;
			
			// aapt resource value: 0x7f09001e
			public const int dot_grey = 2131296286;
			
			// aapt resource value: 0x7f090087
			public const int elevation_graph_fill = 2131296391;
			
			// aapt resource value: 0x7f090086
			public const int elevation_graph_stroke = 2131296390;
			
			// aapt resource value: 0x7f09002c
			public const int entity_blue = 2131296300;
			
			// aapt resource value: 0x7f0900aa
			public const int error_color_material = 2131296426;
			
			// aapt resource value: 0x7f090053
			public const int floorpicker_text = 2131296339;
			
			// aapt resource value: 0x7f0900f7
			public const int focusable = 2131296503;
			
			// aapt resource value: 0x7f090015
			public const int focused = 2131296277;
			
			// aapt resource value: 0x7f0900ab
			public const int foreground_material_dark = 2131296427;
			
			// aapt resource value: 0x7f0900ac
			public const int foreground_material_light = 2131296428;
			
			// aapt resource value: 0x7f090018
			public const int grey = 2131296280;
			
			// aapt resource value: 0x7f0900ad
			public const int highlighted_text_material_dark = 2131296429;
			
			// aapt resource value: 0x7f0900ae
			public const int highlighted_text_material_light = 2131296430;
			
			// aapt resource value: 0x7f090045
			public const int history_summary_desc = 2131296325;
			
			// aapt resource value: 0x7f090080
			public const int history_traveling_background = 2131296384;
			
			// aapt resource value: 0x7f090088
			public const int lat_plus_migration_footer = 2131296392;
			
			// aapt resource value: 0x7f09002b
			public const int light_blue = 2131296299;
			
			// aapt resource value: 0x7f090019
			public const int light_grey = 2131296281;
			
			// aapt resource value: 0x7f09001d
			public const int light_text_grey = 2131296285;
			
			// aapt resource value: 0x7f0900d9
			public const int lighttile_color = 2131296473;
			
			// aapt resource value: 0x7f0900da
			public const int lighttile_text_color = 2131296474;
			
			// aapt resource value: 0x7f09002a
			public const int link_blue = 2131296298;
			
			// aapt resource value: 0x7f090023
			public const int list_header_background_grey = 2131296291;
			
			// aapt resource value: 0x7f090024
			public const int list_header_secondary_grey = 2131296292;
			
			// aapt resource value: 0x7f090026
			public const int list_real_time_updating_secondary_orange = 2131296294;
			
			// aapt resource value: 0x7f090022
			public const int list_separator_grey = 2131296290;
			
			// aapt resource value: 0x7f090025
			public const int list_separator_tablet_grey = 2131296293;
			
			// aapt resource value: 0x7f090067
			public const int local_plus_add_photo_background = 2131296359;
			
			// aapt resource value: 0x7f090066
			public const int local_plus_add_photo_text = 2131296358;
			
			// aapt resource value: 0x7f090068
			public const int local_plus_button_text = 2131296360;
			
			// aapt resource value: 0x7f090062
			public const int local_plus_tab_divider = 2131296354;
			
			// aapt resource value: 0x7f090063
			public const int local_plus_tab_divider_tablet = 2131296355;
			
			// aapt resource value: 0x7f090064
			public const int local_plus_tab_text = 2131296356;
			
			// aapt resource value: 0x7f090065
			public const int local_plus_tab_text_tablet = 2131296357;
			
			// aapt resource value: 0x7f090036
			public const int map_default_background = 2131296310;
			
			// aapt resource value: 0x7f0900af
			public const int material_blue_grey_800 = 2131296431;
			
			// aapt resource value: 0x7f0900b0
			public const int material_blue_grey_900 = 2131296432;
			
			// aapt resource value: 0x7f0900b1
			public const int material_blue_grey_950 = 2131296433;
			
			// aapt resource value: 0x7f0900b2
			public const int material_deep_teal_200 = 2131296434;
			
			// aapt resource value: 0x7f0900b3
			public const int material_deep_teal_500 = 2131296435;
			
			// aapt resource value: 0x7f0900b4
			public const int material_grey_100 = 2131296436;
			
			// aapt resource value: 0x7f0900b5
			public const int material_grey_300 = 2131296437;
			
			// aapt resource value: 0x7f0900b6
			public const int material_grey_50 = 2131296438;
			
			// aapt resource value: 0x7f0900b7
			public const int material_grey_600 = 2131296439;
			
			// aapt resource value: 0x7f0900b8
			public const int material_grey_800 = 2131296440;
			
			// aapt resource value: 0x7f0900b9
			public const int material_grey_850 = 2131296441;
			
			// aapt resource value: 0x7f0900ba
			public const int material_grey_900 = 2131296442;
			
			// aapt resource value: 0x7f09002d
			public const int navy_blue = 2131296301;
			
			// aapt resource value: 0x7f0900d5
			public const int networkunavailable_color = 2131296469;
			
			// aapt resource value: 0x7f0900d6
			public const int networkunavailable_text_color = 2131296470;
			
			// aapt resource value: 0x7f0900d0
			public const int notification_action_color_filter = 2131296464;
			
			// aapt resource value: 0x7f0900d1
			public const int notification_icon_bg_color = 2131296465;
			
			// aapt resource value: 0x7f0900cf
			public const int notification_material_background_media_default_color = 2131296463;
			
			// aapt resource value: 0x7f090046
			public const int offer_separator = 2131296326;
			
			// aapt resource value: 0x7f090047
			public const int offers_search_list_item_title = 2131296327;
			
			// aapt resource value: 0x7f090048
			public const int offers_search_list_separator = 2131296328;
			
			// aapt resource value: 0x7f090044
			public const int open_state = 2131296324;
			
			// aapt resource value: 0x7f090034
			public const int photo_border = 2131296308;
			
			// aapt resource value: 0x7f09007b
			public const int places_background = 2131296379;
			
			// aapt resource value: 0x7f09007c
			public const int places_dark_gray = 2131296380;
			
			// aapt resource value: 0x7f090016
			public const int pressed = 2131296278;
			
			// aapt resource value: 0x7f0900bb
			public const int primary_dark_material_dark = 2131296443;
			
			// aapt resource value: 0x7f0900bc
			public const int primary_dark_material_light = 2131296444;
			
			// aapt resource value: 0x7f0900bd
			public const int primary_material_dark = 2131296445;
			
			// aapt resource value: 0x7f0900be
			public const int primary_material_light = 2131296446;
			
			// aapt resource value: 0x7f0900bf
			public const int primary_text_default_material_dark = 2131296447;
			
			// aapt resource value: 0x7f0900c0
			public const int primary_text_default_material_light = 2131296448;
			
			// aapt resource value: 0x7f0900c1
			public const int primary_text_disabled_material_dark = 2131296449;
			
			// aapt resource value: 0x7f0900c2
			public const int primary_text_disabled_material_light = 2131296450;
			
			// aapt resource value: 0x7f090083
			public const int promo_banner_creative = 2131296387;
			
			// aapt resource value: 0x7f090082
			public const int promo_banner_divider = 2131296386;
			
			// aapt resource value: 0x7f090081
			public const int promo_bg_white = 2131296385;
			
			// aapt resource value: 0x7f090017
			public const int red = 2131296279;
			
			// aapt resource value: 0x7f090060
			public const int refinement_button_text = 2131296352;
			
			// aapt resource value: 0x7f090061
			public const int refinement_button_text_tablet = 2131296353;
			
			// aapt resource value: 0x7f09005e
			public const int refinement_buttons_background = 2131296350;
			
			// aapt resource value: 0x7f09005f
			public const int refinement_buttons_background_tablet = 2131296351;
			
			// aapt resource value: 0x7f0900c3
			public const int ripple_material_dark = 2131296451;
			
			// aapt resource value: 0x7f0900c4
			public const int ripple_material_light = 2131296452;
			
			// aapt resource value: 0x7f090028
			public const int route_list_endpoint = 2131296296;
			
			// aapt resource value: 0x7f090027
			public const int route_list_turn = 2131296295;
			
			// aapt resource value: 0x7f0900c5
			public const int secondary_text_default_material_dark = 2131296453;
			
			// aapt resource value: 0x7f0900c6
			public const int secondary_text_default_material_light = 2131296454;
			
			// aapt resource value: 0x7f0900c7
			public const int secondary_text_disabled_material_dark = 2131296455;
			
			// aapt resource value: 0x7f0900c8
			public const int secondary_text_disabled_material_light = 2131296456;
			
			// aapt resource value: 0x7f0900dc
			public const int selectable_item_background = 2131296476;
			
			// aapt resource value: 0x7f090033
			public const int selected_background = 2131296307;
			
			// aapt resource value: 0x7f090029
			public const int shadow = 2131296297;
			
			// aapt resource value: 0x7f090057
			public const int spicy_categories = 2131296343;
			
			// aapt resource value: 0x7f09006c
			public const int spicy_content_private = 2131296364;
			
			// aapt resource value: 0x7f09006b
			public const int spicy_content_public = 2131296363;
			
			// aapt resource value: 0x7f090058
			public const int spicy_gray = 2131296344;
			
			// aapt resource value: 0x7f090055
			public const int spicy_light_gray = 2131296341;
			
			// aapt resource value: 0x7f090059
			public const int spicy_not_rated_gray = 2131296345;
			
			// aapt resource value: 0x7f09006a
			public const int spicy_optin_footer = 2131296362;
			
			// aapt resource value: 0x7f090069
			public const int spicy_optin_header = 2131296361;
			
			// aapt resource value: 0x7f09005b
			public const int spicy_rating_label_gray = 2131296347;
			
			// aapt resource value: 0x7f090054
			public const int spicy_refinement = 2131296340;
			
			// aapt resource value: 0x7f09005a
			public const int spicy_title = 2131296346;
			
			// aapt resource value: 0x7f090040
			public const int sponsored_link_action_url = 2131296320;
			
			// aapt resource value: 0x7f0900d3
			public const int statusbar_color = 2131296467;
			
			// aapt resource value: 0x7f0900d4
			public const int statusbar_text_color = 2131296468;
			
			// aapt resource value: 0x7f0900c9
			public const int switch_thumb_disabled_material_dark = 2131296457;
			
			// aapt resource value: 0x7f0900ca
			public const int switch_thumb_disabled_material_light = 2131296458;
			
			// aapt resource value: 0x7f0900f8
			public const int switch_thumb_material_dark = 2131296504;
			
			// aapt resource value: 0x7f0900f9
			public const int switch_thumb_material_light = 2131296505;
			
			// aapt resource value: 0x7f0900cb
			public const int switch_thumb_normal_material_dark = 2131296459;
			
			// aapt resource value: 0x7f0900cc
			public const int switch_thumb_normal_material_light = 2131296460;
			
			// aapt resource value: 0x7f09004c
			public const int tab_background = 2131296332;
			
			// aapt resource value: 0x7f09004d
			public const int tab_background_tablet = 2131296333;
			
			// aapt resource value: 0x7f09004e
			public const int tab_text_color = 2131296334;
			
			// aapt resource value: 0x7f09004f
			public const int tab_text_color_tablet = 2131296335;
			
			// aapt resource value: 0x7f09001f
			public const int text_grey = 2131296287;
			
			// aapt resource value: 0x7f09004a
			public const int time_unit_shade = 2131296330;
			
			// aapt resource value: 0x7f09007e
			public const int tip_overlay_bottom = 2131296382;
			
			// aapt resource value: 0x7f09007d
			public const int tip_overlay_top = 2131296381;
			
			// aapt resource value: 0x7f09007f
			public const int tip_title = 2131296383;
			
			// aapt resource value: 0x7f0900fa
			public const int toggle_color = 2131296506;
			
			// aapt resource value: 0x7f0900fb
			public const int toggle_color2 = 2131296507;
			
			// aapt resource value: 0x7f090021
			public const int toll_note = 2131296289;
			
			// aapt resource value: 0x7f0900cd
			public const int tooltip_background_dark = 2131296461;
			
			// aapt resource value: 0x7f0900ce
			public const int tooltip_background_light = 2131296462;
			
			// aapt resource value: 0x7f090079
			public const int transit_blue = 2131296377;
			
			// aapt resource value: 0x7f09007a
			public const int transit_dark = 2131296378;
			
			// aapt resource value: 0x7f09001b
			public const int ultralight_grey = 2131296283;
			
			// aapt resource value: 0x7f090032
			public const int url_link = 2131296306;
			
			// aapt resource value: 0x7f09006d
			public const int userfeedback_proactive_qn = 2131296365;
			
			// aapt resource value: 0x7f090089
			public const int vehicle_selector_item_background = 2131296393;
			
			// aapt resource value: 0x7f09001a
			public const int verylight_grey = 2131296282;
			
			// aapt resource value: 0x7f090011
			public const int white = 2131296273;
			
			// aapt resource value: 0x7f090051
			public const int widgets_action_button_disabled_text_color = 2131296337;
			
			// aapt resource value: 0x7f090050
			public const int widgets_action_button_enabled_text_color = 2131296336;
			
			// aapt resource value: 0x7f090052
			public const int widgets_action_button_shadow_color = 2131296338;
			
			// aapt resource value: 0x7f090071
			public const int write_review_hint_text_color = 2131296369;
			
			// aapt resource value: 0x7f09005c
			public const int zagat_explanation_circle = 2131296348;
			
			// aapt resource value: 0x7f09005d
			public const int zagat_rating_label_grey = 2131296349;
			
			static Color() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color() {
			}
		}

	}
}
#pragma warning restore 1591

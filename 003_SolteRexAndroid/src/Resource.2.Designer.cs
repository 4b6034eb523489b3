#pragma warning disable 1591

namespace SolteRex.Android
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		public partial class Id
		{
			
			// aapt resource value: 0x7f0d0032
			public const int ALT = 2131558450;
			
			// aapt resource value: 0x7f0d0085
			public const int AddressCaption = 2131558533;
			
			// aapt resource value: 0x7f0d0099
			public const int BottomPane = 2131558553;
			
			// aapt resource value: 0x7f0d0033
			public const int CTRL = 2131558451;
			
			// aapt resource value: 0x7f0d0078
			public const int EditText_DatePicker = 2131558520;
			
			// aapt resource value: 0x7f0d0076
			public const int EditText_Email = 2131558518;
			
			// aapt resource value: 0x7f0d0075
			public const int EditText_Phone = 2131558517;
			
			// aapt resource value: 0x7f0d0079
			public const int EditText_TimePicker = 2131558521;
			
			// aapt resource value: 0x7f0d0074
			public const int EditText_Zip = 2131558516;
			
			// aapt resource value: 0x7f0d0034
			public const int FUNCTION = 2131558452;
			
			// aapt resource value: 0x7f0d009a
			public const int InstallDate = 2131558554;
			
			// aapt resource value: 0x7f0d00a4
			public const int LoadingPanel = 2131558564;
			
			// aapt resource value: 0x7f0d00ee
			public const int LoginScreen_Header = 2131558638;
			
			// aapt resource value: 0x7f0d00f1
			public const int LoginScreen_Menu = 2131558641;
			
			// aapt resource value: 0x7f0d00f2
			public const int LoginScreen_SetupAccountLabel = 2131558642;
			
			// aapt resource value: 0x7f0d00ef
			public const int LoginScreen_ivLogo = 2131558639;
			
			// aapt resource value: 0x7f0d00f0
			public const int LoginScreen_tvError = 2131558640;
			
			// aapt resource value: 0x7f0d00f3
			public const int LoginScreen_tvStatus = 2131558643;
			
			// aapt resource value: 0x7f0d0035
			public const int META = 2131558453;
			
			// aapt resource value: 0x7f0d0010
			public const int MvvmCrossTagId = 2131558416;
			
			// aapt resource value: 0x7f0d0011
			public const int MvxBindingTagUnique = 2131558417;
			
			// aapt resource value: 0x7f0d009e
			public const int NavigateToCustomer = 2131558558;
			
			// aapt resource value: 0x7f0d007f
			public const int ParentLayout = 2131558527;
			
			// aapt resource value: 0x7f0d0036
			public const int SHIFT = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int SYM = 2131558455;
			
			// aapt resource value: 0x7f0d007e
			public const int Save2Button = 2131558526;
			
			// aapt resource value: 0x7f0d007d
			public const int ScrollView = 2131558525;
			
			// aapt resource value: 0x7f0d0089
			public const int SearchCommand = 2131558537;
			
			// aapt resource value: 0x7f0d008a
			public const int SearchResults = 2131558538;
			
			// aapt resource value: 0x7f0d0088
			public const int SearchTerm = 2131558536;
			
			// aapt resource value: 0x7f0d009c
			public const int Spinner_Status = 2131558556;
			
			// aapt resource value: 0x7f0d0087
			public const int TopPane = 2131558535;
			
			// aapt resource value: 0x7f0d009b
			public const int WarrantyDate = 2131558555;
			
			// aapt resource value: 0x7f0d00d8
			public const int action0 = 2131558616;
			
			// aapt resource value: 0x7f0d0065
			public const int action_bar = 2131558501;
			
			// aapt resource value: 0x7f0d0001
			public const int action_bar_activity_content = 2131558401;
			
			// aapt resource value: 0x7f0d0064
			public const int action_bar_container = 2131558500;
			
			// aapt resource value: 0x7f0d0060
			public const int action_bar_root = 2131558496;
			
			// aapt resource value: 0x7f0d0002
			public const int action_bar_spinner = 2131558402;
			
			// aapt resource value: 0x7f0d0044
			public const int action_bar_subtitle = 2131558468;
			
			// aapt resource value: 0x7f0d0043
			public const int action_bar_title = 2131558467;
			
			// aapt resource value: 0x7f0d00d5
			public const int action_container = 2131558613;
			
			// aapt resource value: 0x7f0d0066
			public const int action_context_bar = 2131558502;
			
			// aapt resource value: 0x7f0d00dc
			public const int action_divider = 2131558620;
			
			// aapt resource value: 0x7f0d00d6
			public const int action_image = 2131558614;
			
			// aapt resource value: 0x7f0d0003
			public const int action_menu_divider = 2131558403;
			
			// aapt resource value: 0x7f0d0004
			public const int action_menu_presenter = 2131558404;
			
			// aapt resource value: 0x7f0d0062
			public const int action_mode_bar = 2131558498;
			
			// aapt resource value: 0x7f0d0061
			public const int action_mode_bar_stub = 2131558497;
			
			// aapt resource value: 0x7f0d0045
			public const int action_mode_close_button = 2131558469;
			
			// aapt resource value: 0x7f0d00d7
			public const int action_text = 2131558615;
			
			// aapt resource value: 0x7f0d00e5
			public const int actions = 2131558629;
			
			// aapt resource value: 0x7f0d0046
			public const int activity_chooser_view_content = 2131558470;
			
			// aapt resource value: 0x7f0d0027
			public const int add = 2131558439;
			
			// aapt resource value: 0x7f0d0017
			public const int adjust_height = 2131558423;
			
			// aapt resource value: 0x7f0d0018
			public const int adjust_width = 2131558424;
			
			// aapt resource value: 0x7f0d0081
			public const int agreement_no = 2131558529;
			
			// aapt resource value: 0x7f0d0059
			public const int alertTitle = 2131558489;
			
			// aapt resource value: 0x7f0d0038
			public const int always = 2131558456;
			
			// aapt resource value: 0x7f0d003f
			public const int async = 2131558463;
			
			// aapt resource value: 0x7f0d001c
			public const int auto = 2131558428;
			
			// aapt resource value: 0x7f0d0098
			public const int availability_toggle = 2131558552;
			
			// aapt resource value: 0x7f0d002f
			public const int beginning = 2131558447;
			
			// aapt resource value: 0x7f0d0084
			public const int bill_address_heading = 2131558532;
			
			// aapt resource value: 0x7f0d0040
			public const int blocking = 2131558464;
			
			// aapt resource value: 0x7f0d00b6
			public const int boardview1 = 2131558582;
			
			// aapt resource value: 0x7f0d00b5
			public const int boardview2 = 2131558581;
			
			// aapt resource value: 0x7f0d003d
			public const int bottom = 2131558461;
			
			// aapt resource value: 0x7f0d00a1
			public const int btnScanBarcode = 2131558561;
			
			// aapt resource value: 0x7f0d004c
			public const int buttonPanel = 2131558476;
			
			// aapt resource value: 0x7f0d00ea
			public const int buttons = 2131558634;
			
			// aapt resource value: 0x7f0d00a6
			public const int call_button = 2131558566;
			
			// aapt resource value: 0x7f0d00d9
			public const int cancel_action = 2131558617;
			
			// aapt resource value: 0x7f0d005c
			public const int checkbox = 2131558492;
			
			// aapt resource value: 0x7f0d00e1
			public const int chronometer = 2131558625;
			
			// aapt resource value: 0x7f0d0039
			public const int collapseActionView = 2131558457;
			
			// aapt resource value: 0x7f0d004f
			public const int contentPanel = 2131558479;
			
			// aapt resource value: 0x7f0d009d
			public const int content_frame = 2131558557;
			
			// aapt resource value: 0x7f0d0097
			public const int current_toggle = 2131558551;
			
			// aapt resource value: 0x7f0d0056
			public const int custom = 2131558486;
			
			// aapt resource value: 0x7f0d0055
			public const int customPanel = 2131558485;
			
			// aapt resource value: 0x7f0d0083
			public const int customer_name = 2131558531;
			
			// aapt resource value: 0x7f0d001d
			public const int dark = 2131558429;
			
			// aapt resource value: 0x7f0d00ad
			public const int dateButton = 2131558573;
			
			// aapt resource value: 0x7f0d0063
			public const int decor_content_parent = 2131558499;
			
			// aapt resource value: 0x7f0d0049
			public const int default_activity_button = 2131558473;
			
			// aapt resource value: 0x7f0d00a8
			public const int delete_button = 2131558568;
			
			// aapt resource value: 0x7f0d008c
			public const int detail_toggle = 2131558540;
			
			// aapt resource value: 0x7f0d0086
			public const int details = 2131558534;
			
			// aapt resource value: 0x7f0d0021
			public const int disableHome = 2131558433;
			
			// aapt resource value: 0x7f0d00b3
			public const int dispatchScrollView = 2131558579;
			
			// aapt resource value: 0x7f0d008d
			public const int dispatch_details_toggle = 2131558541;
			
			// aapt resource value: 0x7f0d0091
			public const int dispatch_no = 2131558545;
			
			// aapt resource value: 0x7f0d00b9
			public const int dispatchdetailscrollview = 2131558585;
			
			// aapt resource value: 0x7f0d00ab
			public const int edit_image = 2131558571;
			
			// aapt resource value: 0x7f0d0067
			public const int edit_query = 2131558503;
			
			// aapt resource value: 0x7f0d00a7
			public const int email_button = 2131558567;
			
			// aapt resource value: 0x7f0d0030
			public const int end = 2131558448;
			
			// aapt resource value: 0x7f0d00e7
			public const int end_padder = 2131558631;
			
			// aapt resource value: 0x7f0d0090
			public const int errir_bar = 2131558544;
			
			// aapt resource value: 0x7f0d0047
			public const int expand_activities_button = 2131558471;
			
			// aapt resource value: 0x7f0d005b
			public const int expanded_menu = 2131558491;
			
			// aapt resource value: 0x7f0d0041
			public const int forever = 2131558465;
			
			// aapt resource value: 0x7f0d00eb
			public const int full_map_frame = 2131558635;
			
			// aapt resource value: 0x7f0d00a9
			public const int group_name = 2131558569;
			
			// aapt resource value: 0x7f0d0005
			public const int home = 2131558405;
			
			// aapt resource value: 0x7f0d0022
			public const int homeAsUp = 2131558434;
			
			// aapt resource value: 0x7f0d0012
			public const int hybrid = 2131558418;
			
			// aapt resource value: 0x7f0d004b
			public const int icon = 2131558475;
			
			// aapt resource value: 0x7f0d00e6
			public const int icon_group = 2131558630;
			
			// aapt resource value: 0x7f0d0019
			public const int icon_only = 2131558425;
			
			// aapt resource value: 0x7f0d003a
			public const int ifRoom = 2131558458;
			
			// aapt resource value: 0x7f0d0048
			public const int image = 2131558472;
			
			// aapt resource value: 0x7f0d00a2
			public const int imageLayout = 2131558562;
			
			// aapt resource value: 0x7f0d00a3
			public const int imageviewer = 2131558563;
			
			// aapt resource value: 0x7f0d00e2
			public const int info = 2131558626;
			
			// aapt resource value: 0x7f0d0042
			public const int italic = 2131558466;
			
			// aapt resource value: 0x7f0d0000
			public const int item_touch_helper_previous_elevation = 2131558400;
			
			// aapt resource value: 0x7f0d007c
			public const int layout_bottom = 2131558524;
			
			// aapt resource value: 0x7f0d001e
			public const int light = 2131558430;
			
			// aapt resource value: 0x7f0d000a
			public const int line1 = 2131558410;
			
			// aapt resource value: 0x7f0d000b
			public const int line3 = 2131558411;
			
			// aapt resource value: 0x7f0d001f
			public const int listMode = 2131558431;
			
			// aapt resource value: 0x7f0d004a
			public const int list_item = 2131558474;
			
			// aapt resource value: 0x7f0d00b8
			public const int mainboard = 2131558584;
			
			// aapt resource value: 0x7f0d010a
			public const int map_balloon = 2131558666;
			
			// aapt resource value: 0x7f0d010b
			public const int map_display_type = 2131558667;
			
			// aapt resource value: 0x7f0d0092
			public const int map_frame = 2131558546;
			
			// aapt resource value: 0x7f0d0108
			public const int map_popup_menu = 2131558664;
			
			// aapt resource value: 0x7f0d0095
			public const int map_settings = 2131558549;
			
			// aapt resource value: 0x7f0d0109
			public const int map_traffic = 2131558665;
			
			// aapt resource value: 0x7f0d008e
			public const int map_toggle = 2131558542;
			
			// aapt resource value: 0x7f0d010e
			public const int maptype_hybrid = 2131558670;
			
			// aapt resource value: 0x7f0d010c
			public const int maptype_normal = 2131558668;
			
			// aapt resource value: 0x7f0d010d
			public const int maptype_satellite = 2131558669;
			
			// aapt resource value: 0x7f0d0096
			public const int maptype_toggle = 2131558550;
			
			// aapt resource value: 0x7f0d00db
			public const int media_actions = 2131558619;
			
			// aapt resource value: 0x7f0d00ff
			public const int menu_AddNotes = 2131558655;
			
			// aapt resource value: 0x7f0d00fe
			public const int menu_ChangeStatus = 2131558654;
			
			// aapt resource value: 0x7f0d00f5
			public const int menu_Dispatch = 2131558645;
			
			// aapt resource value: 0x7f0d0105
			public const int menu_Invoice = 2131558661;
			
			// aapt resource value: 0x7f0d00f6
			public const int menu_Options = 2131558646;
			
			// aapt resource value: 0x7f0d00f4
			public const int menu_Refresh = 2131558644;
			
			// aapt resource value: 0x7f0d010f
			public const int menu_Send = 2131558671;
			
			// aapt resource value: 0x7f0d0106
			public const int menu_SendText = 2131558662;
			
			// aapt resource value: 0x7f0d0107
			public const int menu_Settings = 2131558663;
			
			// aapt resource value: 0x7f0d0103
			public const int menu_ViewAttachedDocuments = 2131558659;
			
			// aapt resource value: 0x7f0d0100
			public const int menu_ViewEquipment = 2131558656;
			
			// aapt resource value: 0x7f0d0101
			public const int menu_ViewHistory = 2131558657;
			
			// aapt resource value: 0x7f0d0104
			public const int menu_ViewQuotes = 2131558660;
			
			// aapt resource value: 0x7f0d0102
			public const int menu_ViewServiceAgreements = 2131558658;
			
			// aapt resource value: 0x7f0d00fd
			public const int menu_feedback = 2131558653;
			
			// aapt resource value: 0x7f0d00f8
			public const int menu_settings = 2131558648;
			
			// aapt resource value: 0x7f0d00fb
			public const int menu_show_completed = 2131558651;
			
			// aapt resource value: 0x7f0d00fc
			public const int menu_show_unassigned = 2131558652;
			
			// aapt resource value: 0x7f0d00fa
			public const int menu_switch_viewstyle = 2131558650;
			
			// aapt resource value: 0x7f0d00f9
			public const int menu_techgroups = 2131558649;
			
			// aapt resource value: 0x7f0d00ed
			public const int message = 2131558637;
			
			// aapt resource value: 0x7f0d0031
			public const int middle = 2131558449;
			
			// aapt resource value: 0x7f0d00c7
			public const int mr_art = 2131558599;
			
			// aapt resource value: 0x7f0d00bc
			public const int mr_chooser_list = 2131558588;
			
			// aapt resource value: 0x7f0d00bf
			public const int mr_chooser_route_desc = 2131558591;
			
			// aapt resource value: 0x7f0d00bd
			public const int mr_chooser_route_icon = 2131558589;
			
			// aapt resource value: 0x7f0d00be
			public const int mr_chooser_route_name = 2131558590;
			
			// aapt resource value: 0x7f0d00bb
			public const int mr_chooser_title = 2131558587;
			
			// aapt resource value: 0x7f0d00c4
			public const int mr_close = 2131558596;
			
			// aapt resource value: 0x7f0d00ca
			public const int mr_control_divider = 2131558602;
			
			// aapt resource value: 0x7f0d00d0
			public const int mr_control_playback_ctrl = 2131558608;
			
			// aapt resource value: 0x7f0d00d3
			public const int mr_control_subtitle = 2131558611;
			
			// aapt resource value: 0x7f0d00d2
			public const int mr_control_title = 2131558610;
			
			// aapt resource value: 0x7f0d00d1
			public const int mr_control_title_container = 2131558609;
			
			// aapt resource value: 0x7f0d00c5
			public const int mr_custom_control = 2131558597;
			
			// aapt resource value: 0x7f0d00c6
			public const int mr_default_control = 2131558598;
			
			// aapt resource value: 0x7f0d00c1
			public const int mr_dialog_area = 2131558593;
			
			// aapt resource value: 0x7f0d00c0
			public const int mr_expandable_area = 2131558592;
			
			// aapt resource value: 0x7f0d00d4
			public const int mr_group_expand_collapse = 2131558612;
			
			// aapt resource value: 0x7f0d00c8
			public const int mr_media_main_control = 2131558600;
			
			// aapt resource value: 0x7f0d00c3
			public const int mr_name = 2131558595;
			
			// aapt resource value: 0x7f0d00c9
			public const int mr_playback_control = 2131558601;
			
			// aapt resource value: 0x7f0d00c2
			public const int mr_title_bar = 2131558594;
			
			// aapt resource value: 0x7f0d00cb
			public const int mr_volume_control = 2131558603;
			
			// aapt resource value: 0x7f0d00cc
			public const int mr_volume_group_list = 2131558604;
			
			// aapt resource value: 0x7f0d00ce
			public const int mr_volume_item_icon = 2131558606;
			
			// aapt resource value: 0x7f0d00cf
			public const int mr_volume_slider = 2131558607;
			
			// aapt resource value: 0x7f0d0028
			public const int multiply = 2131558440;
			
			// aapt resource value: 0x7f0d003b
			public const int never = 2131558459;
			
			// aapt resource value: 0x7f0d00b1
			public const int next_button = 2131558577;
			
			// aapt resource value: 0x7f0d0013
			public const int none = 2131558419;
			
			// aapt resource value: 0x7f0d0014
			public const int normal = 2131558420;
			
			// aapt resource value: 0x7f0d00e4
			public const int notification_background = 2131558628;
			
			// aapt resource value: 0x7f0d00de
			public const int notification_main_column = 2131558622;
			
			// aapt resource value: 0x7f0d00dd
			public const int notification_main_column_container = 2131558621;
			
			// aapt resource value: 0x7f0d004e
			public const int parentPanel = 2131558478;
			
			// aapt resource value: 0x7f0d008b
			public const int parent_layout = 2131558539;
			
			// aapt resource value: 0x7f0d00ba
			public const int popup_list = 2131558586;
			
			// aapt resource value: 0x7f0d00f7
			public const int popup_menu = 2131558647;
			
			// aapt resource value: 0x7f0d00b0
			public const int previous_button = 2131558576;
			
			// aapt resource value: 0x7f0d007b
			public const int priority_spinner = 2131558523;
			
			// aapt resource value: 0x7f0d0006
			public const int progress_circular = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int progress_horizontal = 2131558407;
			
			// aapt resource value: 0x7f0d005e
			public const int radio = 2131558494;
			
			// aapt resource value: 0x7f0d00e3
			public const int right_icon = 2131558627;
			
			// aapt resource value: 0x7f0d00df
			public const int right_side = 2131558623;
			
			// aapt resource value: 0x7f0d0015
			public const int satellite = 2131558421;
			
			// aapt resource value: 0x7f0d00ec
			public const int schedule_dispatch_btn = 2131558636;
			
			// aapt resource value: 0x7f0d0029
			public const int screen = 2131558441;
			
			// aapt resource value: 0x7f0d0054
			public const int scrollIndicatorDown = 2131558484;
			
			// aapt resource value: 0x7f0d0050
			public const int scrollIndicatorUp = 2131558480;
			
			// aapt resource value: 0x7f0d0051
			public const int scrollView = 2131558481;
			
			// aapt resource value: 0x7f0d0069
			public const int search_badge = 2131558505;
			
			// aapt resource value: 0x7f0d0068
			public const int search_bar = 2131558504;
			
			// aapt resource value: 0x7f0d006a
			public const int search_button = 2131558506;
			
			// aapt resource value: 0x7f0d006f
			public const int search_close_btn = 2131558511;
			
			// aapt resource value: 0x7f0d006b
			public const int search_edit_frame = 2131558507;
			
			// aapt resource value: 0x7f0d0071
			public const int search_go_btn = 2131558513;
			
			// aapt resource value: 0x7f0d006c
			public const int search_mag_icon = 2131558508;
			
			// aapt resource value: 0x7f0d006d
			public const int search_plate = 2131558509;
			
			// aapt resource value: 0x7f0d006e
			public const int search_src_text = 2131558510;
			
			// aapt resource value: 0x7f0d0072
			public const int search_voice_btn = 2131558514;
			
			// aapt resource value: 0x7f0d0073
			public const int select_dialog_listview = 2131558515;
			
			// aapt resource value: 0x7f0d005d
			public const int shortcut = 2131558493;
			
			// aapt resource value: 0x7f0d0023
			public const int showCustom = 2131558435;
			
			// aapt resource value: 0x7f0d0024
			public const int showHome = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int showTitle = 2131558437;
			
			// aapt resource value: 0x7f0d00a5
			public const int sms_button = 2131558565;
			
			// aapt resource value: 0x7f0d004d
			public const int spacer = 2131558477;
			
			// aapt resource value: 0x7f0d0008
			public const int split_action_bar = 2131558408;
			
			// aapt resource value: 0x7f0d002a
			public const int src_atop = 2131558442;
			
			// aapt resource value: 0x7f0d002b
			public const int src_in = 2131558443;
			
			// aapt resource value: 0x7f0d002c
			public const int src_over = 2131558444;
			
			// aapt resource value: 0x7f0d001a
			public const int standard = 2131558426;
			
			// aapt resource value: 0x7f0d008f
			public const int status_bar = 2131558543;
			
			// aapt resource value: 0x7f0d00da
			public const int status_bar_latest_event_content = 2131558618;
			
			// aapt resource value: 0x7f0d005f
			public const int submenuarrow = 2131558495;
			
			// aapt resource value: 0x7f0d0070
			public const int submit_area = 2131558512;
			
			// aapt resource value: 0x7f0d0020
			public const int tabMode = 2131558432;
			
			// aapt resource value: 0x7f0d000c
			public const int tag_transition_group = 2131558412;
			
			// aapt resource value: 0x7f0d007a
			public const int task_spinner = 2131558522;
			
			// aapt resource value: 0x7f0d00ae
			public const int techNameLayout = 2131558574;
			
			// aapt resource value: 0x7f0d00aa
			public const int tech_count = 2131558570;
			
			// aapt resource value: 0x7f0d0077
			public const int tech_spinner = 2131558519;
			
			// aapt resource value: 0x7f0d00af
			public const int techname_bar = 2131558575;
			
			// aapt resource value: 0x7f0d0016
			public const int terrain = 2131558422;
			
			// aapt resource value: 0x7f0d000d
			public const int text = 2131558413;
			
			// aapt resource value: 0x7f0d00e9
			public const int text1 = 2131558633;
			
			// aapt resource value: 0x7f0d000e
			public const int text2 = 2131558414;
			
			// aapt resource value: 0x7f0d0053
			public const int textSpacerNoButtons = 2131558483;
			
			// aapt resource value: 0x7f0d0052
			public const int textSpacerNoTitle = 2131558482;
			
			// aapt resource value: 0x7f0d009f
			public const int textView11 = 2131558559;
			
			// aapt resource value: 0x7f0d00a0
			public const int textView13 = 2131558560;
			
			// aapt resource value: 0x7f0d00e8
			public const int textView15 = 2131558632;
			
			// aapt resource value: 0x7f0d00e0
			public const int time = 2131558624;
			
			// aapt resource value: 0x7f0d00b4
			public const int timeview = 2131558580;
			
			// aapt resource value: 0x7f0d000f
			public const int title = 2131558415;
			
			// aapt resource value: 0x7f0d005a
			public const int titleDividerNoCustom = 2131558490;
			
			// aapt resource value: 0x7f0d0082
			public const int title_bar = 2131558530;
			
			// aapt resource value: 0x7f0d0058
			public const int title_template = 2131558488;
			
			// aapt resource value: 0x7f0d0080
			public const int titlebar = 2131558528;
			
			// aapt resource value: 0x7f0d003e
			public const int top = 2131558462;
			
			// aapt resource value: 0x7f0d00ac
			public const int topLayout = 2131558572;
			
			// aapt resource value: 0x7f0d0057
			public const int topPanel = 2131558487;
			
			// aapt resource value: 0x7f0d00b7
			public const int unassigndDispatchesView = 2131558583;
			
			// aapt resource value: 0x7f0d00b2
			public const int unassignedListView = 2131558578;
			
			// aapt resource value: 0x7f0d002d
			public const int uniform = 2131558445;
			
			// aapt resource value: 0x7f0d0009
			public const int up = 2131558409;
			
			// aapt resource value: 0x7f0d0026
			public const int useLogo = 2131558438;
			
			// aapt resource value: 0x7f0d00cd
			public const int volume_item_container = 2131558605;
			
			// aapt resource value: 0x7f0d001b
			public const int wide = 2131558427;
			
			// aapt resource value: 0x7f0d003c
			public const int withText = 2131558460;
			
			// aapt resource value: 0x7f0d002e
			public const int wrap_content = 2131558446;
			
			// aapt resource value: 0x7f0d0093
			public const int zoom_settings_buttons = 2131558547;
			
			// aapt resource value: 0x7f0d0094
			public const int zoom_to_dispatch = 2131558548;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Integer
		{
			
			// aapt resource value: 0x7f080006
			public const int abc_config_activityDefaultDur = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int abc_config_activityShortDur = 2131230727;
			
			// aapt resource value: 0x7f080008
			public const int cancel_button_image_alpha = 2131230728;
			
			// aapt resource value: 0x7f080009
			public const int config_tooltipAnimTime = 2131230729;
			
			// aapt resource value: 0x7f080000
			public const int google_play_services_version = 2131230720;
			
			// aapt resource value: 0x7f080003
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131230725;
			
			// aapt resource value: 0x7f08000a
			public const int status_bar_notification_info_maxnum = 2131230730;
			
			// aapt resource value: 0x7f080002
			public const int vm_mylocation_chevron_opaque_percent = 2131230722;
			
			// aapt resource value: 0x7f080001
			public const int vm_mylocation_dot_opaque_percent = 2131230721;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public partial class Interpolator
		{
			
			// aapt resource value: 0x7f050000
			public const int mr_fast_out_slow_in = 2131034112;
			
			// aapt resource value: 0x7f050001
			public const int mr_linear_out_slow_in = 2131034113;
			
			static Interpolator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int abc_action_bar_title_item = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int abc_action_bar_up_container = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int abc_action_menu_item_layout = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int abc_action_menu_layout = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int abc_action_mode_bar = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int abc_action_mode_close_item_material = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int abc_activity_chooser_view = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int abc_activity_chooser_view_list_item = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int abc_alert_dialog_button_bar_material = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int abc_alert_dialog_material = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int abc_alert_dialog_title_material = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int abc_dialog_title_material = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int abc_expanded_menu_layout = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int abc_list_menu_item_checkbox = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int abc_list_menu_item_icon = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int abc_list_menu_item_layout = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int abc_list_menu_item_radio = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int abc_popup_menu_header_item_layout = 2130903057;
			
			// aapt resource value: 0x7f030012
			public const int abc_popup_menu_item_layout = 2130903058;
			
			// aapt resource value: 0x7f030013
			public const int abc_screen_content_include = 2130903059;
			
			// aapt resource value: 0x7f030014
			public const int abc_screen_simple = 2130903060;
			
			// aapt resource value: 0x7f030015
			public const int abc_screen_simple_overlay_action_mode = 2130903061;
			
			// aapt resource value: 0x7f030016
			public const int abc_screen_toolbar = 2130903062;
			
			// aapt resource value: 0x7f030017
			public const int abc_search_dropdown_item_icons_2line = 2130903063;
			
			// aapt resource value: 0x7f030018
			public const int abc_search_view = 2130903064;
			
			// aapt resource value: 0x7f030019
			public const int abc_select_dialog_material = 2130903065;
			
			// aapt resource value: 0x7f03001a
			public const int AddCustomerView = 2130903066;
			
			// aapt resource value: 0x7f03001b
			public const int AddDispatchView = 2130903067;
			
			// aapt resource value: 0x7f03001c
			public const int AgreementDetailsView = 2130903068;
			
			// aapt resource value: 0x7f03001d
			public const int AgreementListView = 2130903069;
			
			// aapt resource value: 0x7f03001e
			public const int CustomerAgreementView = 2130903070;
			
			// aapt resource value: 0x7f03001f
			public const int CustomerContactView = 2130903071;
			
			// aapt resource value: 0x7f030020
			public const int CustomerDetailsView = 2130903072;
			
			// aapt resource value: 0x7f030021
			public const int CustomerDocumentListView = 2130903073;
			
			// aapt resource value: 0x7f030022
			public const int CustomerEquipmentDetailsView = 2130903074;
			
			// aapt resource value: 0x7f030023
			public const int CustomerEquipmentListView = 2130903075;
			
			// aapt resource value: 0x7f030024
			public const int CustomerEquipmentView = 2130903076;
			
			// aapt resource value: 0x7f030025
			public const int CustomerSearchView = 2130903077;
			
			// aapt resource value: 0x7f030026
			public const int CustomerSelectView = 2130903078;
			
			// aapt resource value: 0x7f030027
			public const int DispatchDetailsView = 2130903079;
			
			// aapt resource value: 0x7f030028
			public const int DocumentDownloadView = 2130903080;
			
			// aapt resource value: 0x7f030029
			public const int DocumentListView = 2130903081;
			
			// aapt resource value: 0x7f03002a
			public const int EditDispatchView = 2130903082;
			
			// aapt resource value: 0x7f03002b
			public const int EquipmentDetailsView = 2130903083;
			
			// aapt resource value: 0x7f03002c
			public const int EquipmentEditView = 2130903084;
			
			// aapt resource value: 0x7f03002d
			public const int EquipmentListView = 2130903085;
			
			// aapt resource value: 0x7f03002e
			public const int FeedbackView = 2130903086;
			
			// aapt resource value: 0x7f03002f
			public const int FragmentView = 2130903087;
			
			// aapt resource value: 0x7f030030
			public const int HistoryDispatchDetailsView = 2130903088;
			
			// aapt resource value: 0x7f030031
			public const int HistoryDispatchTaskView = 2130903089;
			
			// aapt resource value: 0x7f030032
			public const int HistoryInvoiceDetailsNoPriceView = 2130903090;
			
			// aapt resource value: 0x7f030033
			public const int HistoryInvoiceDetailsView = 2130903091;
			
			// aapt resource value: 0x7f030034
			public const int HistoryItemDetailsView = 2130903092;
			
			// aapt resource value: 0x7f030035
			public const int HistoryListView = 2130903093;
			
			// aapt resource value: 0x7f030036
			public const int ImageViewerView = 2130903094;
			
			// aapt resource value: 0x7f030037
			public const int includeBusy = 2130903095;
			
			// aapt resource value: 0x7f030038
			public const int includeErrorText = 2130903096;
			
			// aapt resource value: 0x7f030039
			public const int includePaymentsTotals = 2130903097;
			
			// aapt resource value: 0x7f03003a
			public const int includeSalesTotals = 2130903098;
			
			// aapt resource value: 0x7f03003b
			public const int includeWait = 2130903099;
			
			// aapt resource value: 0x7f03003c
			public const int item_dispatchprioritydropdown = 2130903100;
			
			// aapt resource value: 0x7f03003d
			public const int item_dispatchpriorityitem = 2130903101;
			
			// aapt resource value: 0x7f03003e
			public const int item_dispatchtaskdropdown = 2130903102;
			
			// aapt resource value: 0x7f03003f
			public const int item_dispatchtaskitem = 2130903103;
			
			// aapt resource value: 0x7f030040
			public const int item_dispatchtechdropdown = 2130903104;
			
			// aapt resource value: 0x7f030041
			public const int item_dispatchtechitem = 2130903105;
			
			// aapt resource value: 0x7f030042
			public const int listitem_agreementlist = 2130903106;
			
			// aapt resource value: 0x7f030043
			public const int listitem_customeragreementitem = 2130903107;
			
			// aapt resource value: 0x7f030044
			public const int listitem_customerequipmentitem = 2130903108;
			
			// aapt resource value: 0x7f030045
			public const int listitem_customeritem = 2130903109;
			
			// aapt resource value: 0x7f030046
			public const int listitem_dispatchtaskitem = 2130903110;
			
			// aapt resource value: 0x7f030047
			public const int listitem_dispatchtechhistoryitem = 2130903111;
			
			// aapt resource value: 0x7f030048
			public const int listitem_documentitem = 2130903112;
			
			// aapt resource value: 0x7f030049
			public const int listitem_equipmentitem = 2130903113;
			
			// aapt resource value: 0x7f03004a
			public const int listitem_historyentry = 2130903114;
			
			// aapt resource value: 0x7f03004b
			public const int listitem_historyitem = 2130903115;
			
			// aapt resource value: 0x7f03004c
			public const int listitem_locationcontact = 2130903116;
			
			// aapt resource value: 0x7f03004d
			public const int listitem_locationcontactedit = 2130903117;
			
			// aapt resource value: 0x7f03004e
			public const int listitem_saleentry2 = 2130903118;
			
			// aapt resource value: 0x7f03004f
			public const int listitem_saleentry2noprice = 2130903119;
			
			// aapt resource value: 0x7f030050
			public const int listitem_tech = 2130903120;
			
			// aapt resource value: 0x7f030051
			public const int listitem_techgroupedit = 2130903121;
			
			// aapt resource value: 0x7f030052
			public const int listitem_techgroupselect = 2130903122;
			
			// aapt resource value: 0x7f030053
			public const int MainView = 2130903123;
			
			// aapt resource value: 0x7f030054
			public const int MapPopUpView = 2130903124;
			
			// aapt resource value: 0x7f030055
			public const int mr_chooser_dialog = 2130903125;
			
			// aapt resource value: 0x7f030056
			public const int mr_chooser_list_item = 2130903126;
			
			// aapt resource value: 0x7f030057
			public const int mr_controller_material_dialog_b = 2130903127;
			
			// aapt resource value: 0x7f030058
			public const int mr_controller_volume_item = 2130903128;
			
			// aapt resource value: 0x7f030059
			public const int mr_playback_control = 2130903129;
			
			// aapt resource value: 0x7f03005a
			public const int mr_volume_control = 2130903130;
			
			// aapt resource value: 0x7f03005b
			public const int MvxSpinnerItem = 2130903131;
			
			// aapt resource value: 0x7f03005c
			public const int notification_action = 2130903132;
			
			// aapt resource value: 0x7f03005d
			public const int notification_action_tombstone = 2130903133;
			
			// aapt resource value: 0x7f03005e
			public const int notification_media_action = 2130903134;
			
			// aapt resource value: 0x7f03005f
			public const int notification_media_cancel_action = 2130903135;
			
			// aapt resource value: 0x7f030060
			public const int notification_template_big_media = 2130903136;
			
			// aapt resource value: 0x7f030061
			public const int notification_template_big_media_custom = 2130903137;
			
			// aapt resource value: 0x7f030062
			public const int notification_template_big_media_narrow = 2130903138;
			
			// aapt resource value: 0x7f030063
			public const int notification_template_big_media_narrow_custom = 2130903139;
			
			// aapt resource value: 0x7f030064
			public const int notification_template_custom_big = 2130903140;
			
			// aapt resource value: 0x7f030065
			public const int notification_template_icon_group = 2130903141;
			
			// aapt resource value: 0x7f030066
			public const int notification_template_lines_media = 2130903142;
			
			// aapt resource value: 0x7f030067
			public const int notification_template_media = 2130903143;
			
			// aapt resource value: 0x7f030068
			public const int notification_template_media_custom = 2130903144;
			
			// aapt resource value: 0x7f030069
			public const int notification_template_part_chronometer = 2130903145;
			
			// aapt resource value: 0x7f03006a
			public const int notification_template_part_time = 2130903146;
			
			// aapt resource value: 0x7f03006b
			public const int QuoteDetailsNoPriceView = 2130903147;
			
			// aapt resource value: 0x7f03006c
			public const int QuoteDetailsView = 2130903148;
			
			// aapt resource value: 0x7f03006d
			public const int QuoteEmailView = 2130903149;
			
			// aapt resource value: 0x7f03006e
			public const int ScheduleDispatchMapView = 2130903150;
			
			// aapt resource value: 0x7f03006f
			public const int select_dialog_item_material = 2130903151;
			
			// aapt resource value: 0x7f030070
			public const int select_dialog_multichoice_material = 2130903152;
			
			// aapt resource value: 0x7f030071
			public const int select_dialog_singlechoice_material = 2130903153;
			
			// aapt resource value: 0x7f030072
			public const int SettingsView = 2130903154;
			
			// aapt resource value: 0x7f030073
			public const int SetupAccountView = 2130903155;
			
			// aapt resource value: 0x7f030074
			public const int SpinnerItem = 2130903156;
			
			// aapt resource value: 0x7f030075
			public const int SplashScreen = 2130903157;
			
			// aapt resource value: 0x7f030076
			public const int support_simple_spinner_dropdown_item = 2130903158;
			
			// aapt resource value: 0x7f030077
			public const int TechGroupDetailsView = 2130903159;
			
			// aapt resource value: 0x7f030078
			public const int TechGroupListView = 2130903160;
			
			// aapt resource value: 0x7f030079
			public const int TechMapView = 2130903161;
			
			// aapt resource value: 0x7f03007a
			public const int tooltip = 2130903162;
			
			// aapt resource value: 0x7f03007b
			public const int WelcomeScreen = 2130903163;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Menu
		{
			
			// aapt resource value: 0x7f0f0000
			public const int CustomerDetailsMenu = 2131689472;
			
			// aapt resource value: 0x7f0f0001
			public const int CustomerSearchMenu = 2131689473;
			
			// aapt resource value: 0x7f0f0002
			public const int DispatchBoardMenu = 2131689474;
			
			// aapt resource value: 0x7f0f0003
			public const int DispatchBoardPopUpMenu = 2131689475;
			
			// aapt resource value: 0x7f0f0004
			public const int DispatchDetailsMenu = 2131689476;
			
			// aapt resource value: 0x7f0f0005
			public const int DispatchListMenu = 2131689477;
			
			// aapt resource value: 0x7f0f0006
			public const int DocumentListMenu = 2131689478;
			
			// aapt resource value: 0x7f0f0007
			public const int EquipmentDetailsMenu = 2131689479;
			
			// aapt resource value: 0x7f0f0008
			public const int EquipmentListMenu = 2131689480;
			
			// aapt resource value: 0x7f0f0009
			public const int MapSettingsPopUpMenu = 2131689481;
			
			// aapt resource value: 0x7f0f000a
			public const int QuoteEmailMenu = 2131689482;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public partial class Raw
		{
			
			// aapt resource value: 0x7f060000
			public const int dav_k2 = 2131099648;
			
			// aapt resource value: 0x7f060001
			public const int umcfg = 2131099649;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		public partial class String
		{
			
			// aapt resource value: 0x7f07001f
			public const int API_MY_LOCATION_ACCURACY = 2131165215;
			
			// aapt resource value: 0x7f070020
			public const int API_OUTDATED_WARNING = 2131165216;
			
			// aapt resource value: 0x7f070071
			public const int ApplicationName = 2131165297;
			
			// aapt resource value: 0x7f070026
			public const int BACK_TO_LIST = 2131165222;
			
			// aapt resource value: 0x7f070021
			public const int CLOSE_SOFTKEY = 2131165217;
			
			// aapt resource value: 0x7f070022
			public const int COMPASS_ALT_TEXT = 2131165218;
			
			// aapt resource value: 0x7f070070
			public const int Hello = 2131165296;
			
			// aapt resource value: 0x7f070027
			public const int LEVEL_ALT_TEXT = 2131165223;
			
			// aapt resource value: 0x7f070023
			public const int MY_LOCATION_ALT_TEXT = 2131165219;
			
			// aapt resource value: 0x7f070028
			public const int YOUR_LOCATION = 2131165224;
			
			// aapt resource value: 0x7f070024
			public const int ZOOM_IN_ALT_TEXT = 2131165220;
			
			// aapt resource value: 0x7f070025
			public const int ZOOM_OUT_ALT_TEXT = 2131165221;
			
			// aapt resource value: 0x7f070051
			public const int abc_action_bar_home_description = 2131165265;
			
			// aapt resource value: 0x7f070052
			public const int abc_action_bar_up_description = 2131165266;
			
			// aapt resource value: 0x7f070053
			public const int abc_action_menu_overflow_description = 2131165267;
			
			// aapt resource value: 0x7f070054
			public const int abc_action_mode_done = 2131165268;
			
			// aapt resource value: 0x7f070055
			public const int abc_activity_chooser_view_see_all = 2131165269;
			
			// aapt resource value: 0x7f070056
			public const int abc_activitychooserview_choose_application = 2131165270;
			
			// aapt resource value: 0x7f070057
			public const int abc_capital_off = 2131165271;
			
			// aapt resource value: 0x7f070058
			public const int abc_capital_on = 2131165272;
			
			// aapt resource value: 0x7f070063
			public const int abc_font_family_body_1_material = 2131165283;
			
			// aapt resource value: 0x7f070064
			public const int abc_font_family_body_2_material = 2131165284;
			
			// aapt resource value: 0x7f070065
			public const int abc_font_family_button_material = 2131165285;
			
			// aapt resource value: 0x7f070066
			public const int abc_font_family_caption_material = 2131165286;
			
			// aapt resource value: 0x7f070067
			public const int abc_font_family_display_1_material = 2131165287;
			
			// aapt resource value: 0x7f070068
			public const int abc_font_family_display_2_material = 2131165288;
			
			// aapt resource value: 0x7f070069
			public const int abc_font_family_display_3_material = 2131165289;
			
			// aapt resource value: 0x7f07006a
			public const int abc_font_family_display_4_material = 2131165290;
			
			// aapt resource value: 0x7f07006b
			public const int abc_font_family_headline_material = 2131165291;
			
			// aapt resource value: 0x7f07006c
			public const int abc_font_family_menu_material = 2131165292;
			
			// aapt resource value: 0x7f07006d
			public const int abc_font_family_subhead_material = 2131165293;
			
			// aapt resource value: 0x7f07006e
			public const int abc_font_family_title_material = 2131165294;
			
			// aapt resource value: 0x7f070059
			public const int abc_search_hint = 2131165273;
			
			// aapt resource value: 0x7f07005a
			public const int abc_searchview_description_clear = 2131165274;
			
			// aapt resource value: 0x7f07005b
			public const int abc_searchview_description_query = 2131165275;
			
			// aapt resource value: 0x7f07005c
			public const int abc_searchview_description_search = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int abc_searchview_description_submit = 2131165277;
			
			// aapt resource value: 0x7f07005e
			public const int abc_searchview_description_voice = 2131165278;
			
			// aapt resource value: 0x7f07005f
			public const int abc_shareactionprovider_share_with = 2131165279;
			
			// aapt resource value: 0x7f070060
			public const int abc_shareactionprovider_share_with_application = 2131165280;
			
			// aapt resource value: 0x7f070061
			public const int abc_toolbar_collapse_description = 2131165281;
			
			// aapt resource value: 0x7f07002a
			public const int auth_client_needs_enabling_title = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int auth_client_needs_installation_title = 2131165227;
			
			// aapt resource value: 0x7f07002c
			public const int auth_client_needs_update_title = 2131165228;
			
			// aapt resource value: 0x7f07002d
			public const int auth_client_play_services_err_notification_msg = 2131165229;
			
			// aapt resource value: 0x7f07002e
			public const int auth_client_requested_by_msg = 2131165230;
			
			// aapt resource value: 0x7f070029
			public const int auth_client_using_bad_version_title = 2131165225;
			
			// aapt resource value: 0x7f070001
			public const int auth_google_play_services_client_facebook_display_name = 2131165185;
			
			// aapt resource value: 0x7f070000
			public const int auth_google_play_services_client_google_display_name = 2131165184;
			
			// aapt resource value: 0x7f070018
			public const int common_google_play_services_api_unavailable_text = 2131165208;
			
			// aapt resource value: 0x7f07000a
			public const int common_google_play_services_enable_button = 2131165194;
			
			// aapt resource value: 0x7f070009
			public const int common_google_play_services_enable_text = 2131165193;
			
			// aapt resource value: 0x7f070008
			public const int common_google_play_services_enable_title = 2131165192;
			
			// aapt resource value: 0x7f070007
			public const int common_google_play_services_install_button = 2131165191;
			
			// aapt resource value: 0x7f070005
			public const int common_google_play_services_install_text_phone = 2131165189;
			
			// aapt resource value: 0x7f070006
			public const int common_google_play_services_install_text_tablet = 2131165190;
			
			// aapt resource value: 0x7f070004
			public const int common_google_play_services_install_title = 2131165188;
			
			// aapt resource value: 0x7f070013
			public const int common_google_play_services_invalid_account_text = 2131165203;
			
			// aapt resource value: 0x7f070012
			public const int common_google_play_services_invalid_account_title = 2131165202;
			
			// aapt resource value: 0x7f070011
			public const int common_google_play_services_network_error_text = 2131165201;
			
			// aapt resource value: 0x7f070010
			public const int common_google_play_services_network_error_title = 2131165200;
			
			// aapt resource value: 0x7f070003
			public const int common_google_play_services_notification_ticker = 2131165187;
			
			// aapt resource value: 0x7f07001c
			public const int common_google_play_services_restricted_profile_text = 2131165212;
			
			// aapt resource value: 0x7f07001b
			public const int common_google_play_services_restricted_profile_title = 2131165211;
			
			// aapt resource value: 0x7f07001a
			public const int common_google_play_services_sign_in_failed_text = 2131165210;
			
			// aapt resource value: 0x7f070019
			public const int common_google_play_services_sign_in_failed_title = 2131165209;
			
			// aapt resource value: 0x7f070002
			public const int common_google_play_services_unknown_issue = 2131165186;
			
			// aapt resource value: 0x7f07002f
			public const int common_google_play_services_unsupported_date_text = 2131165231;
			
			// aapt resource value: 0x7f070015
			public const int common_google_play_services_unsupported_text = 2131165205;
			
			// aapt resource value: 0x7f070014
			public const int common_google_play_services_unsupported_title = 2131165204;
			
			// aapt resource value: 0x7f070016
			public const int common_google_play_services_update_button = 2131165206;
			
			// aapt resource value: 0x7f07000c
			public const int common_google_play_services_update_text = 2131165196;
			
			// aapt resource value: 0x7f07000b
			public const int common_google_play_services_update_title = 2131165195;
			
			// aapt resource value: 0x7f07000f
			public const int common_google_play_services_updating_text = 2131165199;
			
			// aapt resource value: 0x7f07000e
			public const int common_google_play_services_updating_title = 2131165198;
			
			// aapt resource value: 0x7f07000d
			public const int common_google_play_services_wear_update_text = 2131165197;
			
			// aapt resource value: 0x7f070017
			public const int common_open_on_phone = 2131165207;
			
			// aapt resource value: 0x7f07001d
			public const int common_signin_button_text = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int common_signin_button_text_long = 2131165214;
			
			// aapt resource value: 0x7f070031
			public const int dav_map_copyrights_full = 2131165233;
			
			// aapt resource value: 0x7f070030
			public const int dav_map_copyrights_google_only = 2131165232;
			
			// aapt resource value: 0x7f070032
			public const int dav_map_copyrights_imagery_only = 2131165234;
			
			// aapt resource value: 0x7f070033
			public const int dav_map_copyrights_map_data_only = 2131165235;
			
			// aapt resource value: 0x7f070039
			public const int invalid_panorama_data = 2131165241;
			
			// aapt resource value: 0x7f070034
			public const int location_client_powered_by_google = 2131165236;
			
			// aapt resource value: 0x7f07003c
			public const int mr_button_content_description = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public const int mr_cast_button_connected = 2131165245;
			
			// aapt resource value: 0x7f07003e
			public const int mr_cast_button_connecting = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int mr_cast_button_disconnected = 2131165247;
			
			// aapt resource value: 0x7f070040
			public const int mr_chooser_searching = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int mr_chooser_title = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int mr_controller_album_art = 2131165250;
			
			// aapt resource value: 0x7f070043
			public const int mr_controller_casting_screen = 2131165251;
			
			// aapt resource value: 0x7f070044
			public const int mr_controller_close_description = 2131165252;
			
			// aapt resource value: 0x7f070045
			public const int mr_controller_collapse_group = 2131165253;
			
			// aapt resource value: 0x7f070046
			public const int mr_controller_disconnect = 2131165254;
			
			// aapt resource value: 0x7f070047
			public const int mr_controller_expand_group = 2131165255;
			
			// aapt resource value: 0x7f070048
			public const int mr_controller_no_info_available = 2131165256;
			
			// aapt resource value: 0x7f070049
			public const int mr_controller_no_media_selected = 2131165257;
			
			// aapt resource value: 0x7f07004a
			public const int mr_controller_pause = 2131165258;
			
			// aapt resource value: 0x7f07004b
			public const int mr_controller_play = 2131165259;
			
			// aapt resource value: 0x7f07004c
			public const int mr_controller_stop = 2131165260;
			
			// aapt resource value: 0x7f07004d
			public const int mr_controller_stop_casting = 2131165261;
			
			// aapt resource value: 0x7f07004e
			public const int mr_controller_volume_slider = 2131165262;
			
			// aapt resource value: 0x7f07004f
			public const int mr_system_route_name = 2131165263;
			
			// aapt resource value: 0x7f070050
			public const int mr_user_route_category_name = 2131165264;
			
			// aapt resource value: 0x7f07003b
			public const int network_unavailable = 2131165243;
			
			// aapt resource value: 0x7f070038
			public const int no_panorama_data = 2131165240;
			
			// aapt resource value: 0x7f070036
			public const int panorama_disabled = 2131165238;
			
			// aapt resource value: 0x7f070062
			public const int search_menu_title = 2131165282;
			
			// aapt resource value: 0x7f070037
			public const int service_unavailable = 2131165239;
			
			// aapt resource value: 0x7f07006f
			public const int status_bar_notification_info_overflow = 2131165295;
			
			// aapt resource value: 0x7f07003a
			public const int street_range_name_format = 2131165242;
			
			// aapt resource value: 0x7f070035
			public const int waiting_for_network = 2131165237;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591

#pragma warning disable 1591
// Resources this part's code uses that its generated designer files lack. Names the app's merged
// designer holds keep the app's values; the others take values from a range that no part uses.

namespace Torrito.Appliances.Droid
{
	public partial class Resource
	{
		public partial class Attribute
		{
			/// <summary>
			/// Both Attribute entries take the first two numbers of the separate range, 2134002001
			/// and 2134002002; no Attribute here keeps an app value.
			/// </summary>
			public const int SelectableItemBackground = 2134002001;
			public const int actionBarSize = 2134002002;
		}

		public partial class Color
		{
			/// <summary>
			/// Every Color here comes from the separate range, 2134002003 to 2134002013, one apart
			/// in listing order. A new color takes the next free number after the file's highest,
			/// not one in between, because every number in between is already taken.
			/// </summary>
			public const int AccentColor = 2134002003;
			public const int AppBackgroundColor = 2134002004;
			public const int QuaternaryButtonBackgroundColor = 2134002005;
			public const int QuaternaryButtonTextColorDisabled = 2134002006;
			public const int SecondaryTextColor = 2134002007;
			public const int SelectedCellColor = 2134002008;
			public const int SeparatorsColor = 2134002009;
			public const int TextColor = 2134002010;
			public const int TwinDosFillLevelColor = 2134002011;
			public const int g7000_weekplan_highlighted_color = 2134002012;
			public const int main_text_disabled = 2134002013;
		}

		public partial class Dimension
		{
			/// <summary>
			/// The sixteen Dimension entries run from 2134002014 to 2134002029 without a gap; dp8
			/// takes 2134002027 like any other name.
			/// </summary>
			public const int app_toolbar_height = 2134002014;
			public const int cm7_service_content_margin = 2134002015;
			public const int cm7_service_inter_column_spacing = 2134002016;
			public const int coffeemaker_care_status_widget_spacing = 2134002017;
			public const int devicedetails_cm7_drink_listitem_horizontal_spacing = 2134002018;
			public const int devicedetails_cm7_drink_listitem_indicator_activestrokewidth = 2134002019;
			public const int devicedetails_cm7_drink_listitem_indicator_inactivestrokewidth = 2134002020;
			public const int devicedetails_cm7_drink_listitem_indicator_margintop = 2134002021;
			public const int devicedetails_cm7_drink_listitem_indicator_padding = 2134002022;
			public const int devicedetails_cm7_drink_listitem_maxheight = 2134002023;
			public const int devicedetails_cm7_drink_listitem_vertical_spacing = 2134002024;
			public const int devicedetails_cm7_listitem_horizontal_spacing = 2134002025;
			public const int devicedetails_cm7_listitem_vertical_spacing = 2134002026;
			public const int dp8 = 2134002027;
			public const int g7000_weekplan_zoomed_time_header_width = 2134002028;
			public const int pairing_wizard_toolbar_height_big = 2134002029;
		}

		public partial class Id
		{
			/// <summary>
			/// Id entries are static fields, not constants. C# copies a const's value into each
			/// place that reads it at compile time, but a static field is read at run time. An id
			/// assigned here at run time is therefore seen by later FindViewById lookups, such as
			/// those in WeekplanTimeContainerView and WeekplanZoomedEntry. Their values run from
			/// 2134002030 to 2134002048.
			/// </summary>
			public static int Home = 2134002030;
			public static int baseview_checkable_listitem_check = 2134002031;
			public static int baseview_checkable_listitem_title = 2134002032;
			public static int baseview_hor_titleicon_icon = 2134002033;
			public static int baseview_hor_titleicon_title = 2134002034;
			public static int baseview_horizontal_slider_left_image = 2134002035;
			public static int baseview_horizontal_slider_right_image = 2134002036;
			public static int baseview_horizontal_slider_seekbar = 2134002037;
			public static int baseview_temperature_zone_current = 2134002038;
			public static int baseview_temperature_zone_left_header = 2134002039;
			public static int baseview_temperature_zone_right_header = 2134002040;
			public static int baseview_temperature_zone_target = 2134002041;
			public static int programmselection_list_header = 2134002042;
			/// <summary>
			/// WeekplanTimeContainerView looks up these three ids after it inflates
			/// g7000_weekplan_time_container. If that layout's views carry other ids, FindViewById
			/// returns null, and UpdateContent throws on its first text assignment.
			/// </summary>
			public static int weekplan_time_container_duration = 2134002043;
			public static int weekplan_time_container_first_program = 2134002044;
			public static int weekplan_time_container_second_program = 2134002045;
			/// <summary>
			/// WeekplanZoomedEntry looks up these three ids inside
			/// devicedetails_g7000_weekplan_zoomed_entry. Its fields are null for any id the layout
			/// lacks.
			/// </summary>
			public static int weekplan_zoomed_entry_image = 2134002046;
			public static int weekplan_zoomed_entry_program = 2134002047;
			public static int weekplan_zoomed_entry_time = 2134002048;
		}

		public partial class Layout
		{
			/// <summary>
			/// Layout mixes both ranges. Only base_activity (2134002049) and
			/// g7000_weekplan_time_container (2134002050) take separate-range numbers; every other
			/// layout keeps an app value between 2131361837 and 2131362119. The app values skip
			/// numbers, for example 2131361838 then 2131361840, so no value here can be worked out
			/// from its neighbour.
			/// </summary>
			public const int base_activity = 2134002049;
			public const int base_activity_template = 2131361837;
			public const int base_devicedetails_gen7000_tabbar_fragment = 2131361838;
			public const int base_message_view_holder = 2131361840;
			public const int baseview_checkable_listItem = 2131361847;
			public const int baseview_fill_level_view = 2131361848;
			public const int baseview_hood_powerlevel = 2131361851;
			public const int baseview_horizontal_slider_view = 2131361853;
			public const int baseview_horizontal_titleicon = 2131361854;
			public const int baseview_ratingview = 2131361864;
			public const int baseview_signalinfo = 2131361865;
			public const int baseview_temperature_zone = 2131361867;
			public const int baseview_twindoscontainerview = 2131361869;
			public const int baseview_viewpager_slide = 2131361872;
			public const int cm7_custom_tab = 2131361877;
			public const int cm7_drinkpopup_coffee = 2131361878;
			public const int cm7_drinkpopup_fragment = 2131361879;
			public const int cm7_drinkpopup_tea = 2131361880;
			public const int cm7_drinkpopup_tea_timer = 2131361881;
			/// <summary>
			/// CareStatusWidgetViewHolder inflates this layout once per care status and casts the
			/// result to CareStatusWidgetView. Its root element must therefore be that view, or the
			/// cast throws.
			/// </summary>
			public const int coffeemaker_care_status_widget_view = 2131361883;
			public const int devicedetails_cm7_beans_fragment = 2131361910;
			public const int devicedetails_cm7_beanslist_item = 2131361911;
			public const int devicedetails_cm7_care_status_item = 2131361912;
			public const int devicedetails_cm7_drinklist_fragment = 2131361913;
			public const int devicedetails_cm7_drinklist_item = 2131361914;
			public const int devicedetails_cm7_messageview = 2131361916;
			public const int devicedetails_cm7_status_fragment = 2131361917;
			public const int devicedetails_consumable_item = 2131361918;
			public const int devicedetails_descaling_cartridge_item = 2131361920;
			public const int devicedetails_detergent_compartment_selection = 2131361921;
			public const int devicedetails_detergent_level = 2131361922;
			public const int devicedetails_extended_basehobs = 2131361924;
			public const int devicedetails_extended_baseoven = 2131361925;
			public const int devicedetails_extended_t12_electricaloven = 2131361926;
			public const int devicedetails_extended_t18_hood = 2131361928;
			public const int devicedetails_extended_t1_washingmashine = 2131361930;
			public const int devicedetails_extended_t24_washerdryer = 2131361933;
			public const int devicedetails_extended_t2_tumbledryer = 2131361934;
			public const int devicedetails_extended_t33_winecooler = 2131361935;
			public const int devicedetails_extended_t7_dishwasher = 2131361936;
			public const int devicedetails_extended_t8_dishwasher = 2131361937;
			public const int devicedetails_extras_defaultlist = 2131361938;
			public const int devicedetails_finishorder = 2131361939;
			public const int devicedetails_fragment = 2131361940;
			public const int devicedetails_g7000_appliance_fragment = 2131361941;
			public const int devicedetails_g7000_autostart_empty_calendar_layout = 2131361942;
			public const int devicedetails_g7000_autostart_fragment = 2131361943;
			public const int devicedetails_g7000_autostart_rinse_plan_item = 2131361944;
			public const int devicedetails_g7000_autostart_rinse_plans_layout = 2131361945;
			public const int devicedetails_g7000_consumables_fragment = 2131361947;
			public const int devicedetails_g7000_new_rinse_plan = 2131361948;
			public const int devicedetails_g7000_new_rinse_plan_notification = 2131361949;
			public const int devicedetails_g7000_new_rinse_plan_repetition = 2131361950;
			public const int devicedetails_g7000_remote_start_activity = 2131361952;
			public const int devicedetails_g7000_remote_start_fragment = 2131361953;
			public const int devicedetails_g7000_weekplan_header = 2131361954;
			public const int devicedetails_g7000_weekplan_row = 2131361955;
			/// <summary>
			/// This layout keeps the app value 2131361956, while the three ids WeekplanZoomedEntry
			/// finds inside it take separate-range numbers 2134002046 to 2134002048.
			/// </summary>
			public const int devicedetails_g7000_weekplan_zoomed_entry = 2131361956;
			public const int devicedetails_g7000_weekplan_zoomed_header_row = 2131361957;
			public const int devicedetails_g7000_weekplan_zoomed_row = 2131361958;
			public const int devicedetails_h7000_appliance_fragment = 2131361959;
			public const int devicedetails_new_rinse_plan_activity = 2131361960;
			public const int devicedetails_status_title_item = 2131361962;
			public const int devicelist_fragment = 2131361965;
			public const int devicelist_item = 2131361966;
			public const int dialog_layout_timer_custom_temp_control = 2131361967;
			public const int g7000_weekplan_fragment = 2131361991;
			/// <summary>
			/// This entry sits among app values but takes 2134002050, the number after
			/// base_activity's 2134002049. It is the layout WeekplanTimeContainerView inflates into
			/// itself.
			/// </summary>
			public const int g7000_weekplan_time_container = 2134002050;
			public const int g7000_zoomed_weekplan_fragment = 2131361992;
			public const int item_temp_control_level = 2131361999;
			public const int optionsselection = 2131362017;
			public const int pairing_appliance_mounting = 2131362019;
			public const int pairing_base_error = 2131362020;
			public const int pairing_base_image_hint = 2131362021;
			public const int pairing_base_image_layout = 2131362022;
			public const int pairing_base_paging = 2131362023;
			public const int pairing_base_password = 2131362024;
			public const int pairing_base_recyclerview = 2131362025;
			public const int pairing_base_selection_list_item = 2131362026;
			public const int pairing_base_single_textview_layout = 2131362027;
			public const int pairing_connect_to_appliance = 2131362028;
			public const int pairing_hidden_home_network = 2131362029;
			public const int pairing_pair_appliance = 2131362030;
			public const int pairing_select_appliance_hotspot = 2131362031;
			public const int pairing_select_appliance_hotspot_item = 2131362032;
			public const int pairing_select_appliance_hotspot_permission_bottomsheet = 2131362033;
			public const int pairing_select_home_network = 2131362034;
			public const int pairing_select_home_network_item = 2131362035;
			public const int pairing_select_pairing_mode = 2131362036;
			public const int pairing_simple_hints = 2131362037;
			public const int pairing_simple_hints_item = 2131362038;
			public const int pairing_success = 2131362039;
			public const int pairing_welcome = 2131362040;
			public const int pairing_wifi_information = 2131362041;
			public const int pairing_wizard_base = 2131362042;
			public const int pairing_wizard_main = 2131362043;
			public const int programmselection_fragment = 2131362060;
			public const int programmselection_listItem = 2131362061;
			public const int tabs_set_count = 2131362109;
			public const int temp_control_add_view = 2131362110;
			public const int temp_control_details_recycler_view = 2131362112;
			public const int temp_control_details_view = 2131362113;
			public const int temp_control_fragment = 2131362114;
			public const int temp_control_help = 2131362115;
			public const int temp_control_item_view = 2131362116;
			public const int twindos_set_filling = 2131362119;
		}

		public partial class Menu
		{
			/// <summary>
			/// All four Menu entries keep app values, 2131427329 to 2131427335, which lie outside
			/// the Layout span; none comes from the separate range.
			/// </summary>
			public const int device_details_menu = 2131427329;
			public const int g7000_auto_start_new_rinse_plan_menu = 2131427330;
			public const int temp_control_custom_overflow_menu = 2131427334;
			public const int temp_control_menu = 2131427335;
		}

		public partial class Style
		{
			/// <summary>
			/// The two Style entries take the last separate-range numbers, 2134002051 and
			/// 2134002052; the latter is the highest value the file assigns.
			/// </summary>
			public const int Theme_AppCompat_Dialog = 2134002051;
			public const int TorritoMobileTheme = 2134002052;
		}
	}
}

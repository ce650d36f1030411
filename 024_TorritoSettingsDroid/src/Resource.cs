#pragma warning disable 1591

namespace Torrito.Settings.Droid
{
	public partial class Resource
	{
		public partial class Layout
		{

			/// <summary>
			/// Each layout ID follows Android's 0xPPTTEEEE form: package byte, type byte, then a
			/// 16-bit entry index. For example, 0x7f0c0000 is 2131361792: package 0x7f, type 0x0c
			/// for layouts in this table, entry 0. Each next entry adds one, so 0x7f0c00a6 is
			/// 2131361958. The IDs are assigned here rather than at declaration, so the call at the
			/// end of this constructor runs after every value is set. Listing order does not follow
			/// ID order. baseview_checkable_listItem (0x2f) appears before baseview_check_listItem
			/// (0x2e). Only the hex value ties a name to its resource.
			/// </summary>
			static Layout()
			{
				// aapt resource value: 0x7f0c0000
				abc_action_bar_title_item = 2131361792;

				// aapt resource value: 0x7f0c0001
				abc_action_bar_up_container = 2131361793;

				// aapt resource value: 0x7f0c0002
				abc_action_menu_item_layout = 2131361794;

				// aapt resource value: 0x7f0c0003
				abc_action_menu_layout = 2131361795;

				// aapt resource value: 0x7f0c0004
				abc_action_mode_bar = 2131361796;

				// aapt resource value: 0x7f0c0005
				abc_action_mode_close_item_material = 2131361797;

				// aapt resource value: 0x7f0c0006
				abc_activity_chooser_view = 2131361798;

				// aapt resource value: 0x7f0c0007
				abc_activity_chooser_view_list_item = 2131361799;

				// aapt resource value: 0x7f0c0008
				abc_alert_dialog_button_bar_material = 2131361800;

				// aapt resource value: 0x7f0c0009
				abc_alert_dialog_material = 2131361801;

				// aapt resource value: 0x7f0c000a
				abc_alert_dialog_title_material = 2131361802;

				// aapt resource value: 0x7f0c000b
				abc_dialog_title_material = 2131361803;

				// aapt resource value: 0x7f0c000c
				abc_expanded_menu_layout = 2131361804;

				// aapt resource value: 0x7f0c000d
				abc_list_menu_item_checkbox = 2131361805;

				// aapt resource value: 0x7f0c000e
				abc_list_menu_item_icon = 2131361806;

				// aapt resource value: 0x7f0c000f
				abc_list_menu_item_layout = 2131361807;

				// aapt resource value: 0x7f0c0010
				abc_list_menu_item_radio = 2131361808;

				// aapt resource value: 0x7f0c0011
				abc_popup_menu_header_item_layout = 2131361809;

				// aapt resource value: 0x7f0c0012
				abc_popup_menu_item_layout = 2131361810;

				// aapt resource value: 0x7f0c0013
				abc_screen_content_include = 2131361811;

				// aapt resource value: 0x7f0c0014
				abc_screen_simple = 2131361812;

				// aapt resource value: 0x7f0c0015
				abc_screen_simple_overlay_action_mode = 2131361813;

				// aapt resource value: 0x7f0c0016
				abc_screen_toolbar = 2131361814;

				// aapt resource value: 0x7f0c0017
				abc_search_dropdown_item_icons_2line = 2131361815;

				// aapt resource value: 0x7f0c0018
				abc_search_view = 2131361816;

				// aapt resource value: 0x7f0c0019
				abc_select_dialog_material = 2131361817;

				// aapt resource value: 0x7f0c001a
				accountholder_button = 2131361818;

				// aapt resource value: 0x7f0c001b
				accountholder_date = 2131361819;

				// aapt resource value: 0x7f0c001c
				accountholder_drop_down_list = 2131361820;

				// aapt resource value: 0x7f0c001d
				accountholder_drop_down_list_holder = 2131361821;

				// aapt resource value: 0x7f0c001e
				accountholder_int = 2131361822;

				// aapt resource value: 0x7f0c001f
				accountholder_password = 2131361823;

				// aapt resource value: 0x7f0c0020
				accountholder_phone = 2131361824;

				// aapt resource value: 0x7f0c0021
				accountholder_section = 2131361825;

				// aapt resource value: 0x7f0c0022
				accountholder_string = 2131361826;

				// aapt resource value: 0x7f0c0023
				accountholder_switch = 2131361827;

				// aapt resource value: 0x7f0c0024
				accountholder_title = 2131361828;

				// aapt resource value: 0x7f0c0025
				address_title = 2131361829;

				// aapt resource value: 0x7f0c0026
				base_actdrawerlayout = 2131361830;

				// aapt resource value: 0x7f0c0027
				base_activity_template = 2131361831;

				// aapt resource value: 0x7f0c0028
				base_loading_overlay = 2131361832;

				// aapt resource value: 0x7f0c0029
				base_modal_activity = 2131361833;

				// aapt resource value: 0x7f0c002a
				base_multipanelayout = 2131361834;

				// aapt resource value: 0x7f0c002b
				base_popup_activity = 2131361835;

				// aapt resource value: 0x7f0c002c
				base_retry_loading = 2131361836;

				// aapt resource value: 0x7f0c002d
				baselist_fragment = 2131361837;

				// aapt resource value: 0x7f0c002f
				baseview_checkable_listItem = 2131361839;

				// aapt resource value: 0x7f0c002e
				baseview_check_listItem = 2131361838;

				// aapt resource value: 0x7f0c0030
				baseview_header = 2131361840;

				// aapt resource value: 0x7f0c0031
				baseview_horizontal_progressbar = 2131361841;

				// aapt resource value: 0x7f0c0032
				baseview_horizontal_slider_view = 2131361842;

				// aapt resource value: 0x7f0c0033
				baseview_horizontal_titleicon = 2131361843;

				// aapt resource value: 0x7f0c0034
				baseview_horizontal_titleswitch = 2131361844;

				// aapt resource value: 0x7f0c0035
				baseview_horizontal_titlevalue = 2131361845;

				// aapt resource value: 0x7f0c0036
				baseview_horizontal_titlevalue_descr = 2131361846;

				// aapt resource value: 0x7f0c0037
				baseview_loadingview = 2131361847;

				// aapt resource value: 0x7f0c0038
				baseview_notification_description_textview = 2131361848;

				// aapt resource value: 0x7f0c0039
				baseview_notification_template = 2131361849;

				// aapt resource value: 0x7f0c003a
				baseview_picker_dialogview = 2131361850;

				// aapt resource value: 0x7f0c003b
				baseview_picker_item = 2131361851;

				// aapt resource value: 0x7f0c003c
				baseview_timeview = 2131361852;

				// aapt resource value: 0x7f0c003d
				baseview_vertical_title = 2131361853;

				// aapt resource value: 0x7f0c003e
				baseview_vertical_titlevalue = 2131361854;

				// aapt resource value: 0x7f0c003f
				baseview_wizard_fragment = 2131361855;

				// aapt resource value: 0x7f0c0040
				bindable_keyvalue_item = 2131361856;

				// aapt resource value: 0x7f0c0041
				bindable_textsubtitle_item = 2131361857;

				// aapt resource value: 0x7f0c0042
				comingsoon_fragment = 2131361858;

				// aapt resource value: 0x7f0c0043
				confirmation_webview = 2131361859;

				// aapt resource value: 0x7f0c0044
				design_bottom_navigation_item = 2131361860;

				// aapt resource value: 0x7f0c0045
				design_bottom_sheet_dialog = 2131361861;

				// aapt resource value: 0x7f0c0046
				design_layout_snackbar = 2131361862;

				// aapt resource value: 0x7f0c0047
				design_layout_snackbar_include = 2131361863;

				// aapt resource value: 0x7f0c0048
				design_layout_tab_icon = 2131361864;

				// aapt resource value: 0x7f0c0049
				design_layout_tab_text = 2131361865;

				// aapt resource value: 0x7f0c004a
				design_menu_item_action_area = 2131361866;

				// aapt resource value: 0x7f0c004b
				design_navigation_item = 2131361867;

				// aapt resource value: 0x7f0c004c
				design_navigation_item_header = 2131361868;

				// aapt resource value: 0x7f0c004d
				design_navigation_item_separator = 2131361869;

				// aapt resource value: 0x7f0c004e
				design_navigation_item_subheader = 2131361870;

				// aapt resource value: 0x7f0c004f
				design_navigation_menu = 2131361871;

				// aapt resource value: 0x7f0c0050
				design_navigation_menu_item = 2131361872;

				// aapt resource value: 0x7f0c0051
				design_text_input_password_icon = 2131361873;

				// aapt resource value: 0x7f0c0052
				device_settings_overlay_activity = 2131361874;

				// aapt resource value: 0x7f0c0053
				edit_network_settings_dialog_content = 2131361875;

				// aapt resource value: 0x7f0c0054
				exo_list_divider = 2131361876;

				// aapt resource value: 0x7f0c0055
				exo_playback_control_view = 2131361877;

				// aapt resource value: 0x7f0c0056
				exo_player_control_view = 2131361878;

				// aapt resource value: 0x7f0c0057
				exo_player_view = 2131361879;

				// aapt resource value: 0x7f0c0058
				exo_simple_player_view = 2131361880;

				// aapt resource value: 0x7f0c0059
				exo_track_selection_dialog = 2131361881;

				// aapt resource value: 0x7f0c005a
				image_fragment = 2131361882;

				// aapt resource value: 0x7f0c005b
				layout_wizard_plaintext = 2131361883;

				// aapt resource value: 0x7f0c005c
				navigation_header = 2131361884;

				// aapt resource value: 0x7f0c005d
				notification_action = 2131361885;

				// aapt resource value: 0x7f0c005e
				notification_action_tombstone = 2131361886;

				// aapt resource value: 0x7f0c005f
				notification_media_action = 2131361887;

				// aapt resource value: 0x7f0c0060
				notification_media_cancel_action = 2131361888;

				// aapt resource value: 0x7f0c0061
				notification_template_big_media = 2131361889;

				// aapt resource value: 0x7f0c0062
				notification_template_big_media_custom = 2131361890;

				// aapt resource value: 0x7f0c0063
				notification_template_big_media_narrow = 2131361891;

				// aapt resource value: 0x7f0c0064
				notification_template_big_media_narrow_custom = 2131361892;

				// aapt resource value: 0x7f0c0065
				notification_template_custom_big = 2131361893;

				// aapt resource value: 0x7f0c0066
				notification_template_icon_group = 2131361894;

				// aapt resource value: 0x7f0c0067
				notification_template_lines_media = 2131361895;

				// aapt resource value: 0x7f0c0068
				notification_template_media = 2131361896;

				// aapt resource value: 0x7f0c0069
				notification_template_media_custom = 2131361897;

				// aapt resource value: 0x7f0c006a
				notification_template_part_chronometer = 2131361898;

				// aapt resource value: 0x7f0c006b
				notification_template_part_time = 2131361899;

				// aapt resource value: 0x7f0c006c
				preference = 2131361900;

				// aapt resource value: 0x7f0c006d
				preference_category = 2131361901;

				// aapt resource value: 0x7f0c006e
				preference_category_material = 2131361902;

				// aapt resource value: 0x7f0c006f
				preference_dialog_edittext = 2131361903;

				// aapt resource value: 0x7f0c0070
				preference_dropdown = 2131361904;

				// aapt resource value: 0x7f0c0071
				preference_dropdown_material = 2131361905;

				// aapt resource value: 0x7f0c0072
				preference_information = 2131361906;

				// aapt resource value: 0x7f0c0073
				preference_information_material = 2131361907;

				// aapt resource value: 0x7f0c0074
				preference_list_fragment = 2131361908;

				// aapt resource value: 0x7f0c0075
				preference_material = 2131361909;

				// aapt resource value: 0x7f0c0076
				preference_recyclerview = 2131361910;

				// aapt resource value: 0x7f0c0077
				preference_widget_checkbox = 2131361911;

				// aapt resource value: 0x7f0c0078
				preference_widget_seekbar = 2131361912;

				// aapt resource value: 0x7f0c0079
				preference_widget_seekbar_material = 2131361913;

				// aapt resource value: 0x7f0c007a
				preference_widget_switch = 2131361914;

				// aapt resource value: 0x7f0c007b
				preference_widget_switch_compat = 2131361915;

				// aapt resource value: 0x7f0c007c
				radiobuttondialog = 2131361916;

				// aapt resource value: 0x7f0c007d
				select_dialog_item_material = 2131361917;

				// aapt resource value: 0x7f0c007e
				select_dialog_multichoice_material = 2131361918;

				// aapt resource value: 0x7f0c007f
				select_dialog_singlechoice_material = 2131361919;

				// aapt resource value: 0x7f0c0080
				settings_appinfo_preference = 2131361920;

				// aapt resource value: 0x7f0c0081
				settings_appliances_update_activity = 2131361921;

				// aapt resource value: 0x7f0c0082
				settings_button_preference = 2131361922;

				// aapt resource value: 0x7f0c0083
				settings_changepassword_fragment = 2131361923;

				// aapt resource value: 0x7f0c0084
				settings_footernavigation_control = 2131361924;

				// aapt resource value: 0x7f0c0085
				settings_gateway_details_activity = 2131361925;

				// aapt resource value: 0x7f0c0086
				settings_gateway_details_fragment = 2131361926;

				// aapt resource value: 0x7f0c0087
				settings_gatewayitem_link = 2131361927;

				// aapt resource value: 0x7f0c0088
				settings_gatewayitem_subtitle = 2131361928;

				// aapt resource value: 0x7f0c0089
				settings_header = 2131361929;

				// aapt resource value: 0x7f0c008a
				settings_main = 2131361930;

				// aapt resource value: 0x7f0c008b
				settings_menuitem_badge = 2131361931;

				// aapt resource value: 0x7f0c008c
				settings_menuitem_description = 2131361932;

				// aapt resource value: 0x7f0c008d
				settings_menuitem_footer = 2131361933;

				// aapt resource value: 0x7f0c008e
				settings_menuitem_gateway = 2131361934;

				// aapt resource value: 0x7f0c008f
				settings_menuitem_headline = 2131361935;

				// aapt resource value: 0x7f0c0090
				settings_menuitem_link = 2131361936;

				// aapt resource value: 0x7f0c0091
				settings_menuitem_subtitle = 2131361937;

				// aapt resource value: 0x7f0c0092
				settings_menuitem_toggle = 2131361938;

				// aapt resource value: 0x7f0c0093
				settings_menuitem_toggle_with_description = 2131361939;

				// aapt resource value: 0x7f0c0094
				settings_myappliances_detail_fragment = 2131361940;

				// aapt resource value: 0x7f0c0095
				settings_overview_fragment = 2131361941;

				// aapt resource value: 0x7f0c0096
				settings_password_changed_successful = 2131361942;

				// aapt resource value: 0x7f0c0097
				settings_registerappliances_register_fragment = 2131361943;

				// aapt resource value: 0x7f0c0098
				settings_registerappliances_successful_fragment = 2131361944;

				// aapt resource value: 0x7f0c0099
				settings_registerappliances_unregisteredlist_fragment = 2131361945;

				// aapt resource value: 0x7f0c009a
				settings_showroom_mode_dialog_content = 2131361946;

				// aapt resource value: 0x7f0c009b
				settings_unregisteredappliance_list_item = 2131361947;

				// aapt resource value: 0x7f0c009c
				settings_update_appliances_list = 2131361948;

				// aapt resource value: 0x7f0c009d
				settings_update_appliances_list_item = 2131361949;

				// aapt resource value: 0x7f0c009e
				settingsappliance_editappliance = 2131361950;

				// aapt resource value: 0x7f0c009f
				settingsappliancelist_fragment = 2131361951;

				// aapt resource value: 0x7f0c00a0
				settingsappliancelist_item = 2131361952;

				// aapt resource value: 0x7f0c00a1
				support_simple_spinner_dropdown_item = 2131361953;

				// aapt resource value: 0x7f0c00a2
				tooltip = 2131361954;

				// aapt resource value: 0x7f0c00a3
				useraccount_activity = 2131361955;

				// aapt resource value: 0x7f0c00a4
				useraccount_fragment = 2131361956;

				// aapt resource value: 0x7f0c00a5
				useraccount_headline = 2131361957;

				// aapt resource value: 0x7f0c00a6
				webview = 2131361958;

				// This must stay the last statement. Every assignment above runs first, then the
				// ID update runs. Any adjusted values it writes are not overwritten by the
				// literals. An assignment placed after this call would replace the updated value
				// with the raw literal again.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// The private constructor stops instances from being created. Layout is only a holder
			/// for static IDs, and callers read them as Resource.Layout.name.
			/// </summary>
			private Layout()
			{
			}
		}

		public partial class Menu
		{

			// aapt resource value: 0x7f0d0000
			public static int actionbar_menu = 2131427328;

			// aapt resource value: 0x7f0d0001
			public static int main = 2131427329;

			// aapt resource value: 0x7f0d0002
			public static int search_view = 2131427330;

			// aapt resource value: 0x7f0d0003
			public static int settings_menu = 2131427331;

			// aapt resource value: 0x7f0d0004
			public static int temp_control_menu = 2131427332;

			/// <summary>
			/// Menu IDs use type byte 0x0d. For example, 0x7f0d0000 is 2131427328, and
			/// settings_menu at entry 3 is 2131427331. The five fields have static initializers,
			/// and C# runs those before this constructor body. So the update call below always sees
			/// the literal values already in place.
			/// </summary>
			static Menu()
			{
				// This runs the same ID update as the Layout table. Because the field initializers
				// have already run, the update can adjust the menu IDs without being overwritten
				// afterwards.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// The private constructor keeps Menu from being created as an object. Only its static
			/// ID fields are meant to be read.
			/// </summary>
			private Menu()
			{
			}
		}

		public partial class String
		{

			// aapt resource value: 0x7f0e0000
			public static int abc_action_bar_home_description = 2131492864;

			// aapt resource value: 0x7f0e0001
			public static int abc_action_bar_up_description = 2131492865;

			// aapt resource value: 0x7f0e0002
			public static int abc_action_menu_overflow_description = 2131492866;

			// aapt resource value: 0x7f0e0003
			public static int abc_action_mode_done = 2131492867;

			// aapt resource value: 0x7f0e0004
			public static int abc_activity_chooser_view_see_all = 2131492868;

			// aapt resource value: 0x7f0e0005
			public static int abc_activitychooserview_choose_application = 2131492869;

			// aapt resource value: 0x7f0e0006
			public static int abc_capital_off = 2131492870;

			// aapt resource value: 0x7f0e0007
			public static int abc_capital_on = 2131492871;

			// aapt resource value: 0x7f0e0008
			public static int abc_font_family_body_1_material = 2131492872;

			// aapt resource value: 0x7f0e0009
			public static int abc_font_family_body_2_material = 2131492873;

			// aapt resource value: 0x7f0e000a
			public static int abc_font_family_button_material = 2131492874;

			// aapt resource value: 0x7f0e000b
			public static int abc_font_family_caption_material = 2131492875;

			// aapt resource value: 0x7f0e000c
			public static int abc_font_family_display_1_material = 2131492876;

			// aapt resource value: 0x7f0e000d
			public static int abc_font_family_display_2_material = 2131492877;

			// aapt resource value: 0x7f0e000e
			public static int abc_font_family_display_3_material = 2131492878;

			// aapt resource value: 0x7f0e000f
			public static int abc_font_family_display_4_material = 2131492879;

			// aapt resource value: 0x7f0e0010
			public static int abc_font_family_headline_material = 2131492880;

			// aapt resource value: 0x7f0e0011
			public static int abc_font_family_menu_material = 2131492881;

			// aapt resource value: 0x7f0e0012
			public static int abc_font_family_subhead_material = 2131492882;

			// aapt resource value: 0x7f0e0013
			public static int abc_font_family_title_material = 2131492883;

			// aapt resource value: 0x7f0e0014
			public static int abc_search_hint = 2131492884;

			// aapt resource value: 0x7f0e0015
			public static int abc_searchview_description_clear = 2131492885;

			// aapt resource value: 0x7f0e0016
			public static int abc_searchview_description_query = 2131492886;

			// aapt resource value: 0x7f0e0017
			public static int abc_searchview_description_search = 2131492887;

			// aapt resource value: 0x7f0e0018
			public static int abc_searchview_description_submit = 2131492888;

			// aapt resource value: 0x7f0e0019
			public static int abc_searchview_description_voice = 2131492889;

			// aapt resource value: 0x7f0e001a
			public static int abc_shareactionprovider_share_with = 2131492890;

			// aapt resource value: 0x7f0e001b
			public static int abc_shareactionprovider_share_with_application = 2131492891;

			// aapt resource value: 0x7f0e001c
			public static int abc_toolbar_collapse_description = 2131492892;

			// aapt resource value: 0x7f0e001d
			public static int appbar_scrolling_view_behavior = 2131492893;

			// aapt resource value: 0x7f0e001e
			public static int bottom_sheet_behavior = 2131492894;

			// aapt resource value: 0x7f0e001f
			public static int character_counter_pattern = 2131492895;

			// aapt resource value: 0x7f0e0020
			public static int exo_controls_fastforward_description = 2131492896;

			// aapt resource value: 0x7f0e0021
			public static int exo_controls_fullscreen_description = 2131492897;

			// aapt resource value: 0x7f0e0022
			public static int exo_controls_next_description = 2131492898;

			// aapt resource value: 0x7f0e0023
			public static int exo_controls_pause_description = 2131492899;

			// aapt resource value: 0x7f0e0024
			public static int exo_controls_play_description = 2131492900;

			// aapt resource value: 0x7f0e0025
			public static int exo_controls_previous_description = 2131492901;

			// aapt resource value: 0x7f0e0026
			public static int exo_controls_repeat_all_description = 2131492902;

			// aapt resource value: 0x7f0e0027
			public static int exo_controls_repeat_off_description = 2131492903;

			// aapt resource value: 0x7f0e0028
			public static int exo_controls_repeat_one_description = 2131492904;

			// aapt resource value: 0x7f0e0029
			public static int exo_controls_rewind_description = 2131492905;

			// aapt resource value: 0x7f0e002a
			public static int exo_controls_shuffle_description = 2131492906;

			// aapt resource value: 0x7f0e002b
			public static int exo_controls_stop_description = 2131492907;

			// aapt resource value: 0x7f0e002c
			public static int exo_download_completed = 2131492908;

			// aapt resource value: 0x7f0e002d
			public static int exo_download_description = 2131492909;

			// aapt resource value: 0x7f0e002e
			public static int exo_download_downloading = 2131492910;

			// aapt resource value: 0x7f0e002f
			public static int exo_download_failed = 2131492911;

			// aapt resource value: 0x7f0e0030
			public static int exo_download_notification_channel_name = 2131492912;

			// aapt resource value: 0x7f0e0031
			public static int exo_download_removing = 2131492913;

			// aapt resource value: 0x7f0e0032
			public static int exo_item_list = 2131492914;

			// aapt resource value: 0x7f0e0033
			public static int exo_track_bitrate = 2131492915;

			// aapt resource value: 0x7f0e0034
			public static int exo_track_mono = 2131492916;

			// aapt resource value: 0x7f0e0035
			public static int exo_track_resolution = 2131492917;

			// aapt resource value: 0x7f0e0036
			public static int exo_track_selection_auto = 2131492918;

			// aapt resource value: 0x7f0e0037
			public static int exo_track_selection_none = 2131492919;

			// aapt resource value: 0x7f0e0038
			public static int exo_track_selection_title_audio = 2131492920;

			// aapt resource value: 0x7f0e0039
			public static int exo_track_selection_title_text = 2131492921;

			// aapt resource value: 0x7f0e003a
			public static int exo_track_selection_title_video = 2131492922;

			// aapt resource value: 0x7f0e003b
			public static int exo_track_stereo = 2131492923;

			// aapt resource value: 0x7f0e003c
			public static int exo_track_surround = 2131492924;

			// aapt resource value: 0x7f0e003d
			public static int exo_track_surround_5_point_1 = 2131492925;

			// aapt resource value: 0x7f0e003e
			public static int exo_track_surround_7_point_1 = 2131492926;

			// aapt resource value: 0x7f0e003f
			public static int exo_track_unknown = 2131492927;

			// aapt resource value: 0x7f0e0040
			public static int library_name = 2131492928;

			// aapt resource value: 0x7f0e0041
			public static int password_toggle_content_description = 2131492929;

			// aapt resource value: 0x7f0e0042
			public static int path_password_eye = 2131492930;

			// aapt resource value: 0x7f0e0043
			public static int path_password_eye_mask_strike_through = 2131492931;

			// aapt resource value: 0x7f0e0044
			public static int path_password_eye_mask_visible = 2131492932;

			// aapt resource value: 0x7f0e0045
			public static int path_password_strike_through = 2131492933;

			// aapt resource value: 0x7f0e0046
			public static int search_menu_title = 2131492934;

			// aapt resource value: 0x7f0e0047
			public static int settings_appinfo_pref_key = 2131492935;

			// aapt resource value: 0x7f0e0048
			public static int settings_appliancedetails_category_pref_key = 2131492936;

			// aapt resource value: 0x7f0e0049
			public static int settings_appliancedetails_cupheating_pref_key = 2131492937;

			// aapt resource value: 0x7f0e004a
			public static int settings_appliancedetails_descaling_timer_pref_key = 2131492938;

			// aapt resource value: 0x7f0e004b
			public static int settings_appliancedetails_eco_mode_pref_key = 2131492939;

			// aapt resource value: 0x7f0e004c
			public static int settings_appliancedetails_expert_mode_pref_key = 2131492940;

			// aapt resource value: 0x7f0e004d
			public static int settings_appliancedetails_faultstatus_pref_key = 2131492941;

			// aapt resource value: 0x7f0e004e
			public static int settings_appliancedetails_general_category_pref_key = 2131492942;

			// aapt resource value: 0x7f0e004f
			public static int settings_appliancedetails_informations_pref_key = 2131492943;

			// aapt resource value: 0x7f0e0050
			public static int settings_appliancedetails_lock_pref_key = 2131492944;

			// aapt resource value: 0x7f0e0051
			public static int settings_appliancedetails_materialnumber_pref_key = 2131492945;

			// aapt resource value: 0x7f0e0052
			public static int settings_appliancedetails_modes_category_pref_key = 2131492946;

			// aapt resource value: 0x7f0e0053
			public static int settings_appliancedetails_more_pref_key = 2131492947;

			// aapt resource value: 0x7f0e0054
			public static int settings_appliancedetails_name_pref_key = 2131492948;

			// aapt resource value: 0x7f0e0055
			public static int settings_appliancedetails_network_category_pref_key = 2131492949;

			// aapt resource value: 0x7f0e0056
			public static int settings_appliancedetails_network_pref_key = 2131492950;

			// aapt resource value: 0x7f0e0058
			public static int settings_appliancedetails_notificationstatus_pref_key = 2131492952;

			// aapt resource value: 0x7f0e0057
			public static int settings_appliancedetails_notifications_category_pref_key = 2131492951;

			// aapt resource value: 0x7f0e0059
			public static int settings_appliancedetails_on_off_timer_pref_key = 2131492953;

			// aapt resource value: 0x7f0e005a
			public static int settings_appliancedetails_power_pref_key = 2131492954;

			// aapt resource value: 0x7f0e005b
			public static int settings_appliancedetails_remotestatus_pref_key = 2131492955;

			// aapt resource value: 0x7f0e005c
			public static int settings_appliancedetails_removeappliance_pref_key = 2131492956;

			// aapt resource value: 0x7f0e005d
			public static int settings_appliancedetails_serialnumber_pref_key = 2131492957;

			// aapt resource value: 0x7f0e005e
			public static int settings_appliancedetails_timer_category_pref_key = 2131492958;

			// aapt resource value: 0x7f0e005f
			public static int settings_appliancedetails_type_pref_key = 2131492959;

			// aapt resource value: 0x7f0e0060
			public static int settings_consumables = 2131492960;

			// aapt resource value: 0x7f0e0061
			public static int settings_contact_us_category_pref_key = 2131492961;

			// aapt resource value: 0x7f0e0062
			public static int settings_contact_us_pref_key = 2131492962;

			// aapt resource value: 0x7f0e0063
			public static int settings_extras_category = 2131492963;

			// aapt resource value: 0x7f0e0064
			public static int settings_extras_changeenvironment_pref_key = 2131492964;

			// aapt resource value: 0x7f0e0065
			public static int settings_extras_demomode_pref_key = 2131492965;

			// aapt resource value: 0x7f0e0066
			public static int settings_gateways_addappliancegateway_pref_key = 2131492966;

			// aapt resource value: 0x7f0e0067
			public static int settings_gateways_category = 2131492967;

			// aapt resource value: 0x7f0e0068
			public static int settings_general_category = 2131492968;

			// aapt resource value: 0x7f0e0069
			public static int settings_general_cookingmode_pref_key = 2131492969;

			// aapt resource value: 0x7f0e006a
			public static int settings_general_gallons_pref_key = 2131492970;

			// aapt resource value: 0x7f0e006b
			public static int settings_general_mymieleappliances_pref_key = 2131492971;

			// aapt resource value: 0x7f0e006c
			public static int settings_general_temperatureunit_pref_key = 2131492972;

			// aapt resource value: 0x7f0e006d
			public static int settings_legalinformation_category = 2131492973;

			// aapt resource value: 0x7f0e006e
			public static int settings_legalinformation_dataprotection_pref_key = 2131492974;

			// aapt resource value: 0x7f0e006f
			public static int settings_legalinformation_imprint_pref_key = 2131492975;

			// aapt resource value: 0x7f0e0070
			public static int settings_legalinformation_opensourcelicences_pref_key = 2131492976;

			// aapt resource value: 0x7f0e0071
			public static int settings_legalinformation_termandconditions_pref_key = 2131492977;

			// aapt resource value: 0x7f0e0072
			public static int settings_networksettings_dns1_pref_key = 2131492978;

			// aapt resource value: 0x7f0e0073
			public static int settings_networksettings_dns2_pref_key = 2131492979;

			// aapt resource value: 0x7f0e0074
			public static int settings_networksettings_ipaddress_pref_key = 2131492980;

			// aapt resource value: 0x7f0e0075
			public static int settings_networksettings_router_pref_key = 2131492981;

			// aapt resource value: 0x7f0e0076
			public static int settings_networksettings_subnetmask_pref_key = 2131492982;

			// aapt resource value: 0x7f0e0077
			public static int settings_networksettings_wifiname_pref_key = 2131492983;

			// aapt resource value: 0x7f0e0078
			public static int settings_useraccount_category = 2131492984;

			// aapt resource value: 0x7f0e0079
			public static int settings_useraccount_changepassword_pref_key = 2131492985;

			// aapt resource value: 0x7f0e007a
			public static int settings_useraccount_registerappliances_pref_key = 2131492986;

			// aapt resource value: 0x7f0e007b
			public static int settings_useraccount_signout_pref_key = 2131492987;

			// aapt resource value: 0x7f0e007c
			public static int settings_useraccount_viewaccount_pref_key = 2131492988;

			// aapt resource value: 0x7f0e007d
			public static int status_bar_notification_info_overflow = 2131492989;

			// aapt resource value: 0x7f0e007e
			public static int styleotest = 2131492990;

			// aapt resource value: 0x7f0e007f
			public static int v7_preference_off = 2131492991;

			// aapt resource value: 0x7f0e0080
			public static int v7_preference_on = 2131492992;

			/// <summary>
			/// String IDs use type byte 0x0e. For example, 0x7f0e0000 is 2131492864, and
			/// v7_preference_on at entry 0x80 is 2131492992. These include the preference keys for
			/// settings screens, such as the appliance details, network settings, user account and
			/// legal information entries. Each ID is declared with a field initializer, so all of
			/// them are set before this constructor body runs. Listing order does not follow ID
			/// order here either. notificationstatus (0x58) is listed before notifications_category
			/// (0x57).
			/// </summary>
			static String()
			{
				// This is called after every field initializer, matching the order in the Layout
				// and Menu tables. As a result, the updated string IDs are the ones that remain.
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			/// <summary>
			/// The private constructor prevents instances. String only groups static resource IDs,
			/// and it sits inside Resource, so Resource.String refers to this table and not to
			/// System.String.
			/// </summary>
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591

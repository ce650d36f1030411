#pragma warning disable 1591

namespace Torrito.Application.Pro.Droid {
	
	
	public partial class Resource {
		
		public partial class Id {
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public const int abc_config_activityDefaultDur = 2131296256;
			
			public const int abc_config_activityShortDur = 2131296257;
			
			public const int app_bar_elevation_anim_duration = 2131296258;
			
			public const int bottom_sheet_slide_duration = 2131296259;
			
			public const int cancel_button_image_alpha = 2131296260;
			
			public const int config_tooltipAnimTime = 2131296261;
			
			public const int design_snackbar_text_max_lines = 2131296262;
			
			public const int google_play_services_version = 2131296263;
			
			public const int hide_password_duration = 2131296264;
			
			public const int show_password_duration = 2131296265;
			
			public const int status_bar_notification_info_maxnum = 2131296266;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {

			public const int abc_action_bar_title_item = 2131361792;
			
			public const int abc_action_bar_up_container = 2131361793;
			
			public const int abc_action_menu_item_layout = 2131361794;
			
			public const int abc_action_menu_layout = 2131361795;
			
			public const int abc_action_mode_bar = 2131361796;
			
			public const int abc_action_mode_close_item_material = 2131361797;
			
			public const int abc_activity_chooser_view = 2131361798;
			
			public const int abc_activity_chooser_view_list_item = 2131361799;
			
			public const int abc_alert_dialog_button_bar_material = 2131361800;
			
			public const int abc_alert_dialog_material = 2131361801;
			
			public const int abc_alert_dialog_title_material = 2131361802;
			
			public const int abc_dialog_title_material = 2131361803;
			
			public const int abc_expanded_menu_layout = 2131361804;
			
			public const int abc_list_menu_item_checkbox = 2131361805;
			
			public const int abc_list_menu_item_icon = 2131361806;
			
			public const int abc_list_menu_item_layout = 2131361807;
			
			public const int abc_list_menu_item_radio = 2131361808;
			
			public const int abc_popup_menu_header_item_layout = 2131361809;
			
			public const int abc_popup_menu_item_layout = 2131361810;
			
			public const int abc_screen_content_include = 2131361811;
			
			public const int abc_screen_simple = 2131361812;
			
			public const int abc_screen_simple_overlay_action_mode = 2131361813;
			
			public const int abc_screen_toolbar = 2131361814;
			
			public const int abc_search_dropdown_item_icons_2line = 2131361815;
			
			public const int abc_search_view = 2131361816;
			
			public const int abc_select_dialog_material = 2131361817;
			
			public const int accountholder_button = 2131361818;
			
			public const int accountholder_date = 2131361819;
			
			public const int accountholder_drop_down_list = 2131361820;
			
			public const int accountholder_drop_down_list_holder = 2131361821;
			
			public const int accountholder_int = 2131361822;
			
			public const int accountholder_password = 2131361823;
			
			public const int accountholder_phone = 2131361824;
			
			public const int accountholder_section = 2131361825;
			
			public const int accountholder_string = 2131361826;
			
			public const int accountholder_switch = 2131361827;
			
			public const int accountholder_title = 2131361828;
			
			public const int action_required_view = 2131361829;
			
			public const int address_title = 2131361830;
			
			public const int appliance_base_picker_dialogview = 2131361831;
			
			public const int appliance_base_picker_item = 2131361832;
			
			public const int appliance_base_timeview = 2131361833;
			
			public const int appliance_radiobuttondialog = 2131361834;
			
			public const int appliances_checkable_listItem = 2131361835;
			
			public const int baselist_fragment = 2131361845;
			
			public const int base_actdrawerlayout = 2131361836;
			
			public const int base_activity_template = 2131361837;
			
			public const int base_devicedetails_gen7000_tabbar_fragment = 2131361838;
			
			public const int base_loading_overlay = 2131361839;
			
			public const int base_message_view_holder = 2131361840;
			
			public const int base_modal_activity = 2131361841;
			
			public const int base_multipanelayout = 2131361842;
			
			public const int base_popup_activity = 2131361843;
			
			public const int base_retry_loading = 2131361844;
			
			public const int baseview_check_listItem = 2131361846;
			
			public const int baseview_checkable_listItem = 2131361847;
			
			public const int baseview_fill_level_view = 2131361848;
			
			public const int baseview_header = 2131361849;
			
			public const int baseview_headerhint = 2131361850;
			
			public const int baseview_hood_powerlevel = 2131361851;
			
			public const int baseview_horizontal_progressbar = 2131361852;
			
			public const int baseview_horizontal_slider_view = 2131361853;
			
			public const int baseview_horizontal_titleicon = 2131361854;
			
			public const int baseview_horizontal_titleswitch = 2131361855;
			
			public const int baseview_horizontal_titlevalue_descr = 2131361857;
			
			public const int baseview_horizontal_titlevalue = 2131361856;
			
			public const int baseview_loadingview = 2131361858;
			
			public const int baseview_notification_description_textview = 2131361859;
			
			public const int baseview_notification_template = 2131361860;
			
			public const int baseview_optionsselectgroup = 2131361861;
			
			public const int baseview_picker_dialogview = 2131361862;
			
			public const int baseview_picker_item = 2131361863;
			
			public const int baseview_signalinfo = 2131361865;
			
			public const int baseview_soilingselectgroup = 2131361866;
			
			public const int baseview_ratingview = 2131361864;
			
			public const int baseview_temperature_zone = 2131361867;
			
			public const int baseview_timeview = 2131361868;
			
			public const int baseview_twindoscontainerview = 2131361869;
			
			public const int baseview_vertical_title = 2131361870;
			
			public const int baseview_vertical_titlevalue = 2131361871;
			
			public const int baseview_viewpager_slide = 2131361872;
			
			public const int baseview_wizard_fragment = 2131361873;
			
			public const int bindable_keyvalue_item = 2131361874;
			
			public const int bindable_textsubtitle_item = 2131361875;
			
			public const int cm7_coffee_maker_blocked_view = 2131361876;
			
			public const int cm7_custom_tab = 2131361877;
			
			public const int cm7_drinkpopup_coffee = 2131361878;
			
			public const int cm7_drinkpopup_fragment = 2131361879;
			
			public const int cm7_drinkpopup_tea = 2131361880;
			
			public const int cm7_drinkpopup_tea_timer = 2131361881;
			
			public const int coffeemaker_care_status_view = 2131361882;
			
			public const int coffeemaker_care_status_widget_view = 2131361883;
			
			public const int comingsoon_fragment = 2131361884;
			
			public const int confirmation_webview = 2131361885;
			
			public const int consumable_empty_content = 2131361886;
			
			public const int consumable_item = 2131361887;
			
			public const int consumable_item_header = 2131361888;
			
			public const int consumables_fragment = 2131361889;
			
			public const int consumables_item_header_checkbox = 2131361890;
			
			public const int consumables_overview_activity = 2131361891;
			
			public const int custom_alarm_picker_view = 2131361892;
			
			public const int design_bottom_navigation_item = 2131361893;
			
			public const int design_bottom_sheet_dialog = 2131361894;
			
			public const int design_layout_snackbar = 2131361895;
			
			public const int design_layout_snackbar_include = 2131361896;
			
			public const int design_layout_tab_icon = 2131361897;
			
			public const int design_layout_tab_text = 2131361898;
			
			public const int design_menu_item_action_area = 2131361899;
			
			public const int design_navigation_item = 2131361900;
			
			public const int design_navigation_item_header = 2131361901;
			
			public const int design_navigation_item_separator = 2131361902;
			
			public const int design_navigation_item_subheader = 2131361903;
			
			public const int design_navigation_menu = 2131361904;
			
			public const int design_navigation_menu_item = 2131361905;
			
			public const int design_text_input_password_icon = 2131361906;
			
			public const int detailTextCell = 2131361907;
			
			public const int device_settings_overlay_activity = 2131361908;
			
			public const int devicedetails_cleaning_consumables = 2131361909;
			
			public const int devicedetails_cm7_beanslist_item = 2131361911;
			
			public const int devicedetails_cm7_beans_fragment = 2131361910;
			
			public const int devicedetails_cm7_care_status_item = 2131361912;
			
			public const int devicedetails_cm7_drinklist_fragment = 2131361913;
			
			public const int devicedetails_cm7_drinklist_item = 2131361914;
			
			public const int devicedetails_cm7_fragment = 2131361915;
			
			public const int devicedetails_cm7_messageview = 2131361916;
			
			public const int devicedetails_cm7_status_fragment = 2131361917;
			
			public const int devicedetails_consumable_item = 2131361918;
			
			public const int devicedetails_delay_start_section = 2131361919;
			
			public const int devicedetails_descaling_cartridge_item = 2131361920;
			
			public const int devicedetails_detergent_compartment_selection = 2131361921;
			
			public const int devicedetails_detergent_level = 2131361922;
			
			public const int devicedetails_detergentselection = 2131361923;
			
			public const int devicedetails_extended_basehobs = 2131361924;
			
			public const int devicedetails_extended_baseoven = 2131361925;
			
			public const int devicedetails_extended_t12_electricaloven = 2131361926;
			
			public const int devicedetails_extended_t17_coffeemaker = 2131361927;
			
			public const int devicedetails_extended_t18_hood = 2131361928;
			
			public const int devicedetails_extended_t19_fridge = 2131361929;
			
			public const int devicedetails_extended_t1_washingmashine = 2131361930;
			
			public const int devicedetails_extended_t20_freezer = 2131361931;
			
			public const int devicedetails_extended_t21_fridgefreezer = 2131361932;
			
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
			
			public const int devicedetails_g7000_autostart_time_container = 2131361946;
			
			public const int devicedetails_g7000_consumables_fragment = 2131361947;
			
			public const int devicedetails_g7000_new_rinse_plan = 2131361948;
			
			public const int devicedetails_g7000_new_rinse_plan_notification = 2131361949;
			
			public const int devicedetails_g7000_new_rinse_plan_repetition = 2131361950;
			
			public const int devicedetails_g7000_options_section = 2131361951;
			
			public const int devicedetails_g7000_remote_start_activity = 2131361952;
			
			public const int devicedetails_g7000_remote_start_fragment = 2131361953;
			
			public const int devicedetails_g7000_weekplan_header = 2131361954;
			
			public const int devicedetails_g7000_weekplan_row = 2131361955;
			
			public const int devicedetails_g7000_weekplan_zoomed_entry = 2131361956;
			
			public const int devicedetails_g7000_weekplan_zoomed_header_row = 2131361957;
			
			public const int devicedetails_g7000_weekplan_zoomed_row = 2131361958;
			
			public const int devicedetails_h7000_appliance_fragment = 2131361959;
			
			public const int devicedetails_new_rinse_plan_activity = 2131361960;
			
			public const int devicedetails_program_section = 2131361961;
			
			public const int devicedetails_status_title_item = 2131361962;
			
			public const int devicelist_demo_bottom_sheet = 2131361963;
			
			public const int devicelist_empty_fragment = 2131361964;
			
			public const int devicelist_fragment = 2131361965;
			
			public const int devicelist_item = 2131361966;
			
			public const int dialog_layout_timer_custom_temp_control = 2131361967;
			
			public const int edit_network_settings_dialog_content = 2131361968;
			
			public const int exo_list_divider = 2131361969;
			
			public const int exo_playback_control_view = 2131361970;
			
			public const int exo_player_control_view = 2131361971;
			
			public const int exo_player_view = 2131361972;
			
			public const int exo_simple_player_view = 2131361973;
			
			public const int exo_track_selection_dialog = 2131361974;
			
			public const int foreign_order_contact_activity = 2131361975;
			
			public const int foreign_order_contact_fragment = 2131361976;
			
			public const int foreign_order_done_activity = 2131361977;
			
			public const int foreign_order_empty_content = 2131361978;
			
			public const int foreign_order_fragment = 2131361979;
			
			public const int foreign_order_header_item = 2131361980;
			
			public const int foreign_order_holder_button = 2131361981;
			
			public const int foreign_order_holder_drop_down_list = 2131361982;
			
			public const int foreign_order_holder_drop_down_list_holder = 2131361983;
			
			public const int foreign_order_holder_phone = 2131361984;
			
			public const int foreign_order_holder_section = 2131361985;
			
			public const int foreign_order_holder_string = 2131361986;
			
			public const int foreign_order_holder_switch = 2131361987;
			
			public const int foreign_order_item = 2131361988;
			
			public const int foreign_order_section_header_item = 2131361989;
			
			public const int g7000_notification_popup = 2131361990;
			
			public const int g7000_weekplan_fragment = 2131361991;
			
			public const int g7000_zoomed_weekplan_fragment = 2131361992;
			
			public const int hockeyapp_activity_expiry_info = 2131361993;
			
			public const int hockeyapp_activity_feedback = 2131361994;
			
			public const int hockeyapp_activity_login = 2131361995;
			
			public const int hockeyapp_fragment_update = 2131361996;
			
			public const int hockeyapp_view_feedback_message = 2131361997;
			
			public const int image_fragment = 2131361998;
			
			public const int item_temp_control_level = 2131361999;
			
			public const int layout_wizard_plaintext = 2131362000;
			
			public const int navigation_header = 2131362001;
			
			public const int notification_action = 2131362002;
			
			public const int notification_action_tombstone = 2131362003;
			
			public const int notification_media_action = 2131362004;
			
			public const int notification_media_cancel_action = 2131362005;
			
			public const int notification_template_big_media = 2131362006;
			
			public const int notification_template_big_media_custom = 2131362007;
			
			public const int notification_template_big_media_narrow = 2131362008;
			
			public const int notification_template_big_media_narrow_custom = 2131362009;
			
			public const int notification_template_custom_big = 2131362010;
			
			public const int notification_template_icon_group = 2131362011;
			
			public const int notification_template_lines_media = 2131362012;
			
			public const int notification_template_media = 2131362013;
			
			public const int notification_template_media_custom = 2131362014;
			
			public const int notification_template_part_chronometer = 2131362015;
			
			public const int notification_template_part_time = 2131362016;
			
			public const int optionsselection = 2131362017;
			
			public const int optionsselection_tumbledryer = 2131362018;
			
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
			
			public const int preference = 2131362044;
			
			public const int preference_category = 2131362045;
			
			public const int preference_category_material = 2131362046;
			
			public const int preference_dialog_edittext = 2131362047;
			
			public const int preference_dropdown = 2131362048;
			
			public const int preference_dropdown_material = 2131362049;
			
			public const int preference_information = 2131362050;
			
			public const int preference_information_material = 2131362051;
			
			public const int preference_list_fragment = 2131362052;
			
			public const int preference_material = 2131362053;
			
			public const int preference_recyclerview = 2131362054;
			
			public const int preference_widget_checkbox = 2131362055;
			
			public const int preference_widget_seekbar = 2131362056;
			
			public const int preference_widget_seekbar_material = 2131362057;
			
			public const int preference_widget_switch = 2131362058;
			
			public const int preference_widget_switch_compat = 2131362059;
			
			public const int programmselection_fragment = 2131362060;
			
			public const int programmselection_listItem = 2131362061;
			
			public const int radiobuttondialog = 2131362062;
			
			public const int sectionHeader = 2131362063;
			
			public const int select_dialog_item_material = 2131362064;
			
			public const int select_dialog_multichoice_material = 2131362065;
			
			public const int select_dialog_singlechoice_material = 2131362066;
			
			public const int separator = 2131362067;
			
			public const int service_fragment = 2131362068;
			
			public const int settingsappliance_editappliance = 2131362099;
			
			public const int settingsappliancelist_fragment = 2131362100;
			
			public const int settingsappliancelist_item = 2131362101;
			
			public const int settings_appinfo_preference = 2131362069;
			
			public const int settings_appliances_update_activity = 2131362070;
			
			public const int settings_button_preference = 2131362071;
			
			public const int settings_changepassword_fragment = 2131362072;
			
			public const int settings_footernavigation_control = 2131362073;
			
			public const int settings_gateway_details_activity = 2131362074;
			
			public const int settings_gateway_details_fragment = 2131362075;
			
			public const int settings_gatewayitem_link = 2131362076;
			
			public const int settings_gatewayitem_subtitle = 2131362077;
			
			public const int settings_header = 2131362078;
			
			public const int settings_main = 2131362079;
			
			public const int settings_menuitem_badge = 2131362080;
			
			public const int settings_menuitem_description = 2131362081;
			
			public const int settings_menuitem_footer = 2131362082;
			
			public const int settings_menuitem_gateway = 2131362083;
			
			public const int settings_menuitem_headline = 2131362084;
			
			public const int settings_menuitem_link = 2131362085;
			
			public const int settings_menuitem_subtitle = 2131362086;
			
			public const int settings_menuitem_toggle = 2131362087;
			
			public const int settings_menuitem_toggle_with_description = 2131362088;
			
			public const int settings_myappliances_detail_fragment = 2131362089;
			
			public const int settings_overview_fragment = 2131362090;
			
			public const int settings_password_changed_successful = 2131362091;
			
			public const int settings_registerappliances_register_fragment = 2131362092;
			
			public const int settings_registerappliances_successful_fragment = 2131362093;
			
			public const int settings_registerappliances_unregisteredlist_fragment = 2131362094;
			
			public const int settings_showroom_mode_dialog_content = 2131362095;
			
			public const int settings_unregisteredappliance_list_item = 2131362096;
			
			public const int settings_update_appliances_list = 2131362097;
			
			public const int settings_update_appliances_list_item = 2131362098;
			
			public const int startup_layout_wizard_plaintext = 2131362102;
			
			public const int startup_login_activity = 2131362103;
			
			public const int startup_login_fragment = 2131362104;
			
			public const int startup_loginoranonymous_fragment = 2131362105;
			
			public const int startup_onboarding_activity = 2131362106;
			
			public const int startup_requestnewpassword_fragment = 2131362107;
			
			public const int support_simple_spinner_dropdown_item = 2131362108;
			
			public const int tabs_set_count = 2131362109;
			
			public const int temp_control_add_view = 2131362110;
			
			public const int temp_control_details_empty_list = 2131362111;
			
			public const int temp_control_details_recycler_view = 2131362112;
			
			public const int temp_control_details_view = 2131362113;
			
			public const int temp_control_fragment = 2131362114;
			
			public const int temp_control_help = 2131362115;
			
			public const int temp_control_item_view = 2131362116;
			
			public const int textCell = 2131362117;
			
			public const int tooltip = 2131362118;
			
			public const int twindos_set_filling = 2131362119;
			
			public const int useraccount_activity = 2131362120;
			
			public const int useraccount_fragment = 2131362121;
			
			public const int useraccount_headline = 2131362122;
			
			public const int webview = 2131362123;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}

		public class Menu {
			
			public const int actionbar_menu = 2131427328;
			
			public const int device_details_menu = 2131427329;
			
			public const int g7000_auto_start_new_rinse_plan_menu = 2131427330;
			
			public const int main = 2131427331;
			
			public const int search_view = 2131427332;
			
			public const int settings_menu = 2131427333;
			
			public const int temp_control_custom_overflow_menu = 2131427334;
			
			public const int temp_control_menu = 2131427335;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}

		public class Mipmap {
			
			public const int ic_launcher = 2131492864;
			
			public const int ic_launcher_round = 2131492865;
			
			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
	}
}
#pragma warning restore 1591

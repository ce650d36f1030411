#pragma warning disable 1591

namespace Torrito.UserAccount.Droid {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				accountholderdate_hint_textinputlayout = 2131230740;
				accountholderswitch_value_switch = 2131230741;
				accountholder_button_view = 2131230727;
				accountholder_date_edittext = 2131230728;
				accountholder_drop_down_list_dropdown = 2131230729;
				accountholder_drop_down_list_hint_textinputlayout = 2131230730;
				accountholder_drop_down_list_holder_textview = 2131230731;
				accountholder_help_imageView = 2131230732;
				accountholder_hint_textinputlayout = 2131230733;
				accountholder_imprint_link = 2131230734;
				accountholder_privacy_link = 2131230735;
				accountholder_section_textview = 2131230736;
				accountholder_string_edittext = 2131230737;
				accountholder_title_imageView = 2131230738;
				accountholder_title_textview = 2131230739;
				account_title_stub = 2131230726;
				action0 = 2131230742;
				actions = 2131230760;
				action_bar = 2131230743;
				action_bar_activity_content = 2131230744;
				action_bar_container = 2131230745;
				action_bar_root = 2131230746;
				action_bar_spinner = 2131230747;
				action_bar_subtitle = 2131230748;
				action_bar_title = 2131230749;
				action_container = 2131230750;
				action_context_bar = 2131230751;
				action_divider = 2131230752;
				action_image = 2131230753;
				action_menu_divider = 2131230754;
				action_menu_presenter = 2131230755;
				action_mode_bar = 2131230756;
				action_mode_bar_stub = 2131230757;
				action_mode_close_button = 2131230758;
				action_text = 2131230759;
				activity_chooser_view_content = 2131230761;
				add = 2131230762;
				address_name = 2131230763;
				alertTitle = 2131230764;
				all = 2131230765;
				ALT = 2131230720;
				always = 2131230766;
				async = 2131230767;
				auto = 2131230768;
				baseview_checkable_checkimage = 2131230783;
				baseview_checkable_item_divider = 2131230784;
				baseview_checkable_item_hint = 2131230785;
				baseview_checkable_item_text = 2131230786;
				baseview_header_title = 2131230787;
				baseview_hor_keyicon_icon = 2131230788;
				baseview_hor_keyicon_title = 2131230789;
				baseview_hor_keyval_descr_title = 2131230790;
				baseview_hor_keyval_descr_value = 2131230791;
				baseview_hor_keyval_divider = 2131230792;
				baseview_hor_keyval_switch = 2131230793;
				baseview_hor_keyval_title = 2131230794;
				baseview_hor_keyval_value = 2131230795;
				baseview_left_image = 2131230796;
				baseview_picker_dialog_cancel = 2131230797;
				baseview_picker_dialog_list = 2131230798;
				baseview_picker_dialog_ok = 2131230799;
				baseview_picker_item_text = 2131230800;
				baseview_progressBar = 2131230801;
				baseview_right_image = 2131230802;
				baseview_seekbar = 2131230803;
				baseview_time_time1header = 2131230804;
				baseview_time_time1layout = 2131230805;
				baseview_time_time1value = 2131230806;
				baseview_time_time2header = 2131230807;
				baseview_time_time2layout = 2131230808;
				baseview_time_time2value = 2131230809;
				baseview_ver_keyval_divider = 2131230810;
				baseview_ver_keyval_key = 2131230811;
				baseview_ver_keyval_value = 2131230812;
				base_act_contentframe = 2131230769;
				base_act_drawerlayout = 2131230770;
				base_act_drawermenu = 2131230771;
				base_act_toolbar = 2131230772;
				base_loading_overlay = 2131230773;
				base_modal_activity_content = 2131230774;
				base_modal_activity_toolbar = 2131230775;
				base_multipane_contentFrame = 2131230776;
				base_multipane_drawer = 2131230777;
				base_multipane_drawermenu = 2131230778;
				base_multipane_layoutRoot = 2131230779;
				base_multipane_listFrame = 2131230780;
				base_multipane_singleFrame = 2131230781;
				base_multipane_toolbar = 2131230782;
				beginning = 2131230813;
				bindable_keyvalue_item_divider = 2131230814;
				bindable_keyvalue_item_keytextview = 2131230815;
				bindable_keyvalue_item_valuetextview = 2131230816;
				bindable_titlesubtitle_item_divider = 2131230817;
				bindable_titlesubtitle_item_subtitleview = 2131230818;
				bindable_titlesubtitle_item_titleview = 2131230819;
				blocking = 2131230820;
				bottom = 2131230821;
				buttonPanel = 2131230822;
				cancel_action = 2131230823;
				center = 2131230824;
				center_horizontal = 2131230825;
				center_vertical = 2131230826;
				checkbox = 2131230827;
				checklist_description = 2131230828;
				checklist_image = 2131230829;
				chronometer = 2131230830;
				clip_horizontal = 2131230831;
				clip_vertical = 2131230832;
				collapseActionView = 2131230833;
				comingsoon_fragment_description_textview = 2131230834;
				comingsoon_fragment_image_imageview = 2131230835;
				container = 2131230836;
				contentPanel = 2131230837;
				content_column = 2131230838;
				coordinator = 2131230839;
				CTRL = 2131230721;
				custom = 2131230840;
				customPanel = 2131230841;
				customSnackbarControl = 2131230842;
				custom_content_view_container = 2131230843;
				decor_content_parent = 2131230844;
				default_activity_button = 2131230845;
				design_bottom_sheet = 2131230846;
				design_menu_item_action_area = 2131230847;
				design_menu_item_action_area_stub = 2131230848;
				design_menu_item_text = 2131230849;
				design_navigation_view = 2131230850;
				disableHome = 2131230851;
				editaccount_menu_item = 2131230853;
				edit_query = 2131230852;
				end = 2131230854;
				end_padder = 2131230855;
				enterAlways = 2131230856;
				enterAlwaysCollapsed = 2131230857;
				error_message = 2131230858;
				exitUntilCollapsed = 2131230859;
				expanded_menu = 2131230861;
				expand_activities_button = 2131230860;
				fill = 2131230862;
				fill_horizontal = 2131230863;
				fill_vertical = 2131230864;
				@fixed = 2131230865;
				flowbar = 2131230866;
				forever = 2131230867;
				frameLayout_baseview_wizard_viewContainer = 2131230868;
				FUNCTION = 2131230722;
				ghost_view = 2131230869;
				home = 2131230870;
				homeAsUp = 2131230871;
				icon = 2131230872;
				icon_frame = 2131230873;
				icon_group = 2131230874;
				ifRoom = 2131230875;
				image = 2131230876;
				imageView = 2131230877;
				info = 2131230878;
				italic = 2131230879;
				item_touch_helper_previous_elevation = 2131230880;
				largeLabel = 2131230881;
				layout_wizard_plaintext = 2131230882;
				left = 2131230883;
				left_flow_button = 2131230884;
				line1 = 2131230885;
				line3 = 2131230886;
				list = 2131230887;
				listMode = 2131230888;
				list_item = 2131230889;
				loading_indicator = 2131230890;
				login_title_row = 2131230891;
				masked = 2131230892;
				media_actions = 2131230893;
				menu_grp1 = 2131230894;
				menu_grp2 = 2131230895;
				menu_grp3 = 2131230896;
				menu_proglist_search = 2131230897;
				menu_tempcontrol_help = 2131230898;
				menu_tempcontrol_search = 2131230899;
				message = 2131230900;
				META = 2131230723;
				middle = 2131230901;
				mini = 2131230902;
				multiply = 2131230903;
				navigation_header_account_text = 2131230904;
				navigation_header_container = 2131230905;
				navigation_header_title_text = 2131230906;
				never = 2131230907;
				nextButton = 2131230908;
				none = 2131230909;
				normal = 2131230910;
				notification_background = 2131230911;
				notification_main_column = 2131230912;
				notification_main_column_container = 2131230913;
				parallax = 2131230914;
				parentPanel = 2131230915;
				parent_matrix = 2131230916;
				pin = 2131230917;
				popupcontainer = 2131230918;
				progress_circular = 2131230919;
				progress_horizontal = 2131230920;
				radio = 2131230921;
				radiogroup = 2131230922;
				retryloadingview = 2131230926;
				retry_button = 2131230923;
				retry_loading_progress = 2131230924;
				retry_loading_view = 2131230925;
				right = 2131230927;
				right_flow_button = 2131230928;
				right_icon = 2131230929;
				right_side = 2131230930;
				rl_loading_indicator = 2131230931;
				save_image_matrix = 2131230932;
				save_non_transition_alpha = 2131230933;
				save_scale_type = 2131230934;
				screen = 2131230935;
				scroll = 2131230936;
				scrollable = 2131230940;
				scrollIndicatorDown = 2131230937;
				scrollIndicatorUp = 2131230938;
				scrollView = 2131230939;
				search_badge = 2131230941;
				search_bar = 2131230942;
				search_button = 2131230943;
				search_close_btn = 2131230944;
				search_edit_frame = 2131230945;
				search_go_btn = 2131230946;
				search_mag_icon = 2131230947;
				search_plate = 2131230948;
				search_src_text = 2131230949;
				search_voice_btn = 2131230950;
				seekbar = 2131230951;
				seekbar_value = 2131230952;
				select_dialog_listview = 2131230953;
				SHIFT = 2131230724;
				shortcut = 2131230954;
				showCustom = 2131230955;
				showHome = 2131230956;
				showTitle = 2131230957;
				smallLabel = 2131230958;
				snackbar_action = 2131230959;
				snackbar_text = 2131230960;
				snap = 2131230961;
				spacer = 2131230962;
				spinner = 2131230963;
				split_action_bar = 2131230964;
				src_atop = 2131230965;
				src_in = 2131230966;
				src_over = 2131230967;
				start = 2131230968;
				status_bar_latest_event_content = 2131230969;
				submenuarrow = 2131230970;
				submit_area = 2131230971;
				switchWidget = 2131230972;
				SYM = 2131230725;
				tabMode = 2131230973;
				tag_transition_group = 2131230974;
				text = 2131230975;
				text2 = 2131230976;
				textinput_counter = 2131230982;
				textinput_error = 2131230983;
				textSpacerNoButtons = 2131230977;
				textSpacerNoTitle = 2131230978;
				textView_baseview_wizard_subtitle = 2131230979;
				textView_baseview_wizard_title = 2131230980;
				text_input_password_toggle = 2131230981;
				time = 2131230984;
				title = 2131230985;
				titleDividerNoCustom = 2131230986;
				title_template = 2131230987;
				toolbar_baseview_wizard_toolbar = 2131230988;
				top = 2131230989;
				topPanel = 2131230990;
				top_bar = 2131230991;
				touch_outside = 2131230992;
				transition_current_scene = 2131230993;
				transition_layout_save = 2131230994;
				transition_position = 2131230995;
				transition_scene_layoutid_cache = 2131230996;
				transition_transform = 2131230997;
				uniform = 2131230998;
				up = 2131230999;
				useLogo = 2131231000;
				useraccount_main_contentFrame = 2131231001;
				vertical_recyclerview = 2131231002;
				viewaccount_accountfields_recyclerview = 2131231005;
				view_container = 2131231003;
				view_offset_helper = 2131231004;
				visibility_layer = 2131231006;
				visible = 2131231007;
				webview = 2131231008;
				webview_toolbar = 2131231009;
				withText = 2131231010;
				wizard_help_icon = 2131231011;
				wizard_title = 2131231012;
				wizard_toolbar = 2131231013;
				wrap_content = 2131231014;
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			public static int abc_config_activityDefaultDur = 2131296256;
			
			public static int abc_config_activityShortDur = 2131296257;
			
			public static int app_bar_elevation_anim_duration = 2131296258;
			
			public static int bottom_sheet_slide_duration = 2131296259;
			
			public static int cancel_button_image_alpha = 2131296260;
			
			public static int config_tooltipAnimTime = 2131296261;
			
			public static int design_snackbar_text_max_lines = 2131296262;
			
			public static int hide_password_duration = 2131296263;
			
			public static int show_password_duration = 2131296264;
			
			public static int status_bar_notification_info_maxnum = 2131296265;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Layout {
			
			public static int abc_action_bar_title_item = 2131361792;
			
			public static int abc_action_bar_up_container = 2131361793;
			
			public static int abc_action_menu_item_layout = 2131361794;
			
			public static int abc_action_menu_layout = 2131361795;
			
			public static int abc_action_mode_bar = 2131361796;
			
			public static int abc_action_mode_close_item_material = 2131361797;
			
			public static int abc_activity_chooser_view = 2131361798;
			
			public static int abc_activity_chooser_view_list_item = 2131361799;
			
			public static int abc_alert_dialog_button_bar_material = 2131361800;
			
			public static int abc_alert_dialog_material = 2131361801;
			
			public static int abc_alert_dialog_title_material = 2131361802;
			
			public static int abc_dialog_title_material = 2131361803;
			
			public static int abc_expanded_menu_layout = 2131361804;
			
			public static int abc_list_menu_item_checkbox = 2131361805;
			
			public static int abc_list_menu_item_icon = 2131361806;
			
			public static int abc_list_menu_item_layout = 2131361807;
			
			public static int abc_list_menu_item_radio = 2131361808;
			
			public static int abc_popup_menu_header_item_layout = 2131361809;
			
			public static int abc_popup_menu_item_layout = 2131361810;
			
			public static int abc_screen_content_include = 2131361811;
			
			public static int abc_screen_simple = 2131361812;
			
			public static int abc_screen_simple_overlay_action_mode = 2131361813;
			
			public static int abc_screen_toolbar = 2131361814;
			
			public static int abc_search_dropdown_item_icons_2line = 2131361815;
			
			public static int abc_search_view = 2131361816;
			
			public static int abc_select_dialog_material = 2131361817;
			
			public static int accountholder_button = 2131361818;
			
			public static int accountholder_date = 2131361819;
			
			public static int accountholder_drop_down_list = 2131361820;
			
			public static int accountholder_drop_down_list_holder = 2131361821;
			
			public static int accountholder_int = 2131361822;
			
			public static int accountholder_password = 2131361823;
			
			public static int accountholder_phone = 2131361824;
			
			public static int accountholder_section = 2131361825;
			
			public static int accountholder_string = 2131361826;
			
			public static int accountholder_switch = 2131361827;
			
			public static int accountholder_title = 2131361828;
			
			public static int address_title = 2131361829;
			
			public static int base_actdrawerlayout = 2131361830;
			
			public static int base_activity_template = 2131361831;
			
			public static int base_loading_overlay = 2131361832;
			
			public static int base_modal_activity = 2131361833;
			
			public static int base_multipanelayout = 2131361834;
			
			public static int base_popup_activity = 2131361835;
			
			public static int base_retry_loading = 2131361836;
			
			public static int baselist_fragment = 2131361837;
			
			public static int baseview_check_listItem = 2131361838;
			
			public static int baseview_checkable_listItem = 2131361839;
			
			public static int baseview_header = 2131361840;
			
			public static int baseview_horizontal_progressbar = 2131361841;
			
			public static int baseview_horizontal_slider_view = 2131361842;
			
			public static int baseview_horizontal_titleicon = 2131361843;
			
			public static int baseview_horizontal_titleswitch = 2131361844;
			
			public static int baseview_horizontal_titlevalue = 2131361845;
			
			public static int baseview_horizontal_titlevalue_descr = 2131361846;
			
			public static int baseview_loadingview = 2131361847;
			
			public static int baseview_notification_description_textview = 2131361848;
			
			public static int baseview_notification_template = 2131361849;
			
			public static int baseview_picker_dialogview = 2131361850;
			
			public static int baseview_picker_item = 2131361851;
			
			public static int baseview_timeview = 2131361852;
			
			public static int baseview_vertical_title = 2131361853;
			
			public static int baseview_vertical_titlevalue = 2131361854;
			
			public static int baseview_wizard_fragment = 2131361855;
			
			public static int bindable_keyvalue_item = 2131361856;
			
			public static int bindable_textsubtitle_item = 2131361857;
			
			public static int comingsoon_fragment = 2131361858;
			
			public static int confirmation_webview = 2131361859;
			
			public static int design_bottom_navigation_item = 2131361860;
			
			public static int design_bottom_sheet_dialog = 2131361861;
			
			public static int design_layout_snackbar = 2131361862;
			
			public static int design_layout_snackbar_include = 2131361863;
			
			public static int design_layout_tab_icon = 2131361864;
			
			public static int design_layout_tab_text = 2131361865;
			
			public static int design_menu_item_action_area = 2131361866;
			
			public static int design_navigation_item = 2131361867;
			
			public static int design_navigation_item_header = 2131361868;
			
			public static int design_navigation_item_separator = 2131361869;
			
			public static int design_navigation_item_subheader = 2131361870;
			
			public static int design_navigation_menu = 2131361871;
			
			public static int design_navigation_menu_item = 2131361872;
			
			public static int design_text_input_password_icon = 2131361873;
			
			public static int image_fragment = 2131361874;
			
			public static int layout_wizard_plaintext = 2131361875;
			
			public static int navigation_header = 2131361876;
			
			public static int notification_action = 2131361877;
			
			public static int notification_action_tombstone = 2131361878;
			
			public static int notification_media_action = 2131361879;
			
			public static int notification_media_cancel_action = 2131361880;
			
			public static int notification_template_big_media = 2131361881;
			
			public static int notification_template_big_media_custom = 2131361882;
			
			public static int notification_template_big_media_narrow = 2131361883;
			
			public static int notification_template_big_media_narrow_custom = 2131361884;
			
			public static int notification_template_custom_big = 2131361885;
			
			public static int notification_template_icon_group = 2131361886;
			
			public static int notification_template_lines_media = 2131361887;
			
			public static int notification_template_media = 2131361888;
			
			public static int notification_template_media_custom = 2131361889;
			
			public static int notification_template_part_chronometer = 2131361890;
			
			public static int notification_template_part_time = 2131361891;
			
			public static int preference = 2131361892;
			
			public static int preference_category = 2131361893;
			
			public static int preference_category_material = 2131361894;
			
			public static int preference_dialog_edittext = 2131361895;
			
			public static int preference_dropdown = 2131361896;
			
			public static int preference_dropdown_material = 2131361897;
			
			public static int preference_information = 2131361898;
			
			public static int preference_information_material = 2131361899;
			
			public static int preference_list_fragment = 2131361900;
			
			public static int preference_material = 2131361901;
			
			public static int preference_recyclerview = 2131361902;
			
			public static int preference_widget_checkbox = 2131361903;
			
			public static int preference_widget_seekbar = 2131361904;
			
			public static int preference_widget_seekbar_material = 2131361905;
			
			public static int preference_widget_switch = 2131361906;
			
			public static int preference_widget_switch_compat = 2131361907;
			
			public static int radiobuttondialog = 2131361908;
			
			public static int select_dialog_item_material = 2131361909;
			
			public static int select_dialog_multichoice_material = 2131361910;
			
			public static int select_dialog_singlechoice_material = 2131361911;
			
			public static int support_simple_spinner_dropdown_item = 2131361912;
			
			public static int tooltip = 2131361913;
			
			public static int useraccount_activity = 2131361914;
			
			public static int useraccount_fragment = 2131361915;
			
			public static int useraccount_headline = 2131361916;
			
			public static int webview = 2131361917;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class Menu {
			
			public static int actionbar_menu = 2131427328;
			
			public static int main = 2131427329;
			
			public static int search_view = 2131427330;
			
			public static int temp_control_menu = 2131427331;
			
			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public class String {
			
			public static int abc_action_bar_home_description = 2131492864;
			
			public static int abc_action_bar_up_description = 2131492865;
			
			public static int abc_action_menu_overflow_description = 2131492866;
			
			public static int abc_action_mode_done = 2131492867;
			
			public static int abc_activity_chooser_view_see_all = 2131492868;
			
			public static int abc_activitychooserview_choose_application = 2131492869;
			
			public static int abc_capital_off = 2131492870;
			
			public static int abc_capital_on = 2131492871;
			
			public static int abc_font_family_body_1_material = 2131492872;
			
			public static int abc_font_family_body_2_material = 2131492873;
			
			public static int abc_font_family_button_material = 2131492874;
			
			public static int abc_font_family_caption_material = 2131492875;
			
			public static int abc_font_family_display_1_material = 2131492876;
			
			public static int abc_font_family_display_2_material = 2131492877;
			
			public static int abc_font_family_display_3_material = 2131492878;
			
			public static int abc_font_family_display_4_material = 2131492879;
			
			public static int abc_font_family_headline_material = 2131492880;
			
			public static int abc_font_family_menu_material = 2131492881;
			
			public static int abc_font_family_subhead_material = 2131492882;
			
			public static int abc_font_family_title_material = 2131492883;
			
			public static int abc_search_hint = 2131492884;
			
			public static int abc_searchview_description_clear = 2131492885;
			
			public static int abc_searchview_description_query = 2131492886;
			
			public static int abc_searchview_description_search = 2131492887;
			
			public static int abc_searchview_description_submit = 2131492888;
			
			public static int abc_searchview_description_voice = 2131492889;
			
			public static int abc_shareactionprovider_share_with = 2131492890;
			
			public static int abc_shareactionprovider_share_with_application = 2131492891;
			
			public static int abc_toolbar_collapse_description = 2131492892;
			
			public static int appbar_scrolling_view_behavior = 2131492893;
			
			public static int bottom_sheet_behavior = 2131492894;
			
			public static int character_counter_pattern = 2131492895;
			
			public static int library_name = 2131492896;
			
			public static int password_toggle_content_description = 2131492897;
			
			public static int path_password_eye = 2131492898;
			
			public static int path_password_eye_mask_strike_through = 2131492899;
			
			public static int path_password_eye_mask_visible = 2131492900;
			
			public static int path_password_strike_through = 2131492901;
			
			public static int search_menu_title = 2131492902;
			
			public static int status_bar_notification_info_overflow = 2131492903;
			
			public static int styleotest = 2131492904;
			
			public static int v7_preference_off = 2131492905;
			
			public static int v7_preference_on = 2131492906;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591

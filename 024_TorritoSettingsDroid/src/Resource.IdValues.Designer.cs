#pragma warning disable 1591

namespace Torrito.Settings.Droid {
	
	
	/// <summary>
	///  Helper class that wraps all resource ids.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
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
				barrier = 2131230769;
				baseview_checkable_checkimage = 2131230784;
				baseview_checkable_item_divider = 2131230785;
				baseview_checkable_item_hint = 2131230786;
				baseview_checkable_item_text = 2131230787;
				baseview_header_title = 2131230788;
				baseview_hor_keyicon_icon = 2131230789;
				baseview_hor_keyicon_title = 2131230790;
				baseview_hor_keyval_descr_title = 2131230791;
				baseview_hor_keyval_descr_value = 2131230792;
				baseview_hor_keyval_divider = 2131230793;
				baseview_hor_keyval_switch = 2131230794;
				baseview_hor_keyval_title = 2131230795;
				baseview_hor_keyval_value = 2131230796;
				baseview_left_image = 2131230797;
				baseview_picker_dialog_cancel = 2131230798;
				baseview_picker_dialog_list = 2131230799;
				baseview_picker_dialog_ok = 2131230800;
				baseview_picker_item_text = 2131230801;
				baseview_progressBar = 2131230802;
				baseview_right_image = 2131230803;
				baseview_seekbar = 2131230804;
				baseview_time_time1header = 2131230805;
				baseview_time_time1layout = 2131230806;
				baseview_time_time1value = 2131230807;
				baseview_time_time2header = 2131230808;
				baseview_time_time2layout = 2131230809;
				baseview_time_time2value = 2131230810;
				baseview_ver_keyval_divider = 2131230811;
				baseview_ver_keyval_key = 2131230812;
				baseview_ver_keyval_value = 2131230813;
				base_act_contentframe = 2131230770;
				base_act_drawerlayout = 2131230771;
				base_act_drawermenu = 2131230772;
				base_act_toolbar = 2131230773;
				base_loading_overlay = 2131230774;
				base_modal_activity_content = 2131230775;
				base_modal_activity_toolbar = 2131230776;
				base_multipane_contentFrame = 2131230777;
				base_multipane_drawer = 2131230778;
				base_multipane_drawermenu = 2131230779;
				base_multipane_layoutRoot = 2131230780;
				base_multipane_listFrame = 2131230781;
				base_multipane_singleFrame = 2131230782;
				base_multipane_toolbar = 2131230783;
				beginning = 2131230814;
				bindable_keyvalue_item_divider = 2131230815;
				bindable_keyvalue_item_keytextview = 2131230816;
				bindable_keyvalue_item_valuetextview = 2131230817;
				bindable_titlesubtitle_item_divider = 2131230818;
				bindable_titlesubtitle_item_subtitleview = 2131230819;
				bindable_titlesubtitle_item_titleview = 2131230820;
				blocking = 2131230821;
				bottom = 2131230822;
				buttonPanel = 2131230823;
				button_settingsfooternavigationcontrol_left = 2131230824;
				button_settingsfooternavigationcontrol_right = 2131230825;
				cancel_action = 2131230826;
				center = 2131230827;
				center_horizontal = 2131230828;
				center_vertical = 2131230829;
				chains = 2131230830;
				changepassword_changepassword_button = 2131230831;
				changepassword_description_textview = 2131230832;
				changepassword_newpassword_edittext = 2131230833;
				changepassword_oldpassword_edittext = 2131230834;
				checkbox = 2131230835;
				checklist_description = 2131230836;
				checklist_image = 2131230837;
				chronometer = 2131230838;
				clip_horizontal = 2131230839;
				clip_vertical = 2131230840;
				collapseActionView = 2131230841;
				comingsoon_fragment_description_textview = 2131230842;
				comingsoon_fragment_image_imageview = 2131230843;
				container = 2131230844;
				contentPanel = 2131230845;
				content_column = 2131230846;
				coordinator = 2131230847;
				CTRL = 2131230721;
				custom = 2131230848;
				customPanel = 2131230849;
				customSnackbarControl = 2131230850;
				custom_content_view_container = 2131230851;
				decor_content_parent = 2131230852;
				default_activity_button = 2131230853;
				design_bottom_sheet = 2131230854;
				design_menu_item_action_area = 2131230855;
				design_menu_item_action_area_stub = 2131230856;
				design_menu_item_text = 2131230857;
				design_navigation_view = 2131230858;
				deviceList_item_title = 2131230859;
				device_settings_content = 2131230860;
				device_settings_root = 2131230861;
				device_settings_toolbar = 2131230862;
				dimensions = 2131230863;
				direct = 2131230864;
				disableHome = 2131230865;
				editaccount_menu_item = 2131230873;
				edit_network_settings = 2131230866;
				edit_network_settings_dns1 = 2131230867;
				edit_network_settings_dns2 = 2131230868;
				edit_network_settings_ip = 2131230869;
				edit_network_settings_mask = 2131230870;
				edit_network_settings_router = 2131230871;
				edit_query = 2131230872;
				end = 2131230874;
				end_padder = 2131230875;
				enterAlways = 2131230876;
				enterAlwaysCollapsed = 2131230877;
				error_message = 2131230878;
				exitUntilCollapsed = 2131230879;
				exo_artwork = 2131230880;
				exo_buffering = 2131230881;
				exo_content_frame = 2131230882;
				exo_controller = 2131230883;
				exo_controller_placeholder = 2131230884;
				exo_duration = 2131230885;
				exo_error_message = 2131230886;
				exo_ffwd = 2131230887;
				exo_next = 2131230888;
				exo_overlay = 2131230889;
				exo_pause = 2131230890;
				exo_play = 2131230891;
				exo_position = 2131230892;
				exo_prev = 2131230893;
				exo_progress = 2131230894;
				exo_repeat_toggle = 2131230895;
				exo_rew = 2131230896;
				exo_shuffle = 2131230897;
				exo_shutter = 2131230898;
				exo_subtitles = 2131230899;
				exo_track_selection_view = 2131230900;
				expanded_menu = 2131230902;
				expand_activities_button = 2131230901;
				fill = 2131230903;
				fill_horizontal = 2131230904;
				fill_vertical = 2131230905;
				fit = 2131230906;
				@fixed = 2131230907;
				fixed_height = 2131230908;
				fixed_width = 2131230909;
				flowbar = 2131230910;
				forever = 2131230911;
				frameLayout_baseview_wizard_viewContainer = 2131230912;
				FUNCTION = 2131230722;
				gateway_details_recyclerview = 2131230913;
				ghost_view = 2131230914;
				gone = 2131230915;
				home = 2131230916;
				homeAsUp = 2131230917;
				icon = 2131230918;
				icon_frame = 2131230919;
				icon_group = 2131230920;
				ifRoom = 2131230921;
				image = 2131230922;
				imageView = 2131230923;
				info = 2131230924;
				invisible = 2131230925;
				italic = 2131230926;
				item_touch_helper_previous_elevation = 2131230927;
				largeLabel = 2131230928;
				layout_wizard_plaintext = 2131230929;
				left = 2131230930;
				left_flow_button = 2131230931;
				line1 = 2131230932;
				line3 = 2131230933;
				list = 2131230934;
				listMode = 2131230935;
				list_item = 2131230936;
				loading_indicator = 2131230937;
				login_title_row = 2131230938;
				lottie_layer_name = 2131230939;
				masked = 2131230940;
				media_actions = 2131230941;
				menu_grp1 = 2131230942;
				menu_grp2 = 2131230943;
				menu_grp3 = 2131230944;
				menu_proglist_search = 2131230945;
				menu_tempcontrol_help = 2131230946;
				menu_tempcontrol_search = 2131230947;
				message = 2131230948;
				META = 2131230723;
				middle = 2131230949;
				mini = 2131230950;
				multiply = 2131230951;
				myappliancesedit_appliancename_edit = 2131230952;
				myappliancesedit_appliancename_textinputlayout = 2131230953;
				myappliancesedit_changename_button = 2131230954;
				myappliancesedit_title_textview = 2131230955;
				navigation_header_account_text = 2131230956;
				navigation_header_container = 2131230957;
				navigation_header_title_text = 2131230958;
				never = 2131230959;
				nextButton = 2131230960;
				none = 2131230961;
				normal = 2131230962;
				notification_background = 2131230963;
				notification_main_column = 2131230964;
				notification_main_column_container = 2131230965;
				one = 2131230966;
				packed = 2131230967;
				parallax = 2131230968;
				parent = 2131230969;
				parentPanel = 2131230970;
				parent_matrix = 2131230971;
				percent = 2131230972;
				pin = 2131230973;
				popupcontainer = 2131230974;
				progress_circular = 2131230975;
				progress_horizontal = 2131230976;
				radio = 2131230977;
				radiogroup = 2131230978;
				registerappliancesuccessful_backtolist_button = 2131230985;
				registerappliancesuccessful_footer = 2131230986;
				registerappliancesuccessful_info_textview = 2131230987;
				registerappliance_date_edittext = 2131230979;
				registerappliance_date_hint_textinputlayout = 2131230980;
				registerappliance_fabnumber_edittext = 2131230981;
				registerappliance_fabnumber_hint_textinputlayout = 2131230982;
				registerappliance_footer = 2131230983;
				registerappliance_info_textview = 2131230984;
				remove_gateway_button = 2131230988;
				remove_myappliances_button = 2131230989;
				restart = 2131230990;
				retryloadingview = 2131230994;
				retry_button = 2131230991;
				retry_loading_progress = 2131230992;
				retry_loading_view = 2131230993;
				reverse = 2131230995;
				right = 2131230996;
				right_flow_button = 2131230997;
				right_icon = 2131230998;
				right_side = 2131230999;
				rl_loading_indicator = 2131231000;
				save_image_matrix = 2131231001;
				save_non_transition_alpha = 2131231002;
				save_scale_type = 2131231003;
				screen = 2131231004;
				scroll = 2131231005;
				scrollable = 2131231009;
				scrollIndicatorDown = 2131231006;
				scrollIndicatorUp = 2131231007;
				scrollView = 2131231008;
				search_badge = 2131231010;
				search_bar = 2131231011;
				search_button = 2131231012;
				search_close_btn = 2131231013;
				search_edit_frame = 2131231014;
				search_go_btn = 2131231015;
				search_mag_icon = 2131231016;
				search_plate = 2131231017;
				search_src_text = 2131231018;
				search_voice_btn = 2131231019;
				seekbar = 2131231020;
				seekbar_value = 2131231021;
				select_dialog_listview = 2131231022;
				settingsappliancelist_recyclerView = 2131231064;
				settings_appliances_update_content = 2131231023;
				settings_appliances_update_toolbar = 2131231024;
				settings_cloudstage_textview = 2131231025;
				settings_dark_button = 2131231026;
				settings_drawerlayout = 2131231027;
				settings_drawermenu = 2131231028;
				settings_gatewayitem_subtitle = 2131231031;
				settings_gatewayitem_subtitle_contentview = 2131231032;
				settings_gatewayitem_title = 2131231033;
				settings_gateway_details_content = 2131231029;
				settings_gateway_details_toolbar = 2131231030;
				settings_header_title = 2131231034;
				settings_logo_imageview = 2131231035;
				settings_main_contentFrame = 2131231036;
				settings_menuitems_footer_contentview = 2131231051;
				settings_menuitems_footer_image = 2131231052;
				settings_menuitems_footer_version = 2131231053;
				settings_menuitem_badge_container = 2131231037;
				settings_menuitem_badge_contentview = 2131231038;
				settings_menuitem_badge_description = 2131231039;
				settings_menuitem_badge_number = 2131231040;
				settings_menuitem_badge_title = 2131231041;
				settings_menuitem_description = 2131231042;
				settings_menuitem_description_contentview = 2131231043;
				settings_menuitem_gateway_contentview = 2131231044;
				settings_menuitem_headline = 2131231045;
				settings_menuitem_subtitle = 2131231046;
				settings_menuitem_subtitle_contentview = 2131231047;
				settings_menuitem_switch = 2131231048;
				settings_menuitem_title = 2131231049;
				settings_menuitem_toggle_contentview = 2131231050;
				settings_overview_recyclerview = 2131231054;
				settings_root = 2131231055;
				settings_showroom_description = 2131231056;
				settings_showroom_password = 2131231057;
				settings_toolbar = 2131231058;
				settings_update_appliances_list_button = 2131231059;
				settings_update_appliances_list_item_header = 2131231060;
				settings_update_appliances_list_item_subtext = 2131231061;
				settings_update_appliances_list_recyclerview = 2131231062;
				settings_version_textview = 2131231063;
				SHIFT = 2131230724;
				shortcut = 2131231065;
				showCustom = 2131231066;
				showHome = 2131231067;
				showTitle = 2131231068;
				smallLabel = 2131231069;
				snackbar_action = 2131231070;
				snackbar_text = 2131231071;
				snap = 2131231072;
				spacer = 2131231073;
				spinner = 2131231074;
				split_action_bar = 2131231075;
				spread = 2131231076;
				spread_inside = 2131231077;
				src_atop = 2131231078;
				src_in = 2131231079;
				src_over = 2131231080;
				standard = 2131231081;
				start = 2131231082;
				status_bar_latest_event_content = 2131231083;
				strong = 2131231084;
				submenuarrow = 2131231085;
				submit_area = 2131231086;
				surface_view = 2131231087;
				switchWidget = 2131231088;
				SYM = 2131230725;
				tabMode = 2131231089;
				tag_transition_group = 2131231090;
				text = 2131231091;
				text2 = 2131231092;
				textinput_counter = 2131231098;
				textinput_error = 2131231099;
				textSpacerNoButtons = 2131231093;
				textSpacerNoTitle = 2131231094;
				texture_view = 2131231100;
				textView_baseview_wizard_subtitle = 2131231095;
				textView_baseview_wizard_title = 2131231096;
				text_input_password_toggle = 2131231097;
				time = 2131231101;
				title = 2131231102;
				titleDividerNoCustom = 2131231103;
				title_template = 2131231104;
				toolbar_baseview_wizard_toolbar = 2131231105;
				top = 2131231106;
				topPanel = 2131231107;
				top_bar = 2131231108;
				touch_outside = 2131231109;
				transition_current_scene = 2131231110;
				transition_layout_save = 2131231111;
				transition_position = 2131231112;
				transition_scene_layoutid_cache = 2131231113;
				transition_transform = 2131231114;
				tv_edit_network_settings_dns1 = 2131231115;
				tv_edit_network_settings_dns2 = 2131231116;
				tv_edit_network_settings_ip = 2131231117;
				tv_edit_network_settings_mask = 2131231118;
				tv_edit_network_settings_router = 2131231119;
				tv_edit_network_settings_subtitle = 2131231120;
				uniform = 2131231121;
				unregisteredappliancelistitem_checkbox = 2131231125;
				unregisteredappliancelistitem_title_textview = 2131231126;
				unregisteredappliancelist_footer = 2131231122;
				unregisteredappliancelist_info_textview = 2131231123;
				unregisteredappliancelist_list_recyclerview = 2131231124;
				up = 2131231127;
				useLogo = 2131231128;
				useraccount_main_contentFrame = 2131231129;
				vertical_recyclerview = 2131231130;
				viewaccount_accountfields_recyclerview = 2131231133;
				view_container = 2131231131;
				view_offset_helper = 2131231132;
				visibility_layer = 2131231134;
				visible = 2131231135;
				weak = 2131231136;
				webview = 2131231137;
				webview_toolbar = 2131231138;
				withText = 2131231139;
				wizard_help_icon = 2131231140;
				wizard_title = 2131231141;
				wizard_toolbar = 2131231142;
				wrap = 2131231143;
				wrap_content = 2131231144;
				zoom = 2131231145;
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			// aapt resource value: 0x7f090000
			public static int abc_config_activityDefaultDur;
			
			// aapt resource value: 0x7f090001
			public static int abc_config_activityShortDur;
			
			// aapt resource value: 0x7f090002
			public static int app_bar_elevation_anim_duration;
			
			// aapt resource value: 0x7f090003
			public static int bottom_sheet_slide_duration;
			
			// aapt resource value: 0x7f090004
			public static int cancel_button_image_alpha;
			
			// aapt resource value: 0x7f090005
			public static int config_tooltipAnimTime;
			
			// aapt resource value: 0x7f090006
			public static int design_snackbar_text_max_lines;
			
			// aapt resource value: 0x7f090007
			public static int hide_password_duration;
			
			// aapt resource value: 0x7f090008
			public static int show_password_duration;
			
			// aapt resource value: 0x7f090009
			public static int status_bar_notification_info_maxnum;
			
			static Integer() {
				abc_config_activityDefaultDur = 2131296256;
				abc_config_activityShortDur = 2131296257;
				app_bar_elevation_anim_duration = 2131296258;
				bottom_sheet_slide_duration = 2131296259;
				cancel_button_image_alpha = 2131296260;
				config_tooltipAnimTime = 2131296261;
				design_snackbar_text_max_lines = 2131296262;
				hide_password_duration = 2131296263;
				show_password_duration = 2131296264;
				status_bar_notification_info_maxnum = 2131296265;
				Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Layout {
			
			public static int abc_action_bar_title_item;
			
			public static int abc_action_bar_up_container;
			
			public static int abc_action_menu_item_layout;
			
			public static int abc_action_menu_layout;
			
			public static int abc_action_mode_bar;
			
			public static int abc_action_mode_close_item_material;
			
			public static int abc_activity_chooser_view;
			
			public static int abc_activity_chooser_view_list_item;
			
			public static int abc_alert_dialog_button_bar_material;
			
			public static int abc_alert_dialog_material;
			
			public static int abc_alert_dialog_title_material;
			
			public static int abc_dialog_title_material;
			
			public static int abc_expanded_menu_layout;
			
			public static int abc_list_menu_item_checkbox;
			
			public static int abc_list_menu_item_icon;
			
			public static int abc_list_menu_item_layout;
			
			public static int abc_list_menu_item_radio;
			
			public static int abc_popup_menu_header_item_layout;
			
			public static int abc_popup_menu_item_layout;
			
			public static int abc_screen_content_include;
			
			public static int abc_screen_simple;
			
			public static int abc_screen_simple_overlay_action_mode;
			
			public static int abc_screen_toolbar;
			
			public static int abc_search_dropdown_item_icons_2line;
			
			public static int abc_search_view;
			
			public static int abc_select_dialog_material;
			
			public static int accountholder_button;
			
			public static int accountholder_date;
			
			public static int accountholder_drop_down_list;
			
			public static int accountholder_drop_down_list_holder;
			
			public static int accountholder_int;
			
			public static int accountholder_password;
			
			public static int accountholder_phone;
			
			public static int accountholder_section;
			
			public static int accountholder_string;
			
			public static int accountholder_switch;
			
			public static int accountholder_title;
			
			public static int address_title;
			
			public static int baselist_fragment;
			
			public static int baseview_checkable_listItem;
			
			public static int baseview_check_listItem;
			
			public static int baseview_header;
			
			public static int baseview_horizontal_progressbar;
			
			public static int baseview_horizontal_slider_view;
			
			public static int baseview_horizontal_titleicon;
			
			public static int baseview_horizontal_titleswitch;
			
			public static int baseview_horizontal_titlevalue;
			
			public static int baseview_horizontal_titlevalue_descr;
			
			public static int baseview_loadingview;
			
			public static int baseview_notification_description_textview;
			
			public static int baseview_notification_template;
			
			public static int baseview_picker_dialogview;
			
			public static int baseview_picker_item;
			
			public static int baseview_timeview;
			
			public static int baseview_vertical_title;
			
			public static int baseview_vertical_titlevalue;
			
			public static int baseview_wizard_fragment;
			
			public static int base_actdrawerlayout;
			
			public static int base_activity_template;
			
			public static int base_loading_overlay;
			
			public static int base_modal_activity;
			
			public static int base_multipanelayout;
			
			public static int base_popup_activity;
			
			public static int base_retry_loading;
			
			public static int bindable_keyvalue_item;
			
			public static int bindable_textsubtitle_item;
			
			public static int comingsoon_fragment;
			
			public static int confirmation_webview;
			
			public static int design_bottom_navigation_item;
			
			public static int design_bottom_sheet_dialog;
			
			public static int design_layout_snackbar;
			
			public static int design_layout_snackbar_include;
			
			public static int design_layout_tab_icon;
			
			public static int design_layout_tab_text;
			
			public static int design_menu_item_action_area;
			
			public static int design_navigation_item;
			
			public static int design_navigation_item_header;
			
			public static int design_navigation_item_separator;
			
			public static int design_navigation_item_subheader;
			
			public static int design_navigation_menu;
			
			public static int design_navigation_menu_item;
			
			public static int design_text_input_password_icon;
			
			public static int device_settings_overlay_activity;
			
			public static int edit_network_settings_dialog_content;
			
			public static int exo_list_divider;
			
			public static int exo_playback_control_view;
			
			public static int exo_player_control_view;
			
			public static int exo_player_view;
			
			public static int exo_simple_player_view;
			
			public static int exo_track_selection_dialog;
			
			public static int image_fragment;
			
			public static int layout_wizard_plaintext;
			
			public static int navigation_header;
			
			public static int notification_action;
			
			public static int notification_action_tombstone;
			
			public static int notification_media_action;
			
			public static int notification_media_cancel_action;
			
			public static int notification_template_big_media;
			
			public static int notification_template_big_media_custom;
			
			public static int notification_template_big_media_narrow;
			
			public static int notification_template_big_media_narrow_custom;
			
			public static int notification_template_custom_big;
			
			public static int notification_template_icon_group;
			
			public static int notification_template_lines_media;
			
			public static int notification_template_media;
			
			public static int notification_template_media_custom;
			
			public static int notification_template_part_chronometer;
			
			public static int notification_template_part_time;
			
			public static int preference;
			
			public static int preference_category;
			
			public static int preference_category_material;
			
			public static int preference_dialog_edittext;
			
			public static int preference_dropdown;
			
			public static int preference_dropdown_material;
			
			public static int preference_information;
			
			public static int preference_information_material;
			
			public static int preference_list_fragment;
			
			public static int preference_material;
			
			public static int preference_recyclerview;
			
			public static int preference_widget_checkbox;
			
			public static int preference_widget_seekbar;
			
			public static int preference_widget_seekbar_material;
			
			public static int preference_widget_switch;
			
			public static int preference_widget_switch_compat;
			
			public static int radiobuttondialog;
			
			public static int select_dialog_item_material;
			
			public static int select_dialog_multichoice_material;
			
			public static int select_dialog_singlechoice_material;
			
			public static int settingsappliancelist_fragment;
			
			public static int settingsappliancelist_item;
			
			public static int settingsappliance_editappliance;
			
			public static int settings_appinfo_preference;
			
			public static int settings_appliances_update_activity;
			
			public static int settings_button_preference;
			
			public static int settings_changepassword_fragment;
			
			public static int settings_footernavigation_control;
			
			public static int settings_gatewayitem_link;
			
			public static int settings_gatewayitem_subtitle;
			
			public static int settings_gateway_details_activity;
			
			public static int settings_gateway_details_fragment;
			
			public static int settings_header;
			
			public static int settings_main;
			
			public static int settings_menuitem_badge;
			
			public static int settings_menuitem_description;
			
			public static int settings_menuitem_footer;
			
			public static int settings_menuitem_gateway;
			
			public static int settings_menuitem_headline;
			
			public static int settings_menuitem_link;
			
			public static int settings_menuitem_subtitle;
			
			public static int settings_menuitem_toggle;
			
			public static int settings_menuitem_toggle_with_description;
			
			public static int settings_myappliances_detail_fragment;
			
			public static int settings_overview_fragment;
			
			public static int settings_password_changed_successful;
			
			public static int settings_registerappliances_register_fragment;
			
			public static int settings_registerappliances_successful_fragment;
			
			public static int settings_registerappliances_unregisteredlist_fragment;
			
			public static int settings_showroom_mode_dialog_content;
			
			public static int settings_unregisteredappliance_list_item;
			
			public static int settings_update_appliances_list;
			
			public static int settings_update_appliances_list_item;
			
			public static int support_simple_spinner_dropdown_item;
			
			public static int tooltip;
			
			public static int useraccount_activity;
			
			public static int useraccount_fragment;
			
			public static int useraccount_headline;
			
			public static int webview;
		}
	}
}
#pragma warning restore 1591

#pragma warning disable 1591

namespace Torrito.Settings.Droid
{
	public partial class Resource
	{
		public partial class Drawable
		{
			
			static Drawable()
			{
				abc_ab_share_pack_mtrl_alpha = 2131165190;
				abc_action_bar_item_background_material = 2131165191;
				abc_btn_borderless_material = 2131165192;
				abc_btn_check_material = 2131165193;
				abc_btn_check_to_on_mtrl_000 = 2131165194;
				abc_btn_check_to_on_mtrl_015 = 2131165195;
				abc_btn_colored_material = 2131165196;
				abc_btn_default_mtrl_shape = 2131165197;
				abc_btn_radio_material = 2131165198;
				abc_btn_radio_to_on_mtrl_000 = 2131165199;
				abc_btn_radio_to_on_mtrl_015 = 2131165200;
				abc_btn_switch_to_on_mtrl_00001 = 2131165201;
				abc_btn_switch_to_on_mtrl_00012 = 2131165202;
				abc_cab_background_internal_bg = 2131165203;
				abc_cab_background_top_material = 2131165204;
				abc_cab_background_top_mtrl_alpha = 2131165205;
				abc_control_background_material = 2131165206;
				abc_dialog_material_background = 2131165207;
				abc_edit_text_material = 2131165208;
				abc_ic_ab_back_material = 2131165209;
				abc_ic_arrow_drop_right_black_24dp = 2131165210;
				abc_ic_clear_material = 2131165211;
				abc_ic_commit_search_api_mtrl_alpha = 2131165212;
				abc_ic_go_search_api_material = 2131165213;
				abc_ic_menu_copy_mtrl_am_alpha = 2131165214;
				abc_ic_menu_cut_mtrl_alpha = 2131165215;
				abc_ic_menu_overflow_material = 2131165216;
				abc_ic_menu_paste_mtrl_am_alpha = 2131165217;
				abc_ic_menu_selectall_mtrl_alpha = 2131165218;
				abc_ic_menu_share_mtrl_alpha = 2131165219;
				abc_ic_search_api_material = 2131165220;
				abc_ic_star_black_16dp = 2131165221;
				abc_ic_star_black_36dp = 2131165222;
				abc_ic_star_black_48dp = 2131165223;
				abc_ic_star_half_black_16dp = 2131165224;
				abc_ic_star_half_black_36dp = 2131165225;
				abc_ic_star_half_black_48dp = 2131165226;
				abc_ic_voice_search_api_material = 2131165227;
				abc_item_background_holo_dark = 2131165228;
				abc_item_background_holo_light = 2131165229;
				abc_list_divider_mtrl_alpha = 2131165230;
				abc_list_focused_holo = 2131165231;
				abc_list_longpressed_holo = 2131165232;
				abc_list_pressed_holo_dark = 2131165233;
				abc_list_pressed_holo_light = 2131165234;
				abc_list_selector_background_transition_holo_dark = 2131165235;
				abc_list_selector_background_transition_holo_light = 2131165236;
				abc_list_selector_disabled_holo_dark = 2131165237;
				abc_list_selector_disabled_holo_light = 2131165238;
				abc_list_selector_holo_dark = 2131165239;
				abc_list_selector_holo_light = 2131165240;
				abc_menu_hardkey_panel_mtrl_mult = 2131165241;
				abc_popup_background_mtrl_mult = 2131165242;
				abc_ratingbar_indicator_material = 2131165243;
				abc_ratingbar_material = 2131165244;
				abc_ratingbar_small_material = 2131165245;
				abc_scrubber_control_off_mtrl_alpha = 2131165246;
				abc_scrubber_control_to_pressed_mtrl_000 = 2131165247;
				abc_scrubber_control_to_pressed_mtrl_005 = 2131165248;
				abc_scrubber_primary_mtrl_alpha = 2131165249;
				abc_scrubber_track_mtrl_alpha = 2131165250;
				abc_seekbar_thumb_material = 2131165251;
				abc_seekbar_tick_mark_material = 2131165252;
				abc_seekbar_track_material = 2131165253;
				abc_spinner_mtrl_am_alpha = 2131165254;
				abc_spinner_textfield_background_material = 2131165255;
				abc_switch_thumb_material = 2131165256;
				abc_switch_track_mtrl_alpha = 2131165257;
				abc_tab_indicator_material = 2131165258;
				abc_tab_indicator_mtrl_alpha = 2131165259;
				abc_text_cursor_material = 2131165260;
				abc_text_select_handle_left_mtrl_dark = 2131165261;
				abc_text_select_handle_left_mtrl_light = 2131165262;
				abc_text_select_handle_middle_mtrl_dark = 2131165263;
				abc_text_select_handle_middle_mtrl_light = 2131165264;
				abc_text_select_handle_right_mtrl_dark = 2131165265;
				abc_text_select_handle_right_mtrl_light = 2131165266;
				abc_textfield_activated_mtrl_alpha = 2131165267;
				abc_textfield_default_mtrl_alpha = 2131165268;
				abc_textfield_search_activated_mtrl_alpha = 2131165269;
				abc_textfield_search_default_mtrl_alpha = 2131165270;
				abc_textfield_search_material = 2131165271;
				abc_vector_test = 2131165272;
				anim_programm_scaleIn = 2131165273;
				avd_hide_password = 2131165274;
				avd_show_password = 2131165275;
				badge_circle = 2131165276;
				base_ripple = 2131165277;
				consumables_filling = 2131165278;
				default_dot = 2131165279;
				design_bottom_navigation_item_background = 2131165280;
				design_fab_background = 2131165281;
				design_ic_visibility = 2131165282;
				design_ic_visibility_off = 2131165283;
				design_password_eye = 2131165284;
				design_snackbar_background = 2131165285;
				devicedetails_detergent = 2131165286;
				devicedetails_rinseaid = 2131165287;
				devicedetails_salt = 2131165288;
				devicedetails_tabs = 2131165289;
				devicedetails_twindos = 2131165290;
				devicelist_empty_image = 2131165291;
				devicelist_icon_coffeemaker = 2131165292;
				devicelist_icon_dialogoven = 2131165293;
				devicelist_icon_dishwasher = 2131165294;
				devicelist_icon_dryer = 2131165295;
				devicelist_icon_freezer = 2131165296;
				devicelist_icon_fridge = 2131165297;
				devicelist_icon_fridgefreezer = 2131165298;
				devicelist_icon_hob = 2131165299;
				devicelist_icon_microwaveoven = 2131165300;
				devicelist_icon_oven = 2131165301;
				devicelist_icon_steamoven = 2131165302;
				devicelist_icon_steamovencombination = 2131165303;
				devicelist_icon_steamovenmicrowave = 2131165304;
				devicelist_icon_stove = 2131165305;
				devicelist_icon_unrecognized = 2131165306;
				devicelist_icon_warmingdrawer = 2131165307;
				devicelist_icon_washdryer = 2131165308;
				devicelist_icon_washingmachine = 2131165309;
				devicelist_icon_winestorage = 2131165310;
				divider = 2131165311;
				exo_controls_fastforward = 2131165312;
				exo_controls_fullscreen_enter = 2131165313;
				exo_controls_fullscreen_exit = 2131165314;
				exo_controls_next = 2131165315;
				exo_controls_pause = 2131165316;
				exo_controls_play = 2131165317;
				exo_controls_previous = 2131165318;
				exo_controls_repeat_all = 2131165319;
				exo_controls_repeat_off = 2131165320;
				exo_controls_repeat_one = 2131165321;
				exo_controls_rewind = 2131165322;
				exo_controls_shuffle = 2131165323;
				exo_edit_mode_logo = 2131165324;
				exo_icon_fastforward = 2131165325;
				exo_icon_next = 2131165326;
				exo_icon_pause = 2131165327;
				exo_icon_play = 2131165328;
				exo_icon_previous = 2131165329;
				exo_icon_rewind = 2131165330;
				exo_icon_stop = 2131165331;
				exo_notification_fastforward = 2131165332;
				exo_notification_next = 2131165333;
				exo_notification_pause = 2131165334;
				exo_notification_play = 2131165335;
				exo_notification_previous = 2131165336;
				exo_notification_rewind = 2131165337;
				exo_notification_small_icon = 2131165338;
				exo_notification_stop = 2131165339;
				header_image = 2131165340;
				ic_basic_check = 2131165341;
				ic_basic_close_white = 2131165342;
				ic_basic_done = 2131165343;
				ic_calendar = 2131165344;
				ic_check_white = 2131165345;
				ic_close_white = 2131165346;
				ic_close_white_36dp = 2131165347;
				ic_consumables_ultraphaseone_small_00 = 2131165348;
				ic_consumables_ultraphaseone_small_10 = 2131165349;
				ic_consumables_ultraphaseone_small_100 = 2131165350;
				ic_consumables_ultraphaseone_small_20 = 2131165351;
				ic_consumables_ultraphaseone_small_30 = 2131165352;
				ic_consumables_ultraphaseone_small_40 = 2131165353;
				ic_consumables_ultraphaseone_small_50 = 2131165354;
				ic_consumables_ultraphaseone_small_60 = 2131165355;
				ic_consumables_ultraphaseone_small_70 = 2131165356;
				ic_consumables_ultraphaseone_small_80 = 2131165357;
				ic_consumables_ultraphaseone_small_90 = 2131165358;
				ic_consumables_ultraphasetwo_small_00 = 2131165359;
				ic_consumables_ultraphasetwo_small_10 = 2131165360;
				ic_consumables_ultraphasetwo_small_100 = 2131165361;
				ic_consumables_ultraphasetwo_small_20 = 2131165362;
				ic_consumables_ultraphasetwo_small_30 = 2131165363;
				ic_consumables_ultraphasetwo_small_40 = 2131165364;
				ic_consumables_ultraphasetwo_small_50 = 2131165365;
				ic_consumables_ultraphasetwo_small_60 = 2131165366;
				ic_consumables_ultraphasetwo_small_70 = 2131165367;
				ic_consumables_ultraphasetwo_small_80 = 2131165368;
				ic_consumables_ultraphasetwo_small_90 = 2131165369;
				ic_done_white_24dp = 2131165370;
				ic_help = 2131165371;
				ic_help_outline = 2131165372;
				ic_info_y = 2131165373;
				ic_mieleathome = 2131165374;
				ic_mode_edit_white_24dp = 2131165375;
				ic_navigate_before_disabled = 2131165376;
				ic_navigate_before_white_24dp = 2131165377;
				ic_navigate_next_disabled = 2131165378;
				ic_navigate_next_white_24dp = 2131165379;
				ic_overflow_tabelle = 2131165380;
				ic_overflow_tabelle_pressed = 2131165381;
				ic_powerdisk = 2131165382;
				ic_refresh_icon = 2131165383;
				ic_search_white = 2131165384;
				ic_visibility_off_white_18dp = 2131165385;
				ic_visibility_white_18dp = 2131165386;
				menu_dropdown_panel_torrito = 2131165387;
				mieleathome_register = 2131165388;
				moduleicon_agreement = 2131165389;
				moduleicon_appliances = 2131165390;
				moduleicon_assistants = 2131165391;
				moduleicon_contact_us = 2131165392;
				moduleicon_help = 2131165393;
				moduleicon_library = 2131165394;
				moduleicon_manuals = 2131165395;
				moduleicon_order = 2131165396;
				moduleicon_privacy = 2131165397;
				moduleicon_recipes = 2131165398;
				moduleicon_settings = 2131165399;
				moduleicon_shop = 2131165400;
				navigation_empty_icon = 2131165401;
				notification_action_background = 2131165402;
				notification_bg = 2131165403;
				notification_bg_low = 2131165404;
				notification_bg_low_normal = 2131165405;
				notification_bg_low_pressed = 2131165406;
				notification_bg_normal = 2131165407;
				notification_bg_normal_pressed = 2131165408;
				notification_icon_background = 2131165409;
				notification_template_icon_bg = 2131165410;
				notification_template_icon_low_bg = 2131165411;
				notification_tile_bg = 2131165412;
				notify_panel_notification_icon_bg = 2131165413;
				preference_list_divider_material = 2131165414;
				primary_button_background = 2131165415;
				quaternary_button_background = 2131165416;
				quaternary_button_text = 2131165417;
				radiobuttondialog_background = 2131165418;
				selected_dot = 2131165419;
				selector_bottombar_button_text = 2131165420;
				selector_options_select = 2131165421;
				selector_overflow_button_device_overview = 2131165422;
				settinglist_icon_torrito_logo = 2131165423;
				settings_dark_button = 2131165424;
				splash = 2131165425;
				tab_selector = 2131165426;
				tabbar_icon_help = 2131165427;
				tertiary_button_background = 2131165428;
				test_outline_accent = 2131165429;
				tooltip_frame_dark = 2131165430;
				tooltip_frame_light = 2131165431;
				twindos_filling = 2131165432;
				twindos_frame_closed = 2131165433;
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			public static int accountholderdate_hint_textinputlayout;
			
			public static int accountholderswitch_value_switch;
			
			public static int accountholder_button_view;
			
			public static int accountholder_date_edittext;
			
			public static int accountholder_drop_down_list_dropdown;
			
			public static int accountholder_drop_down_list_hint_textinputlayout;
			
			public static int accountholder_drop_down_list_holder_textview;
			
			public static int accountholder_help_imageView;
			
			public static int accountholder_hint_textinputlayout;
			
			public static int accountholder_imprint_link;
			
			public static int accountholder_privacy_link;
			
			public static int accountholder_section_textview;
			
			public static int accountholder_string_edittext;
			
			public static int accountholder_title_imageView;
			
			public static int accountholder_title_textview;
			
			public static int account_title_stub;
			
			public static int action0;
			
			public static int actions;
			
			public static int action_bar;
			
			public static int action_bar_activity_content;
			
			public static int action_bar_container;
			
			public static int action_bar_root;
			
			public static int action_bar_spinner;
			
			public static int action_bar_subtitle;
			
			public static int action_bar_title;
			
			public static int action_container;
			
			public static int action_context_bar;
			
			public static int action_divider;
			
			public static int action_image;
			
			public static int action_menu_divider;
			
			public static int action_menu_presenter;
			
			public static int action_mode_bar;
			
			public static int action_mode_bar_stub;
			
			public static int action_mode_close_button;
			
			public static int action_text;
			
			public static int activity_chooser_view_content;
			
			public static int add;
			
			public static int address_name;
			
			public static int alertTitle;
			
			public static int all;
			
			public static int ALT;
			
			public static int always;
			
			public static int async;
			
			public static int auto;
			
			public static int barrier;
			
			public static int baseview_checkable_checkimage;
			
			public static int baseview_checkable_item_divider;
			
			public static int baseview_checkable_item_hint;
			
			public static int baseview_checkable_item_text;
			
			public static int baseview_header_title;
			
			public static int baseview_hor_keyicon_icon;
			
			public static int baseview_hor_keyicon_title;
			
			public static int baseview_hor_keyval_descr_title;
			
			public static int baseview_hor_keyval_descr_value;
			
			public static int baseview_hor_keyval_divider;
			
			public static int baseview_hor_keyval_switch;
			
			public static int baseview_hor_keyval_title;
			
			public static int baseview_hor_keyval_value;
			
			public static int baseview_left_image;
			
			public static int baseview_picker_dialog_cancel;
			
			public static int baseview_picker_dialog_list;
			
			public static int baseview_picker_dialog_ok;
			
			public static int baseview_picker_item_text;
			
			public static int baseview_progressBar;
			
			public static int baseview_right_image;
			
			public static int baseview_seekbar;
			
			public static int baseview_time_time1header;
			
			public static int baseview_time_time1layout;
			
			public static int baseview_time_time1value;
			
			public static int baseview_time_time2header;
			
			public static int baseview_time_time2layout;
			
			public static int baseview_time_time2value;
			
			public static int baseview_ver_keyval_divider;
			
			public static int baseview_ver_keyval_key;
			
			public static int baseview_ver_keyval_value;
			
			public static int base_act_contentframe;
			
			public static int base_act_drawerlayout;
			
			public static int base_act_drawermenu;
			
			public static int base_act_toolbar;
			
			public static int base_loading_overlay;
			
			public static int base_modal_activity_content;
			
			public static int base_modal_activity_toolbar;
			
			public static int base_multipane_contentFrame;
			
			public static int base_multipane_drawer;
			
			public static int base_multipane_drawermenu;
			
			public static int base_multipane_layoutRoot;
			
			public static int base_multipane_listFrame;
			
			public static int base_multipane_singleFrame;
			
			public static int base_multipane_toolbar;
			
			public static int beginning;
			
			public static int bindable_keyvalue_item_divider;
			
			public static int bindable_keyvalue_item_keytextview;
			
			public static int bindable_keyvalue_item_valuetextview;
			
			public static int bindable_titlesubtitle_item_divider;
			
			public static int bindable_titlesubtitle_item_subtitleview;
			
			public static int bindable_titlesubtitle_item_titleview;
			
			public static int blocking;
			
			public static int bottom;
			
			public static int buttonPanel;
			
			public static int button_settingsfooternavigationcontrol_left;
			
			public static int button_settingsfooternavigationcontrol_right;
			
			public static int cancel_action;
			
			public static int center;
			
			public static int center_horizontal;
			
			public static int center_vertical;
			
			public static int chains;
			
			public static int changepassword_changepassword_button;
			
			public static int changepassword_description_textview;
			
			public static int changepassword_newpassword_edittext;
			
			public static int changepassword_oldpassword_edittext;
			
			public static int checkbox;
			
			public static int checklist_description;
			
			public static int checklist_image;
			
			public static int chronometer;
			
			public static int clip_horizontal;
			
			public static int clip_vertical;
			
			public static int collapseActionView;
			
			public static int comingsoon_fragment_description_textview;
			
			public static int comingsoon_fragment_image_imageview;
			
			public static int container;
			
			public static int contentPanel;
			
			public static int content_column;
			
			public static int coordinator;
			
			public static int CTRL;
			
			public static int custom;
			
			public static int customPanel;
			
			public static int customSnackbarControl;
			
			public static int custom_content_view_container;
			
			public static int decor_content_parent;
			
			public static int default_activity_button;
			
			public static int design_bottom_sheet;
			
			public static int design_menu_item_action_area;
			
			public static int design_menu_item_action_area_stub;
			
			public static int design_menu_item_text;
			
			public static int design_navigation_view;
			
			public static int deviceList_item_title;
			
			public static int device_settings_content;
			
			public static int device_settings_root;
			
			public static int device_settings_toolbar;
			
			public static int dimensions;
			
			public static int direct;
			
			public static int disableHome;
			
			public static int editaccount_menu_item;
			
			public static int edit_network_settings;
			
			public static int edit_network_settings_dns1;
			
			public static int edit_network_settings_dns2;
			
			public static int edit_network_settings_ip;
			
			public static int edit_network_settings_mask;
			
			public static int edit_network_settings_router;
			
			public static int edit_query;
			
			public static int end;
			
			public static int end_padder;
			
			public static int enterAlways;
			
			public static int enterAlwaysCollapsed;
			
			public static int error_message;
			
			public static int exitUntilCollapsed;
			
			public static int exo_artwork;
			
			public static int exo_buffering;
			
			public static int exo_content_frame;
			
			public static int exo_controller;
			
			public static int exo_controller_placeholder;
			
			public static int exo_duration;
			
			public static int exo_error_message;
			
			public static int exo_ffwd;
			
			public static int exo_next;
			
			public static int exo_overlay;
			
			public static int exo_pause;
			
			public static int exo_play;
			
			public static int exo_position;
			
			public static int exo_prev;
			
			public static int exo_progress;
			
			public static int exo_repeat_toggle;
			
			public static int exo_rew;
			
			public static int exo_shuffle;
			
			public static int exo_shutter;
			
			public static int exo_subtitles;
			
			public static int exo_track_selection_view;
			
			public static int expanded_menu;
			
			public static int expand_activities_button;
			
			public static int fill;
			
			public static int fill_horizontal;
			
			public static int fill_vertical;
			
			public static int fit;
			
			public static int @fixed;
			
			public static int fixed_height;
			
			public static int fixed_width;
			
			public static int flowbar;
			
			public static int forever;
			
			public static int frameLayout_baseview_wizard_viewContainer;
			
			public static int FUNCTION;
			
			public static int gateway_details_recyclerview;
			
			public static int ghost_view;
			
			public static int gone;
			
			public static int home;
			
			public static int homeAsUp;
			
			public static int icon;
			
			public static int icon_frame;
			
			public static int icon_group;
			
			public static int ifRoom;
			
			public static int image;
			
			public static int imageView;
			
			public static int info;
			
			public static int invisible;
			
			public static int italic;
			
			public static int item_touch_helper_previous_elevation;
			
			public static int largeLabel;
			
			public static int layout_wizard_plaintext;
			
			public static int left;
			
			public static int left_flow_button;
			
			public static int line1;
			
			public static int line3;
			
			public static int list;
			
			public static int listMode;
			
			public static int list_item;
			
			public static int loading_indicator;
			
			public static int login_title_row;
			
			public static int lottie_layer_name;
			
			public static int masked;
			
			public static int media_actions;
			
			public static int menu_grp1;
			
			public static int menu_grp2;
			
			public static int menu_grp3;
			
			public static int menu_proglist_search;
			
			public static int menu_tempcontrol_help;
			
			public static int menu_tempcontrol_search;
			
			public static int message;
			
			public static int META;
			
			public static int middle;
			
			public static int mini;
			
			public static int multiply;
			
			public static int myappliancesedit_appliancename_edit;
			
			public static int myappliancesedit_appliancename_textinputlayout;
			
			public static int myappliancesedit_changename_button;
			
			public static int myappliancesedit_title_textview;
			
			public static int navigation_header_account_text;
			
			public static int navigation_header_container;
			
			public static int navigation_header_title_text;
			
			public static int never;
			
			public static int nextButton;
			
			public static int none;
			
			public static int normal;
			
			public static int notification_background;
			
			public static int notification_main_column;
			
			public static int notification_main_column_container;
			
			public static int one;
			
			public static int packed;
			
			public static int parallax;
			
			public static int parent;
			
			public static int parentPanel;
			
			public static int parent_matrix;
			
			public static int percent;
			
			public static int pin;
			
			public static int popupcontainer;
			
			public static int progress_circular;
			
			public static int progress_horizontal;
			
			public static int radio;
			
			public static int radiogroup;
			
			public static int registerappliancesuccessful_backtolist_button;
			
			public static int registerappliancesuccessful_footer;
			
			public static int registerappliancesuccessful_info_textview;
			
			public static int registerappliance_date_edittext;
			
			public static int registerappliance_date_hint_textinputlayout;
			
			public static int registerappliance_fabnumber_edittext;
			
			public static int registerappliance_fabnumber_hint_textinputlayout;
			
			public static int registerappliance_footer;
			
			public static int registerappliance_info_textview;
			
			public static int remove_gateway_button;
			
			public static int remove_myappliances_button;
			
			public static int restart;
			
			public static int retryloadingview;
			
			public static int retry_button;
			
			public static int retry_loading_progress;
			
			public static int retry_loading_view;
			
			public static int reverse;
			
			public static int right;
			
			public static int right_flow_button;
			
			public static int right_icon;
			
			public static int right_side;
			
			public static int rl_loading_indicator;
			
			public static int save_image_matrix;
			
			public static int save_non_transition_alpha;
			
			public static int save_scale_type;
			
			public static int screen;
			
			public static int scroll;
			
			public static int scrollable;
			
			public static int scrollIndicatorDown;
			
			public static int scrollIndicatorUp;
			
			public static int scrollView;
			
			public static int search_badge;
			
			public static int search_bar;
			
			public static int search_button;
			
			public static int search_close_btn;
			
			public static int search_edit_frame;
			
			public static int search_go_btn;
			
			public static int search_mag_icon;
			
			public static int search_plate;
			
			public static int search_src_text;
			
			public static int search_voice_btn;
			
			public static int seekbar;
			
			public static int seekbar_value;
			
			public static int select_dialog_listview;
			
			public static int settingsappliancelist_recyclerView;
			
			public static int settings_appliances_update_content;
			
			public static int settings_appliances_update_toolbar;
			
			public static int settings_cloudstage_textview;
			
			public static int settings_dark_button;
			
			public static int settings_drawerlayout;
			
			public static int settings_drawermenu;
			
			public static int settings_gatewayitem_subtitle;
			
			public static int settings_gatewayitem_subtitle_contentview;
			
			public static int settings_gatewayitem_title;
			
			public static int settings_gateway_details_content;
			
			public static int settings_gateway_details_toolbar;
			
			public static int settings_header_title;
			
			public static int settings_logo_imageview;
			
			public static int settings_main_contentFrame;
			
			public static int settings_menuitems_footer_contentview;
			
			public static int settings_menuitems_footer_image;
			
			public static int settings_menuitems_footer_version;
			
			public static int settings_menuitem_badge_container;
			
			public static int settings_menuitem_badge_contentview;
			
			public static int settings_menuitem_badge_description;
			
			public static int settings_menuitem_badge_number;
			
			public static int settings_menuitem_badge_title;
			
			public static int settings_menuitem_description;
			
			public static int settings_menuitem_description_contentview;
			
			public static int settings_menuitem_gateway_contentview;
			
			public static int settings_menuitem_headline;
			
			public static int settings_menuitem_subtitle;
			
			public static int settings_menuitem_subtitle_contentview;
			
			public static int settings_menuitem_switch;
			
			public static int settings_menuitem_title;
			
			public static int settings_menuitem_toggle_contentview;
			
			public static int settings_overview_recyclerview;
			
			public static int settings_root;
			
			public static int settings_showroom_description;
			
			public static int settings_showroom_password;
			
			public static int settings_toolbar;
			
			public static int settings_update_appliances_list_button;
			
			public static int settings_update_appliances_list_item_header;
			
			public static int settings_update_appliances_list_item_subtext;
			
			public static int settings_update_appliances_list_recyclerview;
			
			public static int settings_version_textview;
			
			public static int SHIFT;
			
			public static int shortcut;
			
			public static int showCustom;
			
			public static int showHome;
			
			public static int showTitle;
			
			public static int smallLabel;
			
			public static int snackbar_action;
			
			public static int snackbar_text;
			
			public static int snap;
			
			public static int spacer;
			
			public static int spinner;
			
			public static int split_action_bar;
			
			public static int spread;
			
			public static int spread_inside;
			
			public static int src_atop;
			
			public static int src_in;
			
			public static int src_over;
			
			public static int standard;
			
			public static int start;
			
			public static int status_bar_latest_event_content;
			
			public static int strong;
			
			public static int submenuarrow;
			
			public static int submit_area;
			
			public static int surface_view;
			
			public static int switchWidget;
			
			public static int SYM;
			
			public static int tabMode;
			
			public static int tag_transition_group;
			
			public static int text;
			
			public static int text2;
			
			public static int textinput_counter;
			
			public static int textinput_error;
			
			public static int textSpacerNoButtons;
			
			public static int textSpacerNoTitle;
			
			public static int texture_view;
			
			public static int textView_baseview_wizard_subtitle;
			
			public static int textView_baseview_wizard_title;
			
			public static int text_input_password_toggle;
			
			public static int time;
			
			public static int title;
			
			public static int titleDividerNoCustom;
			
			public static int title_template;
			
			public static int toolbar_baseview_wizard_toolbar;
			
			public static int top;
			
			public static int topPanel;
			
			public static int top_bar;
			
			public static int touch_outside;
			
			public static int transition_current_scene;
			
			public static int transition_layout_save;
			
			public static int transition_position;
			
			public static int transition_scene_layoutid_cache;
			
			public static int transition_transform;
			
			public static int tv_edit_network_settings_dns1;
			
			public static int tv_edit_network_settings_dns2;
			
			public static int tv_edit_network_settings_ip;
			
			public static int tv_edit_network_settings_mask;
			
			public static int tv_edit_network_settings_router;
			
			public static int tv_edit_network_settings_subtitle;
			
			public static int uniform;
			
			public static int unregisteredappliancelistitem_checkbox;
			
			public static int unregisteredappliancelistitem_title_textview;
			
			public static int unregisteredappliancelist_footer;
			
			public static int unregisteredappliancelist_info_textview;
			
			public static int unregisteredappliancelist_list_recyclerview;
			
			public static int up;
			
			public static int useLogo;
			
			public static int useraccount_main_contentFrame;
			
			public static int vertical_recyclerview;
			
			public static int viewaccount_accountfields_recyclerview;
			
			public static int view_container;
			
			public static int view_offset_helper;
			
			public static int visibility_layer;
			
			public static int visible;
			
			public static int weak;
			
			public static int webview;
			
			public static int webview_toolbar;
			
			public static int withText;
			
			public static int wizard_help_icon;
			
			public static int wizard_title;
			
			public static int wizard_toolbar;
			
			public static int wrap;
			
			public static int wrap_content;
			
			public static int zoom;
		}
	}
}
#pragma warning restore 1591

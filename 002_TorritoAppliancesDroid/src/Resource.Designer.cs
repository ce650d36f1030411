#pragma warning disable 1591

namespace Torrito.Appliances.Droid
{

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{

		public partial class Drawable
		{
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			// aapt resource value: 0x7f050006
			public static int abc_ab_share_pack_mtrl_alpha = 2131165190;
			
			// aapt resource value: 0x7f050007
			public static int abc_action_bar_item_background_material = 2131165191;
			
			// aapt resource value: 0x7f050008
			public static int abc_btn_borderless_material = 2131165192;
			
			// aapt resource value: 0x7f050009
			public static int abc_btn_check_material = 2131165193;
			
			// aapt resource value: 0x7f05000a
			public static int abc_btn_check_to_on_mtrl_000 = 2131165194;
			
			// aapt resource value: 0x7f05000b
			public static int abc_btn_check_to_on_mtrl_015 = 2131165195;
			
			// aapt resource value: 0x7f05000c
			public static int abc_btn_colored_material = 2131165196;
			
			// aapt resource value: 0x7f05000d
			public static int abc_btn_default_mtrl_shape = 2131165197;
			
			// aapt resource value: 0x7f05000e
			public static int abc_btn_radio_material = 2131165198;
			
			// aapt resource value: 0x7f05000f
			public static int abc_btn_radio_to_on_mtrl_000 = 2131165199;
			
			// aapt resource value: 0x7f050010
			public static int abc_btn_radio_to_on_mtrl_015 = 2131165200;
			
			// aapt resource value: 0x7f050011
			public static int abc_btn_switch_to_on_mtrl_00001 = 2131165201;
			
			// aapt resource value: 0x7f050012
			public static int abc_btn_switch_to_on_mtrl_00012 = 2131165202;
			
			// aapt resource value: 0x7f050013
			public static int abc_cab_background_internal_bg = 2131165203;
			
			// aapt resource value: 0x7f050014
			public static int abc_cab_background_top_material = 2131165204;
			
			// aapt resource value: 0x7f050015
			public static int abc_cab_background_top_mtrl_alpha = 2131165205;
			
			// aapt resource value: 0x7f050016
			public static int abc_control_background_material = 2131165206;
			
			// aapt resource value: 0x7f050017
			public static int abc_dialog_material_background = 2131165207;
			
			// aapt resource value: 0x7f050018
			public static int abc_edit_text_material = 2131165208;
			
			// aapt resource value: 0x7f050019
			public static int abc_ic_ab_back_material = 2131165209;
			
			// aapt resource value: 0x7f05001a
			public static int abc_ic_arrow_drop_right_black_24dp = 2131165210;
			
			// aapt resource value: 0x7f05001b
			public static int abc_ic_clear_material = 2131165211;
			
			// aapt resource value: 0x7f05001c
			public static int abc_ic_commit_search_api_mtrl_alpha = 2131165212;
			
			// aapt resource value: 0x7f05001d
			public static int abc_ic_go_search_api_material = 2131165213;
			
			// aapt resource value: 0x7f05001e
			public static int abc_ic_menu_copy_mtrl_am_alpha = 2131165214;
			
			// aapt resource value: 0x7f05001f
			public static int abc_ic_menu_cut_mtrl_alpha = 2131165215;
			
			// aapt resource value: 0x7f050020
			public static int abc_ic_menu_overflow_material = 2131165216;
			
			// aapt resource value: 0x7f050021
			public static int abc_ic_menu_paste_mtrl_am_alpha = 2131165217;
			
			// aapt resource value: 0x7f050022
			public static int abc_ic_menu_selectall_mtrl_alpha = 2131165218;
			
			// aapt resource value: 0x7f050023
			public static int abc_ic_menu_share_mtrl_alpha = 2131165219;
			
			// aapt resource value: 0x7f050024
			public static int abc_ic_search_api_material = 2131165220;
			
			// aapt resource value: 0x7f050025
			public static int abc_ic_star_black_16dp = 2131165221;
			
			// aapt resource value: 0x7f050026
			public static int abc_ic_star_black_36dp = 2131165222;
			
			// aapt resource value: 0x7f050027
			public static int abc_ic_star_black_48dp = 2131165223;
			
			// aapt resource value: 0x7f050028
			public static int abc_ic_star_half_black_16dp = 2131165224;
			
			// aapt resource value: 0x7f050029
			public static int abc_ic_star_half_black_36dp = 2131165225;
			
			// aapt resource value: 0x7f05002a
			public static int abc_ic_star_half_black_48dp = 2131165226;
			
			// aapt resource value: 0x7f05002b
			public static int abc_ic_voice_search_api_material = 2131165227;
			
			// aapt resource value: 0x7f05002c
			public static int abc_item_background_holo_dark = 2131165228;
			
			// aapt resource value: 0x7f05002d
			public static int abc_item_background_holo_light = 2131165229;
			
			// aapt resource value: 0x7f05002e
			public static int abc_list_divider_mtrl_alpha = 2131165230;
			
			// aapt resource value: 0x7f05002f
			public static int abc_list_focused_holo = 2131165231;
			
			// aapt resource value: 0x7f050030
			public static int abc_list_longpressed_holo = 2131165232;
			
			// aapt resource value: 0x7f050031
			public static int abc_list_pressed_holo_dark = 2131165233;
			
			// aapt resource value: 0x7f050032
			public static int abc_list_pressed_holo_light = 2131165234;
			
			// aapt resource value: 0x7f050033
			public static int abc_list_selector_background_transition_holo_dark = 2131165235;
			
			// aapt resource value: 0x7f050034
			public static int abc_list_selector_background_transition_holo_light = 2131165236;
			
			// aapt resource value: 0x7f050035
			public static int abc_list_selector_disabled_holo_dark = 2131165237;
			
			// aapt resource value: 0x7f050036
			public static int abc_list_selector_disabled_holo_light = 2131165238;
			
			// aapt resource value: 0x7f050037
			public static int abc_list_selector_holo_dark = 2131165239;
			
			// aapt resource value: 0x7f050038
			public static int abc_list_selector_holo_light = 2131165240;
			
			// aapt resource value: 0x7f050039
			public static int abc_menu_hardkey_panel_mtrl_mult = 2131165241;
			
			// aapt resource value: 0x7f05003a
			public static int abc_popup_background_mtrl_mult = 2131165242;
			
			// aapt resource value: 0x7f05003b
			public static int abc_ratingbar_indicator_material = 2131165243;
			
			// aapt resource value: 0x7f05003c
			public static int abc_ratingbar_material = 2131165244;
			
			// aapt resource value: 0x7f05003d
			public static int abc_ratingbar_small_material = 2131165245;
			
			// aapt resource value: 0x7f05003e
			public static int abc_scrubber_control_off_mtrl_alpha = 2131165246;
			
			// aapt resource value: 0x7f05003f
			public static int abc_scrubber_control_to_pressed_mtrl_000 = 2131165247;
			
			// aapt resource value: 0x7f050040
			public static int abc_scrubber_control_to_pressed_mtrl_005 = 2131165248;
			
			// aapt resource value: 0x7f050041
			public static int abc_scrubber_primary_mtrl_alpha = 2131165249;
			
			// aapt resource value: 0x7f050042
			public static int abc_scrubber_track_mtrl_alpha = 2131165250;
			
			// aapt resource value: 0x7f050043
			public static int abc_seekbar_thumb_material = 2131165251;
			
			// aapt resource value: 0x7f050044
			public static int abc_seekbar_tick_mark_material = 2131165252;
			
			// aapt resource value: 0x7f050045
			public static int abc_seekbar_track_material = 2131165253;
			
			// aapt resource value: 0x7f050046
			public static int abc_spinner_mtrl_am_alpha = 2131165254;
			
			// aapt resource value: 0x7f050047
			public static int abc_spinner_textfield_background_material = 2131165255;
			
			// aapt resource value: 0x7f050048
			public static int abc_switch_thumb_material = 2131165256;
			
			// aapt resource value: 0x7f050049
			public static int abc_switch_track_mtrl_alpha = 2131165257;
			
			// aapt resource value: 0x7f05004a
			public static int abc_tab_indicator_material = 2131165258;
			
			// aapt resource value: 0x7f05004b
			public static int abc_tab_indicator_mtrl_alpha = 2131165259;
			
			// aapt resource value: 0x7f050053
			public static int abc_textfield_activated_mtrl_alpha = 2131165267;
			
			// aapt resource value: 0x7f050054
			public static int abc_textfield_default_mtrl_alpha = 2131165268;
			
			// aapt resource value: 0x7f050055
			public static int abc_textfield_search_activated_mtrl_alpha = 2131165269;
			
			// aapt resource value: 0x7f050056
			public static int abc_textfield_search_default_mtrl_alpha = 2131165270;
			
			// aapt resource value: 0x7f050057
			public static int abc_textfield_search_material = 2131165271;
			
			// aapt resource value: 0x7f05004c
			public static int abc_text_cursor_material = 2131165260;
			
			// aapt resource value: 0x7f05004d
			public static int abc_text_select_handle_left_mtrl_dark = 2131165261;
			
			// aapt resource value: 0x7f05004e
			public static int abc_text_select_handle_left_mtrl_light = 2131165262;
			
			// aapt resource value: 0x7f05004f
			public static int abc_text_select_handle_middle_mtrl_dark = 2131165263;
			
			// aapt resource value: 0x7f050050
			public static int abc_text_select_handle_middle_mtrl_light = 2131165264;
			
			// aapt resource value: 0x7f050051
			public static int abc_text_select_handle_right_mtrl_dark = 2131165265;
			
			// aapt resource value: 0x7f050052
			public static int abc_text_select_handle_right_mtrl_light = 2131165266;
			
			// aapt resource value: 0x7f050058
			public static int abc_vector_test = 2131165272;
			
			// aapt resource value: 0x7f050059
			public static int anim_programm_scaleIn = 2131165273;
			
			// aapt resource value: 0x7f05005a
			public static int appliance_radiobuttondialog_background = 2131165274;
			
			// aapt resource value: 0x7f05005b
			public static int appliance_search_kontur = 2131165275;
			
			// aapt resource value: 0x7f05005c
			public static int avd_hide_password = 2131165276;
			
			// aapt resource value: 0x7f05005d
			public static int avd_show_password = 2131165277;
			
			// aapt resource value: 0x7f05005f
			public static int baseline_add_white_24 = 2131165279;
			
			// aapt resource value: 0x7f05005e
			public static int base_ripple = 2131165278;
			
			// aapt resource value: 0x7f050060
			public static int calendar_big = 2131165280;
			
			// aapt resource value: 0x7f050061
			public static int calendar_small = 2131165281;
			
			// aapt resource value: 0x7f050062
			public static int carestatus_widget_background = 2131165282;
			
			// aapt resource value: 0x7f050063
			public static int carestatus_widget_topcorners_background = 2131165283;
			
			// aapt resource value: 0x7f050064
			public static int cm7_start_button = 2131165284;
			
			// aapt resource value: 0x7f050065
			public static int consumables_filling = 2131165285;
			
			// aapt resource value: 0x7f050066
			public static int default_dot = 2131165286;
			
			// aapt resource value: 0x7f050067
			public static int design_bottom_navigation_item_background = 2131165287;
			
			// aapt resource value: 0x7f050068
			public static int design_fab_background = 2131165288;
			
			// aapt resource value: 0x7f050069
			public static int design_ic_visibility = 2131165289;
			
			// aapt resource value: 0x7f05006a
			public static int design_ic_visibility_off = 2131165290;
			
			// aapt resource value: 0x7f05006b
			public static int design_password_eye = 2131165291;
			
			// aapt resource value: 0x7f05006c
			public static int design_snackbar_background = 2131165292;
			
			// aapt resource value: 0x7f05006d
			public static int devicedetails_detergent = 2131165293;
			
			// aapt resource value: 0x7f05006e
			public static int devicedetails_rinseaid = 2131165294;
			
			// aapt resource value: 0x7f05006f
			public static int devicedetails_salt = 2131165295;
			
			// aapt resource value: 0x7f050070
			public static int devicedetails_tabs = 2131165296;
			
			// aapt resource value: 0x7f050071
			public static int devicedetails_twindos = 2131165297;
			
			// aapt resource value: 0x7f050072
			public static int devicelist_empty_image = 2131165298;
			
			// aapt resource value: 0x7f050073
			public static int devicelist_icon_coffeemaker = 2131165299;
			
			// aapt resource value: 0x7f050074
			public static int devicelist_icon_dialogoven = 2131165300;
			
			// aapt resource value: 0x7f050075
			public static int devicelist_icon_dishwasher = 2131165301;
			
			// aapt resource value: 0x7f050076
			public static int devicelist_icon_dryer = 2131165302;
			
			// aapt resource value: 0x7f050077
			public static int devicelist_icon_freezer = 2131165303;
			
			// aapt resource value: 0x7f050078
			public static int devicelist_icon_fridge = 2131165304;
			
			// aapt resource value: 0x7f050079
			public static int devicelist_icon_fridgefreezer = 2131165305;
			
			// aapt resource value: 0x7f05007a
			public static int devicelist_icon_hob = 2131165306;
			
			// aapt resource value: 0x7f05007b
			public static int devicelist_icon_microwaveoven = 2131165307;
			
			// aapt resource value: 0x7f05007c
			public static int devicelist_icon_oven = 2131165308;
			
			// aapt resource value: 0x7f05007d
			public static int devicelist_icon_steamoven = 2131165309;
			
			// aapt resource value: 0x7f05007e
			public static int devicelist_icon_steamovencombination = 2131165310;
			
			// aapt resource value: 0x7f05007f
			public static int devicelist_icon_steamovenmicrowave = 2131165311;
			
			// aapt resource value: 0x7f050080
			public static int devicelist_icon_stove = 2131165312;
			
			// aapt resource value: 0x7f050081
			public static int devicelist_icon_unrecognized = 2131165313;
			
			// aapt resource value: 0x7f050082
			public static int devicelist_icon_warmingdrawer = 2131165314;
			
			// aapt resource value: 0x7f050083
			public static int devicelist_icon_washdryer = 2131165315;
			
			// aapt resource value: 0x7f050084
			public static int devicelist_icon_washingmachine = 2131165316;
			
			// aapt resource value: 0x7f050085
			public static int devicelist_icon_winestorage = 2131165317;
			
			// aapt resource value: 0x7f050086
			public static int divider = 2131165318;
			
			// aapt resource value: 0x7f050087
			public static int g7000_program_appliance_care_b = 2131165319;
			
			// aapt resource value: 0x7f050088
			public static int g7000_program_auto_b = 2131165320;
			
			// aapt resource value: 0x7f050089
			public static int g7000_program_beerglass_b = 2131165321;
			
			// aapt resource value: 0x7f05008a
			public static int g7000_program_delicate_b = 2131165322;
			
			// aapt resource value: 0x7f05008b
			public static int g7000_program_eco_b = 2131165323;
			
			// aapt resource value: 0x7f05008c
			public static int g7000_program_extra_silent_b = 2131165324;
			
			// aapt resource value: 0x7f05008d
			public static int g7000_program_hygiene_b = 2131165325;
			
			// aapt resource value: 0x7f05008e
			public static int g7000_program_intense_b = 2131165326;
			
			// aapt resource value: 0x7f05008f
			public static int g7000_program_normal_b = 2131165327;
			
			// aapt resource value: 0x7f050090
			public static int g7000_program_pasta_paella_b = 2131165328;
			
			// aapt resource value: 0x7f050091
			public static int g7000_program_quick_power_wash_b = 2131165329;
			
			// aapt resource value: 0x7f050092
			public static int g7000_program_solar_spar_b = 2131165330;
			
			// aapt resource value: 0x7f050093
			public static int g7000_program_wo_upper_basket_b = 2131165331;
			
			// aapt resource value: 0x7f050094
			public static int ic_alarm = 2131165332;
			
			// aapt resource value: 0x7f050095
			public static int ic_arrow_down = 2131165333;
			
			// aapt resource value: 0x7f050096
			public static int ic_basic_check = 2131165334;
			
			// aapt resource value: 0x7f050097
			public static int ic_basic_close_white = 2131165335;
			
			// aapt resource value: 0x7f050098
			public static int ic_basic_done = 2131165336;
			
			// aapt resource value: 0x7f050099
			public static int ic_basic_info = 2131165337;
			
			// aapt resource value: 0x7f05009a
			public static int ic_caffee_americano = 2131165338;
			
			// aapt resource value: 0x7f05009b
			public static int ic_caffee_latte = 2131165339;
			
			// aapt resource value: 0x7f05009c
			public static int ic_calendar = 2131165340;
			
			// aapt resource value: 0x7f05009d
			public static int ic_cappuchino = 2131165341;
			
			// aapt resource value: 0x7f05009e
			public static int ic_cappuchino_italiano = 2131165342;
			
			// aapt resource value: 0x7f05009f
			public static int ic_check_white = 2131165343;
			
			// aapt resource value: 0x7f0500a0
			public static int ic_close_white = 2131165344;
			
			// aapt resource value: 0x7f0500a1
			public static int ic_close_white_36dp = 2131165345;
			
			// aapt resource value: 0x7f0500a2
			public static int ic_coffee = 2131165346;
			
			// aapt resource value: 0x7f0500a5
			public static int ic_coffeebean_1_black = 2131165349;
			
			// aapt resource value: 0x7f0500a6
			public static int ic_coffeebean_1_grey = 2131165350;
			
			// aapt resource value: 0x7f0500a7
			public static int ic_coffeebean_1_yellow = 2131165351;
			
			// aapt resource value: 0x7f0500a8
			public static int ic_coffeebean_2_black = 2131165352;
			
			// aapt resource value: 0x7f0500a9
			public static int ic_coffeebean_2_grey = 2131165353;
			
			// aapt resource value: 0x7f0500aa
			public static int ic_coffeebean_2_yellow = 2131165354;
			
			// aapt resource value: 0x7f0500a3
			public static int ic_coffee_long = 2131165347;
			
			// aapt resource value: 0x7f0500a4
			public static int ic_coffee_machine = 2131165348;
			
			// aapt resource value: 0x7f0500ab
			public static int ic_cold_light = 2131165355;
			
			// aapt resource value: 0x7f0500ac
			public static int ic_consumables_cartridge = 2131165356;
			
			// aapt resource value: 0x7f0500ad
			public static int ic_consumables_cleaning_powder = 2131165357;
			
			// aapt resource value: 0x7f0500ae
			public static int ic_consumables_cleaning_tablets = 2131165358;
			
			// aapt resource value: 0x7f0500af
			public static int ic_consumables_coalfilter = 2131165359;
			
			// aapt resource value: 0x7f0500b0
			public static int ic_consumables_coalfilter_00 = 2131165360;
			
			// aapt resource value: 0x7f0500b1
			public static int ic_consumables_coalfilter_10 = 2131165361;
			
			// aapt resource value: 0x7f0500b2
			public static int ic_consumables_coalfilter_100 = 2131165362;
			
			// aapt resource value: 0x7f0500b3
			public static int ic_consumables_coalfilter_20 = 2131165363;
			
			// aapt resource value: 0x7f0500b4
			public static int ic_consumables_coalfilter_30 = 2131165364;
			
			// aapt resource value: 0x7f0500b5
			public static int ic_consumables_coalfilter_40 = 2131165365;
			
			// aapt resource value: 0x7f0500b6
			public static int ic_consumables_coalfilter_50 = 2131165366;
			
			// aapt resource value: 0x7f0500b7
			public static int ic_consumables_coalfilter_60 = 2131165367;
			
			// aapt resource value: 0x7f0500b8
			public static int ic_consumables_coalfilter_70 = 2131165368;
			
			// aapt resource value: 0x7f0500b9
			public static int ic_consumables_coalfilter_80 = 2131165369;
			
			// aapt resource value: 0x7f0500ba
			public static int ic_consumables_coalfilter_90 = 2131165370;
			
			// aapt resource value: 0x7f0500bb
			public static int ic_consumables_delificialtion_tablets = 2131165371;
			
			// aapt resource value: 0x7f0500bc
			public static int ic_consumables_greasefilter = 2131165372;
			
			// aapt resource value: 0x7f0500bd
			public static int ic_consumables_greasefilter_00 = 2131165373;
			
			// aapt resource value: 0x7f0500be
			public static int ic_consumables_greasefilter_10 = 2131165374;
			
			// aapt resource value: 0x7f0500bf
			public static int ic_consumables_greasefilter_100 = 2131165375;
			
			// aapt resource value: 0x7f0500c0
			public static int ic_consumables_greasefilter_20 = 2131165376;
			
			// aapt resource value: 0x7f0500c1
			public static int ic_consumables_greasefilter_30 = 2131165377;
			
			// aapt resource value: 0x7f0500c2
			public static int ic_consumables_greasefilter_40 = 2131165378;
			
			// aapt resource value: 0x7f0500c3
			public static int ic_consumables_greasefilter_50 = 2131165379;
			
			// aapt resource value: 0x7f0500c4
			public static int ic_consumables_greasefilter_60 = 2131165380;
			
			// aapt resource value: 0x7f0500c5
			public static int ic_consumables_greasefilter_70 = 2131165381;
			
			// aapt resource value: 0x7f0500c6
			public static int ic_consumables_greasefilter_80 = 2131165382;
			
			// aapt resource value: 0x7f0500c7
			public static int ic_consumables_greasefilter_90 = 2131165383;
			
			// aapt resource value: 0x7f0500c8
			public static int ic_consumables_powerdisk_00 = 2131165384;
			
			// aapt resource value: 0x7f0500c9
			public static int ic_consumables_powerdisk_10 = 2131165385;
			
			// aapt resource value: 0x7f0500ca
			public static int ic_consumables_powerdisk_100 = 2131165386;
			
			// aapt resource value: 0x7f0500cb
			public static int ic_consumables_powerdisk_20 = 2131165387;
			
			// aapt resource value: 0x7f0500cc
			public static int ic_consumables_powerdisk_30 = 2131165388;
			
			// aapt resource value: 0x7f0500cd
			public static int ic_consumables_powerdisk_40 = 2131165389;
			
			// aapt resource value: 0x7f0500ce
			public static int ic_consumables_powerdisk_50 = 2131165390;
			
			// aapt resource value: 0x7f0500cf
			public static int ic_consumables_powerdisk_60 = 2131165391;
			
			// aapt resource value: 0x7f0500d0
			public static int ic_consumables_powerdisk_70 = 2131165392;
			
			// aapt resource value: 0x7f0500d1
			public static int ic_consumables_powerdisk_80 = 2131165393;
			
			// aapt resource value: 0x7f0500d2
			public static int ic_consumables_powerdisk_90 = 2131165394;
			
			// aapt resource value: 0x7f0500d3
			public static int ic_consumables_rinseaid_00 = 2131165395;
			
			// aapt resource value: 0x7f0500d4
			public static int ic_consumables_rinseaid_10 = 2131165396;
			
			// aapt resource value: 0x7f0500d5
			public static int ic_consumables_rinseaid_100 = 2131165397;
			
			// aapt resource value: 0x7f0500d6
			public static int ic_consumables_rinseaid_20 = 2131165398;
			
			// aapt resource value: 0x7f0500d7
			public static int ic_consumables_rinseaid_30 = 2131165399;
			
			// aapt resource value: 0x7f0500d8
			public static int ic_consumables_rinseaid_40 = 2131165400;
			
			// aapt resource value: 0x7f0500d9
			public static int ic_consumables_rinseaid_50 = 2131165401;
			
			// aapt resource value: 0x7f0500da
			public static int ic_consumables_rinseaid_60 = 2131165402;
			
			// aapt resource value: 0x7f0500db
			public static int ic_consumables_rinseaid_70 = 2131165403;
			
			// aapt resource value: 0x7f0500dc
			public static int ic_consumables_rinseaid_80 = 2131165404;
			
			// aapt resource value: 0x7f0500dd
			public static int ic_consumables_rinseaid_90 = 2131165405;
			
			// aapt resource value: 0x7f0500de
			public static int ic_consumables_salt_00 = 2131165406;
			
			// aapt resource value: 0x7f0500df
			public static int ic_consumables_salt_10 = 2131165407;
			
			// aapt resource value: 0x7f0500e0
			public static int ic_consumables_salt_100 = 2131165408;
			
			// aapt resource value: 0x7f0500e1
			public static int ic_consumables_salt_20 = 2131165409;
			
			// aapt resource value: 0x7f0500e2
			public static int ic_consumables_salt_30 = 2131165410;
			
			// aapt resource value: 0x7f0500e3
			public static int ic_consumables_salt_40 = 2131165411;
			
			// aapt resource value: 0x7f0500e4
			public static int ic_consumables_salt_50 = 2131165412;
			
			// aapt resource value: 0x7f0500e5
			public static int ic_consumables_salt_60 = 2131165413;
			
			// aapt resource value: 0x7f0500e6
			public static int ic_consumables_salt_70 = 2131165414;
			
			// aapt resource value: 0x7f0500e7
			public static int ic_consumables_salt_80 = 2131165415;
			
			// aapt resource value: 0x7f0500e8
			public static int ic_consumables_salt_90 = 2131165416;
			
			// aapt resource value: 0x7f0500e9
			public static int ic_consumables_tabs = 2131165417;
			
			// aapt resource value: 0x7f0500f6
			public static int ic_consumables_ultraphaseone_small_00 = 2131165430;
			
			// aapt resource value: 0x7f0500f7
			public static int ic_consumables_ultraphaseone_small_10 = 2131165431;
			
			// aapt resource value: 0x7f0500f8
			public static int ic_consumables_ultraphaseone_small_100 = 2131165432;
			
			// aapt resource value: 0x7f0500f9
			public static int ic_consumables_ultraphaseone_small_20 = 2131165433;
			
			// aapt resource value: 0x7f0500fa
			public static int ic_consumables_ultraphaseone_small_30 = 2131165434;
			
			// aapt resource value: 0x7f0500fb
			public static int ic_consumables_ultraphaseone_small_40 = 2131165435;
			
			// aapt resource value: 0x7f0500fc
			public static int ic_consumables_ultraphaseone_small_50 = 2131165436;
			
			// aapt resource value: 0x7f0500fd
			public static int ic_consumables_ultraphaseone_small_60 = 2131165437;
			
			// aapt resource value: 0x7f0500fe
			public static int ic_consumables_ultraphaseone_small_70 = 2131165438;
			
			// aapt resource value: 0x7f0500ff
			public static int ic_consumables_ultraphaseone_small_80 = 2131165439;
			
			// aapt resource value: 0x7f050100
			public static int ic_consumables_ultraphaseone_small_90 = 2131165440;
			
			// aapt resource value: 0x7f050101
			public static int ic_consumables_ultraphasetwo_small_00 = 2131165441;
			
			// aapt resource value: 0x7f050102
			public static int ic_consumables_ultraphasetwo_small_10 = 2131165442;
			
			// aapt resource value: 0x7f050103
			public static int ic_consumables_ultraphasetwo_small_100 = 2131165443;
			
			// aapt resource value: 0x7f050104
			public static int ic_consumables_ultraphasetwo_small_20 = 2131165444;
			
			// aapt resource value: 0x7f050105
			public static int ic_consumables_ultraphasetwo_small_30 = 2131165445;
			
			// aapt resource value: 0x7f050106
			public static int ic_consumables_ultraphasetwo_small_40 = 2131165446;
			
			// aapt resource value: 0x7f050107
			public static int ic_consumables_ultraphasetwo_small_50 = 2131165447;
			
			// aapt resource value: 0x7f050108
			public static int ic_consumables_ultraphasetwo_small_60 = 2131165448;
			
			// aapt resource value: 0x7f050109
			public static int ic_consumables_ultraphasetwo_small_70 = 2131165449;
			
			// aapt resource value: 0x7f05010a
			public static int ic_consumables_ultraphasetwo_small_80 = 2131165450;
			
			// aapt resource value: 0x7f05010b
			public static int ic_consumables_ultraphasetwo_small_90 = 2131165451;
			
			// aapt resource value: 0x7f0500ea
			public static int ic_consumables_ultraphase_big_00 = 2131165418;
			
			// aapt resource value: 0x7f0500eb
			public static int ic_consumables_ultraphase_big_10 = 2131165419;
			
			// aapt resource value: 0x7f0500ec
			public static int ic_consumables_ultraphase_big_100 = 2131165420;
			
			// aapt resource value: 0x7f0500ed
			public static int ic_consumables_ultraphase_big_20 = 2131165421;
			
			// aapt resource value: 0x7f0500ee
			public static int ic_consumables_ultraphase_big_30 = 2131165422;
			
			// aapt resource value: 0x7f0500ef
			public static int ic_consumables_ultraphase_big_40 = 2131165423;
			
			// aapt resource value: 0x7f0500f0
			public static int ic_consumables_ultraphase_big_50 = 2131165424;
			
			// aapt resource value: 0x7f0500f1
			public static int ic_consumables_ultraphase_big_60 = 2131165425;
			
			// aapt resource value: 0x7f0500f2
			public static int ic_consumables_ultraphase_big_70 = 2131165426;
			
			// aapt resource value: 0x7f0500f3
			public static int ic_consumables_ultraphase_big_80 = 2131165427;
			
			// aapt resource value: 0x7f0500f4
			public static int ic_consumables_ultraphase_big_90 = 2131165428;
			
			// aapt resource value: 0x7f0500f5
			public static int ic_consumables_ultraphase_big_removed = 2131165429;
			
			// aapt resource value: 0x7f05010c
			public static int ic_ellipses = 2131165452;
			
			// aapt resource value: 0x7f05010d
			public static int ic_energy_empty = 2131165453;
			
			// aapt resource value: 0x7f05010e
			public static int ic_energy_full = 2131165454;
			
			// aapt resource value: 0x7f05010f
			public static int ic_energy_half = 2131165455;
			
			// aapt resource value: 0x7f050110
			public static int ic_espresso = 2131165456;
			
			// aapt resource value: 0x7f050111
			public static int ic_espresso_macchiato = 2131165457;
			
			// aapt resource value: 0x7f050112
			public static int ic_height_adjustment_down = 2131165458;
			
			// aapt resource value: 0x7f050113
			public static int ic_height_adjustment_up = 2131165459;
			
			// aapt resource value: 0x7f050114
			public static int ic_heisse_milch = 2131165460;
			
			// aapt resource value: 0x7f050115
			public static int ic_heisswasser = 2131165461;
			
			// aapt resource value: 0x7f050116
			public static int ic_help = 2131165462;
			
			// aapt resource value: 0x7f050117
			public static int ic_info_appliances = 2131165463;
			
			// aapt resource value: 0x7f050118
			public static int ic_info_y = 2131165464;
			
			// aapt resource value: 0x7f050119
			public static int ic_kaffeekanne = 2131165465;
			
			// aapt resource value: 0x7f05011a
			public static int ic_latte_macchiato = 2131165466;
			
			// aapt resource value: 0x7f05011b
			public static int ic_launcher_background = 2131165467;
			
			// aapt resource value: 0x7f05011c
			public static int ic_light_bulb_fill = 2131165468;
			
			// aapt resource value: 0x7f05011d
			public static int ic_light_bulb_small = 2131165469;
			
			// aapt resource value: 0x7f05011e
			public static int ic_location = 2131165470;
			
			// aapt resource value: 0x7f05011f
			public static int ic_locked = 2131165471;
			
			// aapt resource value: 0x7f050120
			public static int ic_long_black = 2131165472;
			
			// aapt resource value: 0x7f050121
			public static int ic_mieleathome = 2131165473;
			
			// aapt resource value: 0x7f050122
			public static int ic_milchschaum = 2131165474;
			
			// aapt resource value: 0x7f050123
			public static int ic_mobile_control = 2131165475;
			
			// aapt resource value: 0x7f050124
			public static int ic_mobile_start = 2131165476;
			
			// aapt resource value: 0x7f050125
			public static int ic_mobile_start_grey = 2131165477;
			
			// aapt resource value: 0x7f050126
			public static int ic_navigate_before_white_24dp = 2131165478;
			
			// aapt resource value: 0x7f050127
			public static int ic_navigate_next_white_24dp = 2131165479;
			
			// aapt resource value: 0x7f050128
			public static int ic_onetouch_1_black = 2131165480;
			
			// aapt resource value: 0x7f050129
			public static int ic_onetouch_1_grey = 2131165481;
			
			// aapt resource value: 0x7f05012a
			public static int ic_onetouch_1_yellow = 2131165482;
			
			// aapt resource value: 0x7f05012b
			public static int ic_onetouch_2_black = 2131165483;
			
			// aapt resource value: 0x7f05012c
			public static int ic_onetouch_2_grey = 2131165484;
			
			// aapt resource value: 0x7f05012d
			public static int ic_onetouch_2_yellow = 2131165485;
			
			// aapt resource value: 0x7f05012e
			public static int ic_overflow_tabelle = 2131165486;
			
			// aapt resource value: 0x7f05012f
			public static int ic_overflow_tabelle_pressed = 2131165487;
			
			// aapt resource value: 0x7f050130
			public static int ic_pairing_01_betreiber = 2131165488;
			
			// aapt resource value: 0x7f050131
			public static int ic_pairing_02_zugang_ueber_code = 2131165489;
			
			// aapt resource value: 0x7f050132
			public static int ic_pairing_03_code = 2131165490;
			
			// aapt resource value: 0x7f050133
			public static int ic_pairing_04_externe_anwendung = 2131165491;
			
			// aapt resource value: 0x7f050134
			public static int ic_pairing_05_wahl_kom_modul = 2131165492;
			
			// aapt resource value: 0x7f050135
			public static int ic_pairing_06_internes_modul = 2131165493;
			
			// aapt resource value: 0x7f050136
			public static int ic_pairing_07_wlan = 2131165494;
			
			// aapt resource value: 0x7f050137
			public static int ic_pairing_08_einrichten = 2131165495;
			
			// aapt resource value: 0x7f050138
			public static int ic_pairing_09_modus = 2131165496;
			
			// aapt resource value: 0x7f050139
			public static int ic_powerdisk = 2131165497;
			
			// aapt resource value: 0x7f05013a
			public static int ic_refresh_icon = 2131165498;
			
			// aapt resource value: 0x7f05013b
			public static int ic_remote_activate = 2131165499;
			
			// aapt resource value: 0x7f05013c
			public static int ic_ristretto = 2131165500;
			
			// aapt resource value: 0x7f05013d
			public static int ic_search_white = 2131165501;
			
			// aapt resource value: 0x7f05013e
			public static int ic_settings_white = 2131165502;
			
			// aapt resource value: 0x7f05013f
			public static int ic_tabs = 2131165503;
			
			// aapt resource value: 0x7f050140
			public static int ic_tabs_big = 2131165504;
			
			// aapt resource value: 0x7f050141
			public static int ic_tea = 2131165505;
			
			// aapt resource value: 0x7f050142
			public static int ic_tempcontrol = 2131165506;
			
			// aapt resource value: 0x7f050143
			public static int ic_tempcontrol_level_1 = 2131165507;
			
			// aapt resource value: 0x7f050144
			public static int ic_tempcontrol_level_2 = 2131165508;
			
			// aapt resource value: 0x7f050145
			public static int ic_tempcontrol_level_3 = 2131165509;
			
			// aapt resource value: 0x7f050146
			public static int ic_warm_light = 2131165510;
			
			// aapt resource value: 0x7f050147
			public static int ic_warning_info = 2131165511;
			
			// aapt resource value: 0x7f050148
			public static int ic_water_empty = 2131165512;
			
			// aapt resource value: 0x7f050149
			public static int ic_water_full = 2131165513;
			
			// aapt resource value: 0x7f05014a
			public static int ic_water_half = 2131165514;
			
			// aapt resource value: 0x7f05014b
			public static int ic_wifi = 2131165515;
			
			// aapt resource value: 0x7f05014c
			public static int img_Backofen = 2131165516;
			
			// aapt resource value: 0x7f05014d
			public static int img_cm7_off = 2131165517;
			
			// aapt resource value: 0x7f05014e
			public static int img_combi_dampfgarer = 2131165518;
			
			// aapt resource value: 0x7f05014f
			public static int img_dampfgarer = 2131165519;
			
			// aapt resource value: 0x7f050150
			public static int img_dampfgarer_microwelle = 2131165520;
			
			// aapt resource value: 0x7f050151
			public static int img_dialogoven = 2131165521;
			
			// aapt resource value: 0x7f050152
			public static int img_gefrierschrank = 2131165522;
			
			// aapt resource value: 0x7f050153
			public static int img_geschirrspueler = 2131165523;
			
			// aapt resource value: 0x7f050154
			public static int img_haube = 2131165524;
			
			// aapt resource value: 0x7f050155
			public static int img_kaffeevollautomat = 2131165525;
			
			// aapt resource value: 0x7f050156
			public static int img_kochfeld = 2131165526;
			
			// aapt resource value: 0x7f050158
			public static int img_kuehlschrank_ = 2131165528;
			
			// aapt resource value: 0x7f050157
			public static int img_kuehl_gefrierer = 2131165527;
			
			// aapt resource value: 0x7f050159
			public static int img_trockner = 2131165529;
			
			// aapt resource value: 0x7f05015a
			public static int img_waschautomat = 2131165530;
			
			// aapt resource value: 0x7f05015b
			public static int img_waschtrockner = 2131165531;
			
			// aapt resource value: 0x7f05015c
			public static int img_washassistant = 2131165532;
			
			// aapt resource value: 0x7f05015d
			public static int img_weinschrank = 2131165533;
			
			// aapt resource value: 0x7f05015e
			public static int menu_dropdown_panel_torrito = 2131165534;
			
			// aapt resource value: 0x7f05015f
			public static int menu_icon_agreement = 2131165535;
			
			// aapt resource value: 0x7f050160
			public static int menu_icon_appliances = 2131165536;
			
			// aapt resource value: 0x7f050161
			public static int menu_icon_assistants = 2131165537;
			
			// aapt resource value: 0x7f050162
			public static int menu_icon_help = 2131165538;
			
			// aapt resource value: 0x7f050163
			public static int menu_icon_lexika = 2131165539;
			
			// aapt resource value: 0x7f050164
			public static int menu_icon_manuals = 2131165540;
			
			// aapt resource value: 0x7f050165
			public static int menu_icon_privacy = 2131165541;
			
			// aapt resource value: 0x7f050166
			public static int menu_icon_recipes = 2131165542;
			
			// aapt resource value: 0x7f050167
			public static int menu_icon_settings = 2131165543;
			
			// aapt resource value: 0x7f050168
			public static int menu_icon_shop = 2131165544;
			
			// aapt resource value: 0x7f050169
			public static int moduleicon_agreement = 2131165545;
			
			// aapt resource value: 0x7f05016a
			public static int moduleicon_appliances = 2131165546;
			
			// aapt resource value: 0x7f05016b
			public static int moduleicon_assistants = 2131165547;
			
			// aapt resource value: 0x7f05016c
			public static int moduleicon_contact_us = 2131165548;
			
			// aapt resource value: 0x7f05016d
			public static int moduleicon_help = 2131165549;
			
			// aapt resource value: 0x7f05016e
			public static int moduleicon_library = 2131165550;
			
			// aapt resource value: 0x7f05016f
			public static int moduleicon_manuals = 2131165551;
			
			// aapt resource value: 0x7f050170
			public static int moduleicon_order = 2131165552;
			
			// aapt resource value: 0x7f050171
			public static int moduleicon_privacy = 2131165553;
			
			// aapt resource value: 0x7f050172
			public static int moduleicon_recipes = 2131165554;
			
			// aapt resource value: 0x7f050173
			public static int moduleicon_settings = 2131165555;
			
			// aapt resource value: 0x7f050174
			public static int moduleicon_shop = 2131165556;
			
			// aapt resource value: 0x7f050175
			public static int navigation_empty_icon = 2131165557;
			
			// aapt resource value: 0x7f050176
			public static int notification_action_background = 2131165558;
			
			// aapt resource value: 0x7f050177
			public static int notification_bg = 2131165559;
			
			// aapt resource value: 0x7f050178
			public static int notification_bg_low = 2131165560;
			
			// aapt resource value: 0x7f050179
			public static int notification_bg_low_normal = 2131165561;
			
			// aapt resource value: 0x7f05017a
			public static int notification_bg_low_pressed = 2131165562;
			
			// aapt resource value: 0x7f05017b
			public static int notification_bg_normal = 2131165563;
			
			// aapt resource value: 0x7f05017c
			public static int notification_bg_normal_pressed = 2131165564;
			
			// aapt resource value: 0x7f05017d
			public static int notification_icon_background = 2131165565;
			
			// aapt resource value: 0x7f05017e
			public static int notification_template_icon_bg = 2131165566;
			
			// aapt resource value: 0x7f05017f
			public static int notification_template_icon_low_bg = 2131165567;
			
			// aapt resource value: 0x7f050180
			public static int notification_tile_bg = 2131165568;
			
			// aapt resource value: 0x7f050181
			public static int notify_panel_notification_icon_bg = 2131165569;
			
			// aapt resource value: 0x7f050182
			public static int pairing_appliance_local_connection_error = 2131165570;
			
			// aapt resource value: 0x7f050183
			public static int pairing_appliance_mounting_integrated = 2131165571;
			
			// aapt resource value: 0x7f050184
			public static int pairing_appliance_mounting_semi_integrated = 2131165572;
			
			// aapt resource value: 0x7f050185
			public static int pairing_cloud_connection_error = 2131165573;
			
			// aapt resource value: 0x7f050186
			public static int pairing_cm_appliance = 2131165574;
			
			// aapt resource value: 0x7f050187
			public static int pairing_cm_no_cloud = 2131165575;
			
			// aapt resource value: 0x7f050188
			public static int pairing_cm_no_wifi = 2131165576;
			
			// aapt resource value: 0x7f050189
			public static int pairing_cm_search = 2131165577;
			
			// aapt resource value: 0x7f05018a
			public static int pairing_cm_success = 2131165578;
			
			// aapt resource value: 0x7f05018b
			public static int pairing_connection_type_performance = 2131165579;
			
			// aapt resource value: 0x7f05018c
			public static int pairing_da_appliance = 2131165580;
			
			// aapt resource value: 0x7f05018d
			public static int pairing_da_cloud = 2131165581;
			
			// aapt resource value: 0x7f05018e
			public static int pairing_da_config = 2131165582;
			
			// aapt resource value: 0x7f05018f
			public static int pairing_da_no_cloud = 2131165583;
			
			// aapt resource value: 0x7f050190
			public static int pairing_da_no_wifi = 2131165584;
			
			// aapt resource value: 0x7f050191
			public static int pairing_da_search = 2131165585;
			
			// aapt resource value: 0x7f050192
			public static int pairing_da_success = 2131165586;
			
			// aapt resource value: 0x7f050193
			public static int pairing_da_wifi = 2131165587;
			
			// aapt resource value: 0x7f050194
			public static int pairing_do_appliance = 2131165588;
			
			// aapt resource value: 0x7f050195
			public static int pairing_do_cloud = 2131165589;
			
			// aapt resource value: 0x7f050196
			public static int pairing_do_config = 2131165590;
			
			// aapt resource value: 0x7f050197
			public static int pairing_do_no_cloud = 2131165591;
			
			// aapt resource value: 0x7f050198
			public static int pairing_do_no_wifi = 2131165592;
			
			// aapt resource value: 0x7f050199
			public static int pairing_do_search = 2131165593;
			
			// aapt resource value: 0x7f05019a
			public static int pairing_do_success = 2131165594;
			
			// aapt resource value: 0x7f05019b
			public static int pairing_do_wifi = 2131165595;
			
			// aapt resource value: 0x7f0501a8
			public static int pairing_enable_appliance_networking_cm_cm7750_1 = 2131165608;
			
			// aapt resource value: 0x7f0501a9
			public static int pairing_enable_appliance_networking_cm_cm7750_2 = 2131165609;
			
			// aapt resource value: 0x7f0501aa
			public static int pairing_enable_appliance_networking_cm_cm7750_3 = 2131165610;
			
			// aapt resource value: 0x7f0501ab
			public static int pairing_enable_appliance_networking_cm_cm7750_4 = 2131165611;
			
			// aapt resource value: 0x7f0501ac
			public static int pairing_enable_appliance_networking_cm_cm7750_5 = 2131165612;
			
			// aapt resource value: 0x7f0501ad
			public static int pairing_enable_appliance_networking_cm_cm7750_6 = 2131165613;
			
			// aapt resource value: 0x7f0501ae
			public static int pairing_enable_appliance_networking_cm_cm7750_7 = 2131165614;
			
			// aapt resource value: 0x7f0501af
			public static int pairing_enable_appliance_networking_cm_cm7750_8 = 2131165615;
			
			// aapt resource value: 0x7f0501b0
			public static int pairing_enable_appliance_networking_da_da6498_1 = 2131165616;
			
			// aapt resource value: 0x7f0501b1
			public static int pairing_enable_appliance_networking_da_da6498_2 = 2131165617;
			
			// aapt resource value: 0x7f0501b2
			public static int pairing_enable_appliance_networking_da_da6498_3 = 2131165618;
			
			// aapt resource value: 0x7f0501b3
			public static int pairing_enable_appliance_networking_da_da6498_4 = 2131165619;
			
			// aapt resource value: 0x7f0501b4
			public static int pairing_enable_appliance_networking_da_da6498_5 = 2131165620;
			
			// aapt resource value: 0x7f0501b5
			public static int pairing_enable_appliance_networking_da_da6498_6 = 2131165621;
			
			// aapt resource value: 0x7f0501b6
			public static int pairing_enable_appliance_networking_da_da7198_1 = 2131165622;
			
			// aapt resource value: 0x7f0501b7
			public static int pairing_enable_appliance_networking_da_da7198_2 = 2131165623;
			
			// aapt resource value: 0x7f0501b8
			public static int pairing_enable_appliance_networking_da_da7198_3 = 2131165624;
			
			// aapt resource value: 0x7f0501b9
			public static int pairing_enable_appliance_networking_da_da7198_4 = 2131165625;
			
			// aapt resource value: 0x7f0501ba
			public static int pairing_enable_appliance_networking_da_da7198_5 = 2131165626;
			
			// aapt resource value: 0x7f0501bb
			public static int pairing_enable_appliance_networking_da_da7198_6 = 2131165627;
			
			// aapt resource value: 0x7f0501bc
			public static int pairing_enable_appliance_networking_do_do6860_1 = 2131165628;
			
			// aapt resource value: 0x7f0501bd
			public static int pairing_enable_appliance_networking_do_do6860_10 = 2131165629;
			
			// aapt resource value: 0x7f0501be
			public static int pairing_enable_appliance_networking_do_do6860_2 = 2131165630;
			
			// aapt resource value: 0x7f0501bf
			public static int pairing_enable_appliance_networking_do_do6860_3 = 2131165631;
			
			// aapt resource value: 0x7f0501c0
			public static int pairing_enable_appliance_networking_do_do6860_4 = 2131165632;
			
			// aapt resource value: 0x7f0501c1
			public static int pairing_enable_appliance_networking_do_do6860_5 = 2131165633;
			
			// aapt resource value: 0x7f0501c2
			public static int pairing_enable_appliance_networking_do_do6860_6 = 2131165634;
			
			// aapt resource value: 0x7f0501c3
			public static int pairing_enable_appliance_networking_do_do6860_7 = 2131165635;
			
			// aapt resource value: 0x7f0501c4
			public static int pairing_enable_appliance_networking_do_do6860_8 = 2131165636;
			
			// aapt resource value: 0x7f0501c5
			public static int pairing_enable_appliance_networking_do_do6860_9 = 2131165637;
			
			// aapt resource value: 0x7f0501c6
			public static int pairing_enable_appliance_networking_gsa_g682x_1 = 2131165638;
			
			// aapt resource value: 0x7f0501c7
			public static int pairing_enable_appliance_networking_gsa_g682x_2 = 2131165639;
			
			// aapt resource value: 0x7f0501c8
			public static int pairing_enable_appliance_networking_gsa_g682x_3 = 2131165640;
			
			// aapt resource value: 0x7f0501c9
			public static int pairing_enable_appliance_networking_gsa_g682x_4 = 2131165641;
			
			// aapt resource value: 0x7f0501ca
			public static int pairing_enable_appliance_networking_gsa_g682x_5 = 2131165642;
			
			// aapt resource value: 0x7f0501cb
			public static int pairing_enable_appliance_networking_gsa_g682x_6 = 2131165643;
			
			// aapt resource value: 0x7f0501cc
			public static int pairing_enable_appliance_networking_gsa_g682x_7 = 2131165644;
			
			// aapt resource value: 0x7f0501cd
			public static int pairing_enable_appliance_networking_gsa_g682x_8 = 2131165645;
			
			// aapt resource value: 0x7f0501ce
			public static int pairing_enable_appliance_networking_gsa_g682x_9 = 2131165646;
			
			// aapt resource value: 0x7f0501cf
			public static int pairing_enable_appliance_networking_gsa_g684x_1 = 2131165647;
			
			// aapt resource value: 0x7f0501d0
			public static int pairing_enable_appliance_networking_gsa_g684x_10 = 2131165648;
			
			// aapt resource value: 0x7f0501d1
			public static int pairing_enable_appliance_networking_gsa_g684x_11 = 2131165649;
			
			// aapt resource value: 0x7f0501d2
			public static int pairing_enable_appliance_networking_gsa_g684x_2 = 2131165650;
			
			// aapt resource value: 0x7f0501d3
			public static int pairing_enable_appliance_networking_gsa_g684x_3 = 2131165651;
			
			// aapt resource value: 0x7f0501d4
			public static int pairing_enable_appliance_networking_gsa_g684x_4 = 2131165652;
			
			// aapt resource value: 0x7f0501d5
			public static int pairing_enable_appliance_networking_gsa_g684x_5 = 2131165653;
			
			// aapt resource value: 0x7f0501d6
			public static int pairing_enable_appliance_networking_gsa_g684x_6 = 2131165654;
			
			// aapt resource value: 0x7f0501d7
			public static int pairing_enable_appliance_networking_gsa_g684x_7 = 2131165655;
			
			// aapt resource value: 0x7f0501d8
			public static int pairing_enable_appliance_networking_gsa_g684x_8 = 2131165656;
			
			// aapt resource value: 0x7f0501d9
			public static int pairing_enable_appliance_networking_gsa_g684x_9 = 2131165657;
			
			// aapt resource value: 0x7f0501da
			public static int pairing_enable_appliance_networking_gsa_g692x_1 = 2131165658;
			
			// aapt resource value: 0x7f0501db
			public static int pairing_enable_appliance_networking_gsa_g692x_2 = 2131165659;
			
			// aapt resource value: 0x7f0501dc
			public static int pairing_enable_appliance_networking_gsa_g692x_3 = 2131165660;
			
			// aapt resource value: 0x7f0501dd
			public static int pairing_enable_appliance_networking_gsa_g692x_4 = 2131165661;
			
			// aapt resource value: 0x7f0501de
			public static int pairing_enable_appliance_networking_gsa_g692x_5 = 2131165662;
			
			// aapt resource value: 0x7f0501df
			public static int pairing_enable_appliance_networking_gsa_g692x_6 = 2131165663;
			
			// aapt resource value: 0x7f0501e0
			public static int pairing_enable_appliance_networking_gsa_g692x_7 = 2131165664;
			
			// aapt resource value: 0x7f0501e1
			public static int pairing_enable_appliance_networking_gsa_g692x_8 = 2131165665;
			
			// aapt resource value: 0x7f0501e2
			public static int pairing_enable_appliance_networking_gsa_g692x_9 = 2131165666;
			
			// aapt resource value: 0x7f0501e3
			public static int pairing_enable_appliance_networking_gsa_g699x_1 = 2131165667;
			
			// aapt resource value: 0x7f0501e4
			public static int pairing_enable_appliance_networking_gsa_g699x_2 = 2131165668;
			
			// aapt resource value: 0x7f0501e5
			public static int pairing_enable_appliance_networking_gsa_g699x_3 = 2131165669;
			
			// aapt resource value: 0x7f0501e6
			public static int pairing_enable_appliance_networking_gsa_g699x_4 = 2131165670;
			
			// aapt resource value: 0x7f0501e7
			public static int pairing_enable_appliance_networking_gsa_g699x_5 = 2131165671;
			
			// aapt resource value: 0x7f0501e8
			public static int pairing_enable_appliance_networking_gsa_g699x_6 = 2131165672;
			
			// aapt resource value: 0x7f0501e9
			public static int pairing_enable_appliance_networking_gsa_g699x_7 = 2131165673;
			
			// aapt resource value: 0x7f0501ea
			public static int pairing_enable_appliance_networking_gsa_g699x_8 = 2131165674;
			
			// aapt resource value: 0x7f0501eb
			public static int pairing_enable_appliance_networking_gsa_g699x_9 = 2131165675;
			
			// aapt resource value: 0x7f0501ec
			public static int pairing_enable_appliance_networking_gsa_g731x_g751x_de_1 = 2131165676;
			
			// aapt resource value: 0x7f0501ed
			public static int pairing_enable_appliance_networking_gsa_g731x_g751x_de_2 = 2131165677;
			
			// aapt resource value: 0x7f0501ee
			public static int pairing_enable_appliance_networking_gsa_g731x_g751x_de_3 = 2131165678;
			
			// aapt resource value: 0x7f0501ef
			public static int pairing_enable_appliance_networking_gsa_g731x_g751x_de_4 = 2131165679;
			
			// aapt resource value: 0x7f0501f0
			public static int pairing_enable_appliance_networking_gsa_g731x_g751x_de_5 = 2131165680;
			
			// aapt resource value: 0x7f0501f1
			public static int pairing_enable_appliance_networking_gsa_g731x_g751x_de_6 = 2131165681;
			
			// aapt resource value: 0x7f0501f2
			public static int pairing_enable_appliance_networking_gsa_g731x_g751x_de_7 = 2131165682;
			
			// aapt resource value: 0x7f0501f3
			public static int pairing_enable_appliance_networking_gsa_g731x_g751x_de_8 = 2131165683;
			
			// aapt resource value: 0x7f0501f4
			public static int pairing_enable_appliance_networking_gsa_g731x_g751x_de_9 = 2131165684;
			
			// aapt resource value: 0x7f0501f5
			public static int pairing_enable_appliance_networking_gsa_g736x_g756x_de_1 = 2131165685;
			
			// aapt resource value: 0x7f0501f6
			public static int pairing_enable_appliance_networking_gsa_g736x_g756x_de_2 = 2131165686;
			
			// aapt resource value: 0x7f0501f7
			public static int pairing_enable_appliance_networking_gsa_g736x_g756x_de_3 = 2131165687;
			
			// aapt resource value: 0x7f0501f8
			public static int pairing_enable_appliance_networking_gsa_g736x_g756x_de_4 = 2131165688;
			
			// aapt resource value: 0x7f0501f9
			public static int pairing_enable_appliance_networking_gsa_g736x_g756x_de_5 = 2131165689;
			
			// aapt resource value: 0x7f0501fa
			public static int pairing_enable_appliance_networking_gsa_g736x_g756x_de_6 = 2131165690;
			
			// aapt resource value: 0x7f0501fb
			public static int pairing_enable_appliance_networking_gsa_g736x_g756x_de_7 = 2131165691;
			
			// aapt resource value: 0x7f0501fc
			public static int pairing_enable_appliance_networking_gsa_g736x_g756x_de_8 = 2131165692;
			
			// aapt resource value: 0x7f0501fd
			public static int pairing_enable_appliance_networking_gsa_g736x_g756x_de_9 = 2131165693;
			
			// aapt resource value: 0x7f0501fe
			public static int pairing_enable_appliance_networking_integrated_1 = 2131165694;
			
			// aapt resource value: 0x7f0501ff
			public static int pairing_enable_appliance_networking_integrated_2 = 2131165695;
			
			// aapt resource value: 0x7f050200
			public static int pairing_enable_appliance_networking_integrated_3 = 2131165696;
			
			// aapt resource value: 0x7f050201
			public static int pairing_enable_appliance_networking_integrated_4 = 2131165697;
			
			// aapt resource value: 0x7f050202
			public static int pairing_enable_appliance_networking_km_km654x_1 = 2131165698;
			
			// aapt resource value: 0x7f050203
			public static int pairing_enable_appliance_networking_km_km654x_2 = 2131165699;
			
			// aapt resource value: 0x7f050204
			public static int pairing_enable_appliance_networking_km_km654x_3 = 2131165700;
			
			// aapt resource value: 0x7f050205
			public static int pairing_enable_appliance_networking_km_km654x_4 = 2131165701;
			
			// aapt resource value: 0x7f050206
			public static int pairing_enable_appliance_networking_km_km654x_5 = 2131165702;
			
			// aapt resource value: 0x7f050207
			public static int pairing_enable_appliance_networking_km_km656x_1 = 2131165703;
			
			// aapt resource value: 0x7f050208
			public static int pairing_enable_appliance_networking_km_km656x_2 = 2131165704;
			
			// aapt resource value: 0x7f050209
			public static int pairing_enable_appliance_networking_km_km656x_3 = 2131165705;
			
			// aapt resource value: 0x7f05020a
			public static int pairing_enable_appliance_networking_km_km656x_4 = 2131165706;
			
			// aapt resource value: 0x7f05020b
			public static int pairing_enable_appliance_networking_km_km656x_5 = 2131165707;
			
			// aapt resource value: 0x7f05020c
			public static int pairing_enable_appliance_networking_semi_integrated_1 = 2131165708;
			
			// aapt resource value: 0x7f05020d
			public static int pairing_enable_appliance_networking_semi_integrated_2 = 2131165709;
			
			// aapt resource value: 0x7f05020e
			public static int pairing_enable_appliance_networking_semi_integrated_3 = 2131165710;
			
			// aapt resource value: 0x7f05020f
			public static int pairing_enable_appliance_networking_semi_integrated_4 = 2131165711;
			
			// aapt resource value: 0x7f050210
			public static int pairing_enable_appliance_networking_wma_w1f_1 = 2131165712;
			
			// aapt resource value: 0x7f050211
			public static int pairing_enable_appliance_networking_wma_w1f_2 = 2131165713;
			
			// aapt resource value: 0x7f050212
			public static int pairing_enable_appliance_networking_wma_w1f_3 = 2131165714;
			
			// aapt resource value: 0x7f050213
			public static int pairing_enable_appliance_networking_wma_w1f_4 = 2131165715;
			
			// aapt resource value: 0x7f050214
			public static int pairing_enable_appliance_networking_wma_w1f_5 = 2131165716;
			
			// aapt resource value: 0x7f050215
			public static int pairing_enable_appliance_networking_wma_w1f_6 = 2131165717;
			
			// aapt resource value: 0x7f050216
			public static int pairing_enable_appliance_networking_wma_w1f_7 = 2131165718;
			
			// aapt resource value: 0x7f050217
			public static int pairing_enable_appliance_networking_wma_w1f_8 = 2131165719;
			
			// aapt resource value: 0x7f050218
			public static int pairing_enable_appliance_networking_wma_w1f_9 = 2131165720;
			
			// aapt resource value: 0x7f05019c
			public static int pairing_enable_appliance_networking__t1fw1f_1 = 2131165596;
			
			// aapt resource value: 0x7f05019d
			public static int pairing_enable_appliance_networking__t1fw1f_10 = 2131165597;
			
			// aapt resource value: 0x7f05019e
			public static int pairing_enable_appliance_networking__t1fw1f_11 = 2131165598;
			
			// aapt resource value: 0x7f05019f
			public static int pairing_enable_appliance_networking__t1fw1f_12 = 2131165599;
			
			// aapt resource value: 0x7f0501a0
			public static int pairing_enable_appliance_networking__t1fw1f_2 = 2131165600;
			
			// aapt resource value: 0x7f0501a1
			public static int pairing_enable_appliance_networking__t1fw1f_3 = 2131165601;
			
			// aapt resource value: 0x7f0501a2
			public static int pairing_enable_appliance_networking__t1fw1f_4 = 2131165602;
			
			// aapt resource value: 0x7f0501a3
			public static int pairing_enable_appliance_networking__t1fw1f_5 = 2131165603;
			
			// aapt resource value: 0x7f0501a4
			public static int pairing_enable_appliance_networking__t1fw1f_6 = 2131165604;
			
			// aapt resource value: 0x7f0501a5
			public static int pairing_enable_appliance_networking__t1fw1f_7 = 2131165605;
			
			// aapt resource value: 0x7f0501a6
			public static int pairing_enable_appliance_networking__t1fw1f_8 = 2131165606;
			
			// aapt resource value: 0x7f0501a7
			public static int pairing_enable_appliance_networking__t1fw1f_9 = 2131165607;
			
			// aapt resource value: 0x7f050219
			public static int pairing_fabrication_number = 2131165721;
			
			// aapt resource value: 0x7f05021a
			public static int pairing_fabrication_number_cm = 2131165722;
			
			// aapt resource value: 0x7f05021b
			public static int pairing_fabrication_number_da_da6498 = 2131165723;
			
			// aapt resource value: 0x7f05021c
			public static int pairing_fabrication_number_da_da7198 = 2131165724;
			
			// aapt resource value: 0x7f05021d
			public static int pairing_fabrication_number_do = 2131165725;
			
			// aapt resource value: 0x7f05021e
			public static int pairing_fabrication_number_gsa = 2131165726;
			
			// aapt resource value: 0x7f05021f
			public static int pairing_fabrication_number_km = 2131165727;
			
			// aapt resource value: 0x7f050220
			public static int pairing_fabrication_number_tr = 2131165728;
			
			// aapt resource value: 0x7f050221
			public static int pairing_fabrication_number_wa = 2131165729;
			
			// aapt resource value: 0x7f050222
			public static int pairing_find_appliance_model_name_cm = 2131165730;
			
			// aapt resource value: 0x7f050223
			public static int pairing_find_appliance_model_name_da_da6498 = 2131165731;
			
			// aapt resource value: 0x7f050224
			public static int pairing_find_appliance_model_name_gsa = 2131165732;
			
			// aapt resource value: 0x7f050225
			public static int pairing_find_appliance_model_name_km = 2131165733;
			
			// aapt resource value: 0x7f050226
			public static int pairing_find_appliance_model_name_tr = 2131165734;
			
			// aapt resource value: 0x7f050227
			public static int pairing_find_appliance_model_name_wa = 2131165735;
			
			// aapt resource value: 0x7f050228
			public static int pairing_gateway_appliance = 2131165736;
			
			// aapt resource value: 0x7f050229
			public static int pairing_gateway_cloud = 2131165737;
			
			// aapt resource value: 0x7f05022a
			public static int pairing_gateway_config = 2131165738;
			
			// aapt resource value: 0x7f05022b
			public static int pairing_gateway_no_cloud = 2131165739;
			
			// aapt resource value: 0x7f05022c
			public static int pairing_gateway_no_wifi = 2131165740;
			
			// aapt resource value: 0x7f05022d
			public static int pairing_gateway_search = 2131165741;
			
			// aapt resource value: 0x7f05022e
			public static int pairing_gateway_success = 2131165742;
			
			// aapt resource value: 0x7f05022f
			public static int pairing_gateway_wifi = 2131165743;
			
			// aapt resource value: 0x7f050230
			public static int pairing_generic_appliance = 2131165744;
			
			// aapt resource value: 0x7f050231
			public static int pairing_generic_cloud = 2131165745;
			
			// aapt resource value: 0x7f050232
			public static int pairing_generic_config = 2131165746;
			
			// aapt resource value: 0x7f050233
			public static int pairing_generic_no_cloud = 2131165747;
			
			// aapt resource value: 0x7f050234
			public static int pairing_generic_no_wifi = 2131165748;
			
			// aapt resource value: 0x7f050235
			public static int pairing_generic_search = 2131165749;
			
			// aapt resource value: 0x7f050236
			public static int pairing_generic_success = 2131165750;
			
			// aapt resource value: 0x7f050237
			public static int pairing_generic_wifi = 2131165751;
			
			// aapt resource value: 0x7f050238
			public static int pairing_gsa_appliance = 2131165752;
			
			// aapt resource value: 0x7f050239
			public static int pairing_gsa_cloud = 2131165753;
			
			// aapt resource value: 0x7f05023a
			public static int pairing_gsa_config = 2131165754;
			
			// aapt resource value: 0x7f05023b
			public static int pairing_gsa_no_cloud = 2131165755;
			
			// aapt resource value: 0x7f05023c
			public static int pairing_gsa_no_wifi = 2131165756;
			
			// aapt resource value: 0x7f05023d
			public static int pairing_gsa_search = 2131165757;
			
			// aapt resource value: 0x7f05023e
			public static int pairing_gsa_success = 2131165758;
			
			// aapt resource value: 0x7f05023f
			public static int pairing_gsa_wifi = 2131165759;
			
			// aapt resource value: 0x7f050240
			public static int pairing_icon_close = 2131165760;
			
			// aapt resource value: 0x7f050241
			public static int pairing_km_appliance = 2131165761;
			
			// aapt resource value: 0x7f050242
			public static int pairing_km_no_cloud = 2131165762;
			
			// aapt resource value: 0x7f050243
			public static int pairing_km_no_wifi = 2131165763;
			
			// aapt resource value: 0x7f050244
			public static int pairing_km_search = 2131165764;
			
			// aapt resource value: 0x7f050245
			public static int pairing_km_success = 2131165765;
			
			// aapt resource value: 0x7f050246
			public static int pairing_pair_appliance = 2131165766;
			
			// aapt resource value: 0x7f050247
			public static int pairing_performance_01 = 2131165767;
			
			// aapt resource value: 0x7f050248
			public static int pairing_performance_02 = 2131165768;
			
			// aapt resource value: 0x7f050249
			public static int pairing_performance_03 = 2131165769;
			
			// aapt resource value: 0x7f05024a
			public static int pairing_performance_04 = 2131165770;
			
			// aapt resource value: 0x7f05024b
			public static int pairing_performance_05 = 2131165771;
			
			// aapt resource value: 0x7f05024c
			public static int pairing_performance_06 = 2131165772;
			
			// aapt resource value: 0x7f05024d
			public static int pairing_pg8130_step1 = 2131165773;
			
			// aapt resource value: 0x7f05024e
			public static int pairing_pg8130_step2 = 2131165774;
			
			// aapt resource value: 0x7f05024f
			public static int pairing_pg8130_step3 = 2131165775;
			
			// aapt resource value: 0x7f050250
			public static int pairing_pg8130_step4 = 2131165776;
			
			// aapt resource value: 0x7f050251
			public static int pairing_pg8133_step1 = 2131165777;
			
			// aapt resource value: 0x7f050252
			public static int pairing_pg8133_step2 = 2131165778;
			
			// aapt resource value: 0x7f050253
			public static int pairing_pg8133_step3 = 2131165779;
			
			// aapt resource value: 0x7f050254
			public static int pairing_pg8133_step4 = 2131165780;
			
			// aapt resource value: 0x7f050262
			public static int pairing_reset_appliance_cm_cm7750_1 = 2131165794;
			
			// aapt resource value: 0x7f050263
			public static int pairing_reset_appliance_cm_cm7750_2 = 2131165795;
			
			// aapt resource value: 0x7f050264
			public static int pairing_reset_appliance_cm_cm7750_3 = 2131165796;
			
			// aapt resource value: 0x7f050265
			public static int pairing_reset_appliance_cm_cm7750_4 = 2131165797;
			
			// aapt resource value: 0x7f050266
			public static int pairing_reset_appliance_cm_cm7750_5 = 2131165798;
			
			// aapt resource value: 0x7f050267
			public static int pairing_reset_appliance_cm_cm7750_6 = 2131165799;
			
			// aapt resource value: 0x7f050268
			public static int pairing_reset_appliance_cm_cm7750_7 = 2131165800;
			
			// aapt resource value: 0x7f050269
			public static int pairing_reset_appliance_cm_cm7750_8 = 2131165801;
			
			// aapt resource value: 0x7f05026a
			public static int pairing_reset_appliance_da_da6498_1 = 2131165802;
			
			// aapt resource value: 0x7f05026b
			public static int pairing_reset_appliance_da_da6498_2 = 2131165803;
			
			// aapt resource value: 0x7f05026c
			public static int pairing_reset_appliance_da_da6498_3 = 2131165804;
			
			// aapt resource value: 0x7f05026d
			public static int pairing_reset_appliance_da_da6498_4 = 2131165805;
			
			// aapt resource value: 0x7f05026e
			public static int pairing_reset_appliance_da_da6498_5 = 2131165806;
			
			// aapt resource value: 0x7f05026f
			public static int pairing_reset_appliance_da_da6498_6 = 2131165807;
			
			// aapt resource value: 0x7f050270
			public static int pairing_reset_appliance_da_da6498_7 = 2131165808;
			
			// aapt resource value: 0x7f050271
			public static int pairing_reset_appliance_da_da7198_1 = 2131165809;
			
			// aapt resource value: 0x7f050272
			public static int pairing_reset_appliance_da_da7198_2 = 2131165810;
			
			// aapt resource value: 0x7f050273
			public static int pairing_reset_appliance_da_da7198_3 = 2131165811;
			
			// aapt resource value: 0x7f050274
			public static int pairing_reset_appliance_da_da7198_4 = 2131165812;
			
			// aapt resource value: 0x7f050275
			public static int pairing_reset_appliance_da_da7198_5 = 2131165813;
			
			// aapt resource value: 0x7f050276
			public static int pairing_reset_appliance_da_da7198_6 = 2131165814;
			
			// aapt resource value: 0x7f050277
			public static int pairing_reset_appliance_da_da7198_7 = 2131165815;
			
			// aapt resource value: 0x7f050278
			public static int pairing_reset_appliance_do_do6860_1 = 2131165816;
			
			// aapt resource value: 0x7f050279
			public static int pairing_reset_appliance_do_do6860_10 = 2131165817;
			
			// aapt resource value: 0x7f05027a
			public static int pairing_reset_appliance_do_do6860_2 = 2131165818;
			
			// aapt resource value: 0x7f05027b
			public static int pairing_reset_appliance_do_do6860_3 = 2131165819;
			
			// aapt resource value: 0x7f05027c
			public static int pairing_reset_appliance_do_do6860_4 = 2131165820;
			
			// aapt resource value: 0x7f05027d
			public static int pairing_reset_appliance_do_do6860_5 = 2131165821;
			
			// aapt resource value: 0x7f05027e
			public static int pairing_reset_appliance_do_do6860_6 = 2131165822;
			
			// aapt resource value: 0x7f05027f
			public static int pairing_reset_appliance_do_do6860_7 = 2131165823;
			
			// aapt resource value: 0x7f050280
			public static int pairing_reset_appliance_do_do6860_8 = 2131165824;
			
			// aapt resource value: 0x7f050281
			public static int pairing_reset_appliance_do_do6860_9 = 2131165825;
			
			// aapt resource value: 0x7f050282
			public static int pairing_reset_appliance_gsa_g682x_1 = 2131165826;
			
			// aapt resource value: 0x7f050283
			public static int pairing_reset_appliance_gsa_g682x_10 = 2131165827;
			
			// aapt resource value: 0x7f050284
			public static int pairing_reset_appliance_gsa_g682x_11 = 2131165828;
			
			// aapt resource value: 0x7f050285
			public static int pairing_reset_appliance_gsa_g682x_12 = 2131165829;
			
			// aapt resource value: 0x7f050286
			public static int pairing_reset_appliance_gsa_g682x_13 = 2131165830;
			
			// aapt resource value: 0x7f050287
			public static int pairing_reset_appliance_gsa_g682x_2 = 2131165831;
			
			// aapt resource value: 0x7f050288
			public static int pairing_reset_appliance_gsa_g682x_3 = 2131165832;
			
			// aapt resource value: 0x7f050289
			public static int pairing_reset_appliance_gsa_g682x_4 = 2131165833;
			
			// aapt resource value: 0x7f05028a
			public static int pairing_reset_appliance_gsa_g682x_5 = 2131165834;
			
			// aapt resource value: 0x7f05028b
			public static int pairing_reset_appliance_gsa_g682x_6 = 2131165835;
			
			// aapt resource value: 0x7f05028c
			public static int pairing_reset_appliance_gsa_g682x_7 = 2131165836;
			
			// aapt resource value: 0x7f05028d
			public static int pairing_reset_appliance_gsa_g682x_8 = 2131165837;
			
			// aapt resource value: 0x7f05028e
			public static int pairing_reset_appliance_gsa_g682x_9 = 2131165838;
			
			// aapt resource value: 0x7f05028f
			public static int pairing_reset_appliance_gsa_g684x_1 = 2131165839;
			
			// aapt resource value: 0x7f050290
			public static int pairing_reset_appliance_gsa_g684x_10 = 2131165840;
			
			// aapt resource value: 0x7f050291
			public static int pairing_reset_appliance_gsa_g684x_11 = 2131165841;
			
			// aapt resource value: 0x7f050292
			public static int pairing_reset_appliance_gsa_g684x_12 = 2131165842;
			
			// aapt resource value: 0x7f050293
			public static int pairing_reset_appliance_gsa_g684x_13 = 2131165843;
			
			// aapt resource value: 0x7f050294
			public static int pairing_reset_appliance_gsa_g684x_14 = 2131165844;
			
			// aapt resource value: 0x7f050295
			public static int pairing_reset_appliance_gsa_g684x_15 = 2131165845;
			
			// aapt resource value: 0x7f050296
			public static int pairing_reset_appliance_gsa_g684x_2 = 2131165846;
			
			// aapt resource value: 0x7f050297
			public static int pairing_reset_appliance_gsa_g684x_3 = 2131165847;
			
			// aapt resource value: 0x7f050298
			public static int pairing_reset_appliance_gsa_g684x_4 = 2131165848;
			
			// aapt resource value: 0x7f050299
			public static int pairing_reset_appliance_gsa_g684x_5 = 2131165849;
			
			// aapt resource value: 0x7f05029a
			public static int pairing_reset_appliance_gsa_g684x_6 = 2131165850;
			
			// aapt resource value: 0x7f05029b
			public static int pairing_reset_appliance_gsa_g684x_7 = 2131165851;
			
			// aapt resource value: 0x7f05029c
			public static int pairing_reset_appliance_gsa_g684x_8 = 2131165852;
			
			// aapt resource value: 0x7f05029d
			public static int pairing_reset_appliance_gsa_g684x_9 = 2131165853;
			
			// aapt resource value: 0x7f05029e
			public static int pairing_reset_appliance_gsa_g692x_1 = 2131165854;
			
			// aapt resource value: 0x7f05029f
			public static int pairing_reset_appliance_gsa_g692x_10 = 2131165855;
			
			// aapt resource value: 0x7f0502a0
			public static int pairing_reset_appliance_gsa_g692x_11 = 2131165856;
			
			// aapt resource value: 0x7f0502a1
			public static int pairing_reset_appliance_gsa_g692x_2 = 2131165857;
			
			// aapt resource value: 0x7f0502a2
			public static int pairing_reset_appliance_gsa_g692x_3 = 2131165858;
			
			// aapt resource value: 0x7f0502a3
			public static int pairing_reset_appliance_gsa_g692x_4 = 2131165859;
			
			// aapt resource value: 0x7f0502a4
			public static int pairing_reset_appliance_gsa_g692x_5 = 2131165860;
			
			// aapt resource value: 0x7f0502a5
			public static int pairing_reset_appliance_gsa_g692x_6 = 2131165861;
			
			// aapt resource value: 0x7f0502a6
			public static int pairing_reset_appliance_gsa_g692x_7 = 2131165862;
			
			// aapt resource value: 0x7f0502a7
			public static int pairing_reset_appliance_gsa_g692x_8 = 2131165863;
			
			// aapt resource value: 0x7f0502a8
			public static int pairing_reset_appliance_gsa_g692x_9 = 2131165864;
			
			// aapt resource value: 0x7f0502a9
			public static int pairing_reset_appliance_gsa_g699x_1 = 2131165865;
			
			// aapt resource value: 0x7f0502aa
			public static int pairing_reset_appliance_gsa_g699x_10 = 2131165866;
			
			// aapt resource value: 0x7f0502ab
			public static int pairing_reset_appliance_gsa_g699x_11 = 2131165867;
			
			// aapt resource value: 0x7f0502ac
			public static int pairing_reset_appliance_gsa_g699x_2 = 2131165868;
			
			// aapt resource value: 0x7f0502ad
			public static int pairing_reset_appliance_gsa_g699x_3 = 2131165869;
			
			// aapt resource value: 0x7f0502ae
			public static int pairing_reset_appliance_gsa_g699x_4 = 2131165870;
			
			// aapt resource value: 0x7f0502af
			public static int pairing_reset_appliance_gsa_g699x_5 = 2131165871;
			
			// aapt resource value: 0x7f0502b0
			public static int pairing_reset_appliance_gsa_g699x_6 = 2131165872;
			
			// aapt resource value: 0x7f0502b1
			public static int pairing_reset_appliance_gsa_g699x_7 = 2131165873;
			
			// aapt resource value: 0x7f0502b2
			public static int pairing_reset_appliance_gsa_g699x_8 = 2131165874;
			
			// aapt resource value: 0x7f0502b3
			public static int pairing_reset_appliance_gsa_g699x_9 = 2131165875;
			
			// aapt resource value: 0x7f0502b4
			public static int pairing_reset_appliance_integrated_1 = 2131165876;
			
			// aapt resource value: 0x7f0502b5
			public static int pairing_reset_appliance_integrated_2 = 2131165877;
			
			// aapt resource value: 0x7f0502b6
			public static int pairing_reset_appliance_integrated_3 = 2131165878;
			
			// aapt resource value: 0x7f0502b7
			public static int pairing_reset_appliance_integrated_4 = 2131165879;
			
			// aapt resource value: 0x7f0502b8
			public static int pairing_reset_appliance_integrated_5 = 2131165880;
			
			// aapt resource value: 0x7f0502b9
			public static int pairing_reset_appliance_integrated_6 = 2131165881;
			
			// aapt resource value: 0x7f0502ba
			public static int pairing_reset_appliance_km_km654x_1 = 2131165882;
			
			// aapt resource value: 0x7f0502bb
			public static int pairing_reset_appliance_km_km654x_2 = 2131165883;
			
			// aapt resource value: 0x7f0502bc
			public static int pairing_reset_appliance_km_km654x_3 = 2131165884;
			
			// aapt resource value: 0x7f0502bd
			public static int pairing_reset_appliance_km_km654x_4 = 2131165885;
			
			// aapt resource value: 0x7f0502be
			public static int pairing_reset_appliance_km_km656x_1 = 2131165886;
			
			// aapt resource value: 0x7f0502bf
			public static int pairing_reset_appliance_km_km656x_2 = 2131165887;
			
			// aapt resource value: 0x7f0502c0
			public static int pairing_reset_appliance_km_km656x_3 = 2131165888;
			
			// aapt resource value: 0x7f0502c1
			public static int pairing_reset_appliance_km_km656x_4 = 2131165889;
			
			// aapt resource value: 0x7f0502c2
			public static int pairing_reset_appliance_networking_gsa_g731x_g751x_de_1 = 2131165890;
			
			// aapt resource value: 0x7f0502c3
			public static int pairing_reset_appliance_networking_gsa_g731x_g751x_de_2 = 2131165891;
			
			// aapt resource value: 0x7f0502c4
			public static int pairing_reset_appliance_networking_gsa_g731x_g751x_de_3 = 2131165892;
			
			// aapt resource value: 0x7f0502c5
			public static int pairing_reset_appliance_networking_gsa_g731x_g751x_de_4 = 2131165893;
			
			// aapt resource value: 0x7f0502c6
			public static int pairing_reset_appliance_networking_gsa_g731x_g751x_de_5 = 2131165894;
			
			// aapt resource value: 0x7f0502c7
			public static int pairing_reset_appliance_networking_gsa_g731x_g751x_de_6 = 2131165895;
			
			// aapt resource value: 0x7f0502c8
			public static int pairing_reset_appliance_networking_gsa_g731x_g751x_de_7 = 2131165896;
			
			// aapt resource value: 0x7f0502c9
			public static int pairing_reset_appliance_networking_gsa_g736x_g756x_de_1 = 2131165897;
			
			// aapt resource value: 0x7f0502ca
			public static int pairing_reset_appliance_networking_gsa_g736x_g756x_de_2 = 2131165898;
			
			// aapt resource value: 0x7f0502cb
			public static int pairing_reset_appliance_networking_gsa_g736x_g756x_de_3 = 2131165899;
			
			// aapt resource value: 0x7f0502cc
			public static int pairing_reset_appliance_networking_gsa_g736x_g756x_de_4 = 2131165900;
			
			// aapt resource value: 0x7f0502cd
			public static int pairing_reset_appliance_networking_gsa_g736x_g756x_de_5 = 2131165901;
			
			// aapt resource value: 0x7f0502ce
			public static int pairing_reset_appliance_networking_gsa_g736x_g756x_de_6 = 2131165902;
			
			// aapt resource value: 0x7f0502cf
			public static int pairing_reset_appliance_networking_gsa_g736x_g756x_de_7 = 2131165903;
			
			// aapt resource value: 0x7f0502d0
			public static int pairing_reset_appliance_networking_gsa_g736x_g756x_de_8 = 2131165904;
			
			// aapt resource value: 0x7f0502d1
			public static int pairing_reset_appliance_semi_integrated_1 = 2131165905;
			
			// aapt resource value: 0x7f0502d2
			public static int pairing_reset_appliance_semi_integrated_2 = 2131165906;
			
			// aapt resource value: 0x7f0502d3
			public static int pairing_reset_appliance_semi_integrated_3 = 2131165907;
			
			// aapt resource value: 0x7f0502d4
			public static int pairing_reset_appliance_semi_integrated_4 = 2131165908;
			
			// aapt resource value: 0x7f0502d5
			public static int pairing_reset_appliance_semi_integrated_5 = 2131165909;
			
			// aapt resource value: 0x7f0502d6
			public static int pairing_reset_appliance_semi_integrated_6 = 2131165910;
			
			// aapt resource value: 0x7f0502d7
			public static int pairing_reset_appliance_wma_w1f_1 = 2131165911;
			
			// aapt resource value: 0x7f0502d8
			public static int pairing_reset_appliance_wma_w1f_2 = 2131165912;
			
			// aapt resource value: 0x7f0502d9
			public static int pairing_reset_appliance_wma_w1f_3 = 2131165913;
			
			// aapt resource value: 0x7f0502da
			public static int pairing_reset_appliance_wma_w1f_4 = 2131165914;
			
			// aapt resource value: 0x7f0502db
			public static int pairing_reset_appliance_wma_w1f_5 = 2131165915;
			
			// aapt resource value: 0x7f0502dc
			public static int pairing_reset_appliance_wma_w1f_6 = 2131165916;
			
			// aapt resource value: 0x7f0502dd
			public static int pairing_reset_appliance_wma_w1f_7 = 2131165917;
			
			// aapt resource value: 0x7f050255
			public static int pairing_reset_appliance__t1fw1f_1 = 2131165781;
			
			// aapt resource value: 0x7f050256
			public static int pairing_reset_appliance__t1fw1f_10 = 2131165782;
			
			// aapt resource value: 0x7f050257
			public static int pairing_reset_appliance__t1fw1f_11 = 2131165783;
			
			// aapt resource value: 0x7f050258
			public static int pairing_reset_appliance__t1fw1f_12 = 2131165784;
			
			// aapt resource value: 0x7f050259
			public static int pairing_reset_appliance__t1fw1f_13 = 2131165785;
			
			// aapt resource value: 0x7f05025a
			public static int pairing_reset_appliance__t1fw1f_2 = 2131165786;
			
			// aapt resource value: 0x7f05025b
			public static int pairing_reset_appliance__t1fw1f_3 = 2131165787;
			
			// aapt resource value: 0x7f05025c
			public static int pairing_reset_appliance__t1fw1f_4 = 2131165788;
			
			// aapt resource value: 0x7f05025d
			public static int pairing_reset_appliance__t1fw1f_5 = 2131165789;
			
			// aapt resource value: 0x7f05025e
			public static int pairing_reset_appliance__t1fw1f_6 = 2131165790;
			
			// aapt resource value: 0x7f05025f
			public static int pairing_reset_appliance__t1fw1f_7 = 2131165791;
			
			// aapt resource value: 0x7f050260
			public static int pairing_reset_appliance__t1fw1f_8 = 2131165792;
			
			// aapt resource value: 0x7f050261
			public static int pairing_reset_appliance__t1fw1f_9 = 2131165793;
			
			// aapt resource value: 0x7f0502de
			public static int pairing_success = 2131165918;
			
			// aapt resource value: 0x7f0502df
			public static int pairing_tr_appliance = 2131165919;
			
			// aapt resource value: 0x7f0502e0
			public static int pairing_tr_cloud = 2131165920;
			
			// aapt resource value: 0x7f0502e1
			public static int pairing_tr_config = 2131165921;
			
			// aapt resource value: 0x7f0502e2
			public static int pairing_tr_no_cloud = 2131165922;
			
			// aapt resource value: 0x7f0502e3
			public static int pairing_tr_no_wifi = 2131165923;
			
			// aapt resource value: 0x7f0502e4
			public static int pairing_tr_search = 2131165924;
			
			// aapt resource value: 0x7f0502e5
			public static int pairing_tr_success = 2131165925;
			
			// aapt resource value: 0x7f0502e6
			public static int pairing_tr_wifi = 2131165926;
			
			// aapt resource value: 0x7f0502e7
			public static int pairing_wa_appliance = 2131165927;
			
			// aapt resource value: 0x7f0502e8
			public static int pairing_wa_cloud = 2131165928;
			
			// aapt resource value: 0x7f0502e9
			public static int pairing_wa_config = 2131165929;
			
			// aapt resource value: 0x7f0502ea
			public static int pairing_wa_no_cloud = 2131165930;
			
			// aapt resource value: 0x7f0502eb
			public static int pairing_wa_no_wifi = 2131165931;
			
			// aapt resource value: 0x7f0502ec
			public static int pairing_wa_search = 2131165932;
			
			// aapt resource value: 0x7f0502ed
			public static int pairing_wa_success = 2131165933;
			
			// aapt resource value: 0x7f0502ee
			public static int pairing_wa_wifi = 2131165934;
			
			// aapt resource value: 0x7f0502ef
			public static int pairing_wps = 2131165935;
			
			// aapt resource value: 0x7f0502f0
			public static int power_stage_off = 2131165936;
			
			// aapt resource value: 0x7f0502f1
			public static int preference_list_divider_material = 2131165937;
			
			// aapt resource value: 0x7f0502f2
			public static int primary_button_background = 2131165938;
			
			// aapt resource value: 0x7f0502f3
			public static int quaternary_button_background = 2131165939;
			
			// aapt resource value: 0x7f0502f4
			public static int quaternary_button_text = 2131165940;
			
			// aapt resource value: 0x7f0502f5
			public static int radiobuttondialog_background = 2131165941;
			
			// aapt resource value: 0x7f0502f6
			public static int rating_energy_selector = 2131165942;
			
			// aapt resource value: 0x7f0502f7
			public static int rating_water_selector = 2131165943;
			
			// aapt resource value: 0x7f0502f8
			public static int seekbar_thumb = 2131165944;
			
			// aapt resource value: 0x7f0502f9
			public static int segmented_control_left = 2131165945;
			
			// aapt resource value: 0x7f0502fa
			public static int segmented_control_right = 2131165946;
			
			// aapt resource value: 0x7f0502fb
			public static int selected_dot = 2131165947;
			
			// aapt resource value: 0x7f0502fc
			public static int selector_bottombar_button_text = 2131165948;
			
			// aapt resource value: 0x7f0502fd
			public static int selector_button_ventilation_hood = 2131165949;
			
			// aapt resource value: 0x7f0502fe
			public static int selector_options_select = 2131165950;
			
			// aapt resource value: 0x7f0502ff
			public static int selector_overflow_button_device_overview = 2131165951;
			
			// aapt resource value: 0x7f050300
			public static int selector_text_ventilation_hood = 2131165952;
			
			// aapt resource value: 0x7f050301
			public static int semi_prof_empty_device_list = 2131165953;
			
			// aapt resource value: 0x7f050302
			public static int settinglist_icon_torrito_logo = 2131165954;
			
			// aapt resource value: 0x7f050303
			public static int splash = 2131165955;
			
			// aapt resource value: 0x7f050304
			public static int supply_pack = 2131165956;
			
			// aapt resource value: 0x7f050306
			public static int tabbar_icon_help = 2131165958;
			
			// aapt resource value: 0x7f050305
			public static int tab_selector = 2131165957;
			
			// aapt resource value: 0x7f050307
			public static int tertiary_button_background = 2131165959;
			
			// aapt resource value: 0x7f050308
			public static int test_outline_accent = 2131165960;
			
			// aapt resource value: 0x7f050309
			public static int tooltip_frame_dark = 2131165961;
			
			// aapt resource value: 0x7f05030a
			public static int tooltip_frame_light = 2131165962;
			
			// aapt resource value: 0x7f05030b
			public static int twindos_filling = 2131165963;
			
			// aapt resource value: 0x7f05030c
			public static int twindos_frame_closed = 2131165964;
			
			// aapt resource value: 0x7f05030d
			public static int webshop = 2131165965;
			
			// aapt resource value: 0x7f05030e
			public static int weekplan_autostart_rounded_corner = 2131165966;
		}
	}
}
#pragma warning restore 1591

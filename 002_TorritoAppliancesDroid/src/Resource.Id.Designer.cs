#pragma warning disable 1591

namespace Torrito.Appliances.Droid {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			// aapt resource value: 0x7f080008
			public static int action0 = 2131230728;
			
			// aapt resource value: 0x7f08001d
			public static int actions = 2131230749;
			
			// aapt resource value: 0x7f080009
			public static int action_bar = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public static int action_bar_activity_content = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public static int action_bar_container = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public static int action_bar_root = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public static int action_bar_spinner = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public static int action_bar_subtitle = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public static int action_bar_title = 2131230735;
			
			// aapt resource value: 0x7f080010
			public static int action_container = 2131230736;
			
			// aapt resource value: 0x7f080011
			public static int action_context_bar = 2131230737;
			
			// aapt resource value: 0x7f080012
			public static int action_divider = 2131230738;
			
			// aapt resource value: 0x7f080013
			public static int action_image = 2131230739;
			
			// aapt resource value: 0x7f080014
			public static int action_menu_divider = 2131230740;
			
			// aapt resource value: 0x7f080015
			public static int action_menu_presenter = 2131230741;
			
			// aapt resource value: 0x7f080016
			public static int action_mode_bar = 2131230742;
			
			// aapt resource value: 0x7f080017
			public static int action_mode_bar_stub = 2131230743;
			
			// aapt resource value: 0x7f080018
			public static int action_mode_close_button = 2131230744;
			
			// aapt resource value: 0x7f080019
			public static int action_required_view_button = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public static int action_required_view_image = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public static int action_required_view_title = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public static int action_text = 2131230748;
			
			// aapt resource value: 0x7f08001e
			public static int activity_chooser_view_content = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public static int add = 2131230751;
			
			// aapt resource value: 0x7f080020
			public static int addDeviceButton = 2131230752;
			
			// aapt resource value: 0x7f080021
			public static int add_temp_control_edit_text = 2131230753;
			
			// aapt resource value: 0x7f080022
			public static int add_temp_control_power_spinner = 2131230754;
			
			// aapt resource value: 0x7f080023
			public static int add_temp_control_timer_spinner = 2131230755;
			
			// aapt resource value: 0x7f080024
			public static int alertTitle = 2131230756;
			
			// aapt resource value: 0x7f080025
			public static int alignBounds = 2131230757;
			
			// aapt resource value: 0x7f080026
			public static int alignMargins = 2131230758;
			
			// aapt resource value: 0x7f080027
			public static int all = 2131230759;
			
			// aapt resource value: 0x7f080000
			public static int ALT = 2131230720;
			
			// aapt resource value: 0x7f080028
			public static int always = 2131230760;
			
			// aapt resource value: 0x7f080036
			public static int appliances_checkable_checkimage = 2131230774;
			
			// aapt resource value: 0x7f080037
			public static int appliances_checkable_item_divider = 2131230775;
			
			// aapt resource value: 0x7f080038
			public static int appliances_checkable_item_hint = 2131230776;
			
			// aapt resource value: 0x7f080039
			public static int appliances_checkable_item_text = 2131230777;
			
			// aapt resource value: 0x7f08002a
			public static int appliance_other_wifi_networkname_edittext = 2131230762;
			
			// aapt resource value: 0x7f080029
			public static int appliance_other_wifi_network_headline = 2131230761;
			
			// aapt resource value: 0x7f08002b
			public static int appliance_other_wifi_password_edittext = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public static int appliance_other_wifi_password_headline = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public static int appliance_other_wifi_password_inputlayout = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public static int appliance_other_wifi_security_headline = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public static int appliance_other_wifi_security_none_radiobutton = 2131230767;
			
			// aapt resource value: 0x7f080030
			public static int appliance_other_wifi_security_radiogroup = 2131230768;
			
			// aapt resource value: 0x7f080031
			public static int appliance_other_wifi_security_wep_radiobutton = 2131230769;
			
			// aapt resource value: 0x7f080032
			public static int appliance_other_wifi_security_wpa_radiobutton = 2131230770;
			
			// aapt resource value: 0x7f080033
			public static int appliance_password_description_text = 2131230771;
			
			// aapt resource value: 0x7f080034
			public static int appliance_password_edittext = 2131230772;
			
			// aapt resource value: 0x7f080035
			public static int appliance_password_textInputLayout = 2131230773;
			
			// aapt resource value: 0x7f08003a
			public static int async = 2131230778;
			
			// aapt resource value: 0x7f08003b
			public static int auto = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public static int autostart_first_duration_textview = 2131230780;
			
			// aapt resource value: 0x7f08003d
			public static int autostart_rinseplanitem_linearlayout = 2131230781;
			
			// aapt resource value: 0x7f08003e
			public static int autostart_time_container = 2131230782;
			
			// aapt resource value: 0x7f08003f
			public static int autostart_time_first_container = 2131230783;
			
			// aapt resource value: 0x7f080040
			public static int autostart_time_first_container_imageview = 2131230784;
			
			// aapt resource value: 0x7f080041
			public static int autostart_time_first_container_textview = 2131230785;
			
			// aapt resource value: 0x7f080042
			public static int autostart_time_second_container = 2131230786;
			
			// aapt resource value: 0x7f080043
			public static int autostart_time_second_container_imageview = 2131230787;
			
			// aapt resource value: 0x7f080044
			public static int barrier = 2131230788;
			
			// aapt resource value: 0x7f080056
			public static int baseview_checkable_checkimage = 2131230806;
			
			// aapt resource value: 0x7f080057
			public static int baseview_checkable_item_divider = 2131230807;
			
			// aapt resource value: 0x7f080058
			public static int baseview_checkable_item_hint = 2131230808;
			
			// aapt resource value: 0x7f080059
			public static int baseview_checkable_item_text = 2131230809;
			
			// aapt resource value: 0x7f08005a
			public static int baseview_current_temperature_view = 2131230810;
			
			// aapt resource value: 0x7f08005b
			public static int baseview_fill_header = 2131230811;
			
			// aapt resource value: 0x7f08005c
			public static int baseview_fill_level_additional_value = 2131230812;
			
			// aapt resource value: 0x7f08005d
			public static int baseview_fill_level_header = 2131230813;
			
			// aapt resource value: 0x7f08005e
			public static int baseview_fill_level_imageview = 2131230814;
			
			// aapt resource value: 0x7f08005f
			public static int baseview_fill_level_order_button = 2131230815;
			
			// aapt resource value: 0x7f080060
			public static int baseview_fill_level_unit_section = 2131230816;
			
			// aapt resource value: 0x7f080061
			public static int baseview_fill_level_unit_text = 2131230817;
			
			// aapt resource value: 0x7f080062
			public static int baseview_fill_level_unit_value_text = 2131230818;
			
			// aapt resource value: 0x7f080063
			public static int baseview_fill_level_value = 2131230819;
			
			// aapt resource value: 0x7f080065
			public static int baseview_headerhint_divider = 2131230821;
			
			// aapt resource value: 0x7f080066
			public static int baseview_headerhint_info = 2131230822;
			
			// aapt resource value: 0x7f080068
			public static int baseview_headerhint_infolayout = 2131230824;
			
			// aapt resource value: 0x7f080067
			public static int baseview_headerhint_info_icon = 2131230823;
			
			// aapt resource value: 0x7f080069
			public static int baseview_headerhint_title = 2131230825;
			
			// aapt resource value: 0x7f080064
			public static int baseview_header_title = 2131230820;
			
			// aapt resource value: 0x7f08006a
			public static int baseview_hor_keyicon_icon = 2131230826;
			
			// aapt resource value: 0x7f08006b
			public static int baseview_hor_keyicon_title = 2131230827;
			
			// aapt resource value: 0x7f08006c
			public static int baseview_hor_keyval_descr_title = 2131230828;
			
			// aapt resource value: 0x7f08006d
			public static int baseview_hor_keyval_descr_value = 2131230829;
			
			// aapt resource value: 0x7f08006e
			public static int baseview_hor_keyval_divider = 2131230830;
			
			// aapt resource value: 0x7f08006f
			public static int baseview_hor_keyval_switch = 2131230831;
			
			// aapt resource value: 0x7f080070
			public static int baseview_hor_keyval_title = 2131230832;
			
			// aapt resource value: 0x7f080071
			public static int baseview_hor_keyval_value = 2131230833;
			
			// aapt resource value: 0x7f080072
			public static int baseview_left_image = 2131230834;
			
			// aapt resource value: 0x7f080073
			public static int baseview_picker_dialog_cancel = 2131230835;
			
			// aapt resource value: 0x7f080074
			public static int baseview_picker_dialog_list = 2131230836;
			
			// aapt resource value: 0x7f080075
			public static int baseview_picker_dialog_ok = 2131230837;
			
			// aapt resource value: 0x7f080076
			public static int baseview_picker_item_text = 2131230838;
			
			// aapt resource value: 0x7f080077
			public static int baseview_progressBar = 2131230839;
			
			// aapt resource value: 0x7f080078
			public static int baseview_ratingview_ratingbar_energy = 2131230840;
			
			// aapt resource value: 0x7f080079
			public static int baseview_ratingview_ratingbar_water = 2131230841;
			
			// aapt resource value: 0x7f08007a
			public static int baseview_ratingview_title = 2131230842;
			
			// aapt resource value: 0x7f08007b
			public static int baseview_right_image = 2131230843;
			
			// aapt resource value: 0x7f08007c
			public static int baseview_seekbar = 2131230844;
			
			// aapt resource value: 0x7f08007d
			public static int baseview_signalinfo_header = 2131230845;
			
			// aapt resource value: 0x7f08007e
			public static int baseview_signalinfo_signaltext = 2131230846;
			
			// aapt resource value: 0x7f08007f
			public static int baseview_target_temperature_view = 2131230847;
			
			// aapt resource value: 0x7f080080
			public static int baseview_time_time1header = 2131230848;
			
			// aapt resource value: 0x7f080081
			public static int baseview_time_time1layout = 2131230849;
			
			// aapt resource value: 0x7f080082
			public static int baseview_time_time1value = 2131230850;
			
			// aapt resource value: 0x7f080083
			public static int baseview_time_time2header = 2131230851;
			
			// aapt resource value: 0x7f080084
			public static int baseview_time_time2layout = 2131230852;
			
			// aapt resource value: 0x7f080085
			public static int baseview_time_time2value = 2131230853;
			
			// aapt resource value: 0x7f080086
			public static int baseview_ver_keyval_divider = 2131230854;
			
			// aapt resource value: 0x7f080087
			public static int baseview_ver_keyval_key = 2131230855;
			
			// aapt resource value: 0x7f080088
			public static int baseview_ver_keyval_value = 2131230856;
			
			// aapt resource value: 0x7f080045
			public static int base_act_contentframe = 2131230789;
			
			// aapt resource value: 0x7f080046
			public static int base_act_drawerlayout = 2131230790;
			
			// aapt resource value: 0x7f080047
			public static int base_act_drawermenu = 2131230791;
			
			// aapt resource value: 0x7f080048
			public static int base_act_toolbar = 2131230792;
			
			// aapt resource value: 0x7f080049
			public static int base_devicedetails_gen7000_tabbar = 2131230793;
			
			// aapt resource value: 0x7f08004a
			public static int base_devicedetails_gen7000_tabbar_viewpager = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public static int base_loading_overlay = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public static int base_modal_activity_content = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public static int base_modal_activity_toolbar = 2131230797;
			
			// aapt resource value: 0x7f08004e
			public static int base_multipane_contentFrame = 2131230798;
			
			// aapt resource value: 0x7f08004f
			public static int base_multipane_drawer = 2131230799;
			
			// aapt resource value: 0x7f080050
			public static int base_multipane_drawermenu = 2131230800;
			
			// aapt resource value: 0x7f080051
			public static int base_multipane_layoutRoot = 2131230801;
			
			// aapt resource value: 0x7f080052
			public static int base_multipane_listFrame = 2131230802;
			
			// aapt resource value: 0x7f080053
			public static int base_multipane_singleFrame = 2131230803;
			
			// aapt resource value: 0x7f080054
			public static int base_multipane_toolbar = 2131230804;
			
			// aapt resource value: 0x7f080055
			public static int base_viewpager = 2131230805;
			
			// aapt resource value: 0x7f080089
			public static int beginning = 2131230857;
			
			// aapt resource value: 0x7f08008a
			public static int bindable_keyvalue_item_divider = 2131230858;
			
			// aapt resource value: 0x7f08008b
			public static int bindable_keyvalue_item_keytextview = 2131230859;
			
			// aapt resource value: 0x7f08008c
			public static int bindable_keyvalue_item_valuetextview = 2131230860;
			
			// aapt resource value: 0x7f08008d
			public static int bindable_titlesubtitle_item_divider = 2131230861;
			
			// aapt resource value: 0x7f08008e
			public static int bindable_titlesubtitle_item_subtitleview = 2131230862;
			
			// aapt resource value: 0x7f08008f
			public static int bindable_titlesubtitle_item_titleview = 2131230863;
			
			// aapt resource value: 0x7f080090
			public static int blocking = 2131230864;
			
			// aapt resource value: 0x7f080091
			public static int bottom = 2131230865;
			
			// aapt resource value: 0x7f080093
			public static int bottomsheet_description = 2131230867;
			
			// aapt resource value: 0x7f080094
			public static int bottomsheet_left_button = 2131230868;
			
			// aapt resource value: 0x7f080095
			public static int bottomsheet_location_icon = 2131230869;
			
			// aapt resource value: 0x7f080096
			public static int bottomsheet_right_button = 2131230870;
			
			// aapt resource value: 0x7f080097
			public static int bottomsheet_title = 2131230871;
			
			// aapt resource value: 0x7f080092
			public static int bottom_sheet = 2131230866;
			
			// aapt resource value: 0x7f080098
			public static int buttonContainer = 2131230872;
			
			// aapt resource value: 0x7f080099
			public static int buttonPanel = 2131230873;
			
			// aapt resource value: 0x7f08009a
			public static int button_1 = 2131230874;
			
			// aapt resource value: 0x7f08009b
			public static int button_2 = 2131230875;
			
			// aapt resource value: 0x7f08009c
			public static int button_3 = 2131230876;
			
			// aapt resource value: 0x7f08009d
			public static int button_b = 2131230877;
			
			// aapt resource value: 0x7f08009e
			public static int button_on = 2131230878;
			
			// aapt resource value: 0x7f08009f
			public static int cancel_action = 2131230879;
			
			// aapt resource value: 0x7f0800a0
			public static int center = 2131230880;
			
			// aapt resource value: 0x7f0800a1
			public static int center_horizontal = 2131230881;
			
			// aapt resource value: 0x7f0800a2
			public static int center_vertical = 2131230882;
			
			// aapt resource value: 0x7f0800a3
			public static int chains = 2131230883;
			
			// aapt resource value: 0x7f0800a4
			public static int checkbox = 2131230884;
			
			// aapt resource value: 0x7f0800a5
			public static int checklist_description = 2131230885;
			
			// aapt resource value: 0x7f0800a6
			public static int checklist_image = 2131230886;
			
			// aapt resource value: 0x7f0800a7
			public static int chronometer = 2131230887;
			
			// aapt resource value: 0x7f0800a8
			public static int cleaningConsumableView = 2131230888;
			
			// aapt resource value: 0x7f0800a9
			public static int cleaningConsumableView_left_text_view = 2131230889;
			
			// aapt resource value: 0x7f0800aa
			public static int cleaningConsumableView_right_text_view = 2131230890;
			
			// aapt resource value: 0x7f0800ab
			public static int clip_horizontal = 2131230891;
			
			// aapt resource value: 0x7f0800ac
			public static int clip_vertical = 2131230892;
			
			// aapt resource value: 0x7f0800ad
			public static int cm7_drinkpopup_animatedimage = 2131230893;
			
			// aapt resource value: 0x7f0800ae
			public static int cm7_drinkpopup_button = 2131230894;
			
			// aapt resource value: 0x7f0800af
			public static int cm7_drinkpopup_close = 2131230895;
			
			// aapt resource value: 0x7f0800b0
			public static int cm7_drinkpopup_content = 2131230896;
			
			// aapt resource value: 0x7f0800b1
			public static int cm7_drinkpopup_extended_container = 2131230897;
			
			// aapt resource value: 0x7f0800b2
			public static int cm7_drinkpopup_teatimer_divider = 2131230898;
			
			// aapt resource value: 0x7f0800b3
			public static int cm7_drinkpopup_teatimer_duration = 2131230899;
			
			// aapt resource value: 0x7f0800b4
			public static int cm7_drinkpopup_teatimer_switch = 2131230900;
			
			// aapt resource value: 0x7f0800b5
			public static int cm7_drinkpopup_teatimer_title = 2131230901;
			
			// aapt resource value: 0x7f0800b6
			public static int cm7_drinkpopup_text = 2131230902;
			
			// aapt resource value: 0x7f0800b7
			public static int cm7_drinkpopup_title = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public static int cm7_status_recycler_view = 2131230904;
			
			// aapt resource value: 0x7f0800b9
			public static int cm7_tab_image = 2131230905;
			
			// aapt resource value: 0x7f0800ba
			public static int cm7_tab_title = 2131230906;
			
			// aapt resource value: 0x7f0800bb
			public static int coffeemaker_additional_options_header = 2131230907;
			
			// aapt resource value: 0x7f0800bd
			public static int coffeemaker_carestatus = 2131230909;
			
			// aapt resource value: 0x7f0800be
			public static int coffeemaker_carestatus_bottom_textview = 2131230910;
			
			// aapt resource value: 0x7f0800bf
			public static int coffeemaker_carestatus_header = 2131230911;
			
			// aapt resource value: 0x7f0800c2
			public static int coffeemaker_carestatus_widgets = 2131230914;
			
			// aapt resource value: 0x7f0800c0
			public static int coffeemaker_carestatus_widget_graph = 2131230912;
			
			// aapt resource value: 0x7f0800c1
			public static int coffeemaker_carestatus_widget_header = 2131230913;
			
			// aapt resource value: 0x7f0800bc
			public static int coffeemaker_care_status_number = 2131230908;
			
			// aapt resource value: 0x7f0800c3
			public static int coffeemaker_fill_level_cleaningpowder = 2131230915;
			
			// aapt resource value: 0x7f0800c4
			public static int coffeemaker_fill_level_cleaningtabs = 2131230916;
			
			// aapt resource value: 0x7f0800c5
			public static int coffeemaker_fill_level_decalctabs = 2131230917;
			
			// aapt resource value: 0x7f0800c6
			public static int coffeemaker_fill_level_header = 2131230918;
			
			// aapt resource value: 0x7f0800c7
			public static int coffeemaker_light_switch = 2131230919;
			
			// aapt resource value: 0x7f0800c8
			public static int coffeemaker_prog_header = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public static int coffeemaker_prog_selection = 2131230921;
			
			// aapt resource value: 0x7f0800ca
			public static int coffeemaker_stopbutton = 2131230922;
			
			// aapt resource value: 0x7f0800cb
			public static int coffeemaker_viewpager = 2131230923;
			
			// aapt resource value: 0x7f0800cc
			public static int collapseActionView = 2131230924;
			
			// aapt resource value: 0x7f0800cd
			public static int comingsoon_fragment_description_textview = 2131230925;
			
			// aapt resource value: 0x7f0800ce
			public static int comingsoon_fragment_image_imageview = 2131230926;
			
			// aapt resource value: 0x7f0800cf
			public static int consumable_fill_level_view = 2131230927;
			
			// aapt resource value: 0x7f0800d0
			public static int consumable_item_checkbox = 2131230928;
			
			// aapt resource value: 0x7f0800d1
			public static int consumable_item_container = 2131230929;
			
			// aapt resource value: 0x7f0800d2
			public static int consumable_item_image = 2131230930;
			
			// aapt resource value: 0x7f0800d3
			public static int consumable_item_percentage = 2131230931;
			
			// aapt resource value: 0x7f0800d4
			public static int consumable_item_reorder_button = 2131230932;
			
			// aapt resource value: 0x7f0800d5
			public static int consumable_item_title = 2131230933;
			
			// aapt resource value: 0x7f0800d6
			public static int consumable_separator = 2131230934;
			
			// aapt resource value: 0x7f0800d7
			public static int consumable_status_title = 2131230935;
			
			// aapt resource value: 0x7f0800d8
			public static int consumable_status_title_text = 2131230936;
			
			// aapt resource value: 0x7f0800d9
			public static int container = 2131230937;
			
			// aapt resource value: 0x7f0800da
			public static int content = 2131230938;
			
			// aapt resource value: 0x7f0800db
			public static int contentPanel = 2131230939;
			
			// aapt resource value: 0x7f0800dc
			public static int content_column = 2131230940;
			
			// aapt resource value: 0x7f0800dd
			public static int continueWithoutSupplyPackButton = 2131230941;
			
			// aapt resource value: 0x7f0800de
			public static int coordinator = 2131230942;
			
			// aapt resource value: 0x7f080001
			public static int CTRL = 2131230721;
			
			// aapt resource value: 0x7f0800df
			public static int custom = 2131230943;
			
			// aapt resource value: 0x7f0800e0
			public static int customPanel = 2131230944;
			
			// aapt resource value: 0x7f0800e1
			public static int customSnackbarControl = 2131230945;
			
			// aapt resource value: 0x7f0800e2
			public static int custom_content_view_container = 2131230946;
			
			// aapt resource value: 0x7f0800e3
			public static int custom_temp_control_timer_end_date = 2131230947;
			
			// aapt resource value: 0x7f0800e4
			public static int custom_temp_control_timer_picker = 2131230948;
			
			// aapt resource value: 0x7f0800e5
			public static int decor_content_parent = 2131230949;
			
			// aapt resource value: 0x7f0800e6
			public static int default_activity_button = 2131230950;
			
			// aapt resource value: 0x7f0800e7
			public static int delete_rinse_plan_button = 2131230951;
			
			// aapt resource value: 0x7f0800e8
			public static int demoSheetLoginButton = 2131230952;
			
			// aapt resource value: 0x7f0800e9
			public static int demoSheetLoginCancel = 2131230953;
			
			// aapt resource value: 0x7f0800ea
			public static int demoSheetPeekView = 2131230954;
			
			// aapt resource value: 0x7f0800eb
			public static int demoSheetText = 2131230955;
			
			// aapt resource value: 0x7f0800ec
			public static int description = 2131230956;
			
			// aapt resource value: 0x7f0800ed
			public static int design_bottom_sheet = 2131230957;
			
			// aapt resource value: 0x7f0800ee
			public static int design_menu_item_action_area = 2131230958;
			
			// aapt resource value: 0x7f0800ef
			public static int design_menu_item_action_area_stub = 2131230959;
			
			// aapt resource value: 0x7f0800f0
			public static int design_menu_item_text = 2131230960;
			
			// aapt resource value: 0x7f0800f1
			public static int design_navigation_view = 2131230961;
			
			// aapt resource value: 0x7f0800f3
			public static int detailsview_detergents_capdosing_1 = 2131230963;
			
			// aapt resource value: 0x7f0800f4
			public static int detailsview_detergents_capdosing_2 = 2131230964;
			
			// aapt resource value: 0x7f0800f5
			public static int detailsview_detergents_capdosing_3 = 2131230965;
			
			// aapt resource value: 0x7f0800f6
			public static int detailsview_detergents_capdosing_header = 2131230966;
			
			// aapt resource value: 0x7f0800f7
			public static int detailsview_detergents_twindos_color = 2131230967;
			
			// aapt resource value: 0x7f0800f8
			public static int detailsview_detergents_twindos_header = 2131230968;
			
			// aapt resource value: 0x7f0800f9
			public static int detailsview_detergents_twindos_white = 2131230969;
			
			// aapt resource value: 0x7f0800f2
			public static int detailsview_detergent_accept = 2131230962;
			
			// aapt resource value: 0x7f0800fa
			public static int detailsview_optionsselection_allergo = 2131230970;
			
			// aapt resource value: 0x7f0800fb
			public static int detailsview_optionsselection_eco = 2131230971;
			
			// aapt resource value: 0x7f0800fc
			public static int detailsview_optionsselection_furtherOptionsHeader = 2131230972;
			
			// aapt resource value: 0x7f0800fd
			public static int detailsview_optionsselection_gentle = 2131230973;
			
			// aapt resource value: 0x7f0800fe
			public static int detailsview_optionsselection_intensive = 2131230974;
			
			// aapt resource value: 0x7f0800ff
			public static int detailsview_optionsselection_prgheader = 2131230975;
			
			// aapt resource value: 0x7f080100
			public static int detailsview_optionsselection_short = 2131230976;
			
			// aapt resource value: 0x7f080101
			public static int detailsview_optionsselection_silent = 2131230977;
			
			// aapt resource value: 0x7f080102
			public static int detailsview_programselection_assistant_listheader = 2131230978;
			
			// aapt resource value: 0x7f080103
			public static int detailsview_programselection_assistant_textview = 2131230979;
			
			// aapt resource value: 0x7f080104
			public static int detailsview_programselection_listheader = 2131230980;
			
			// aapt resource value: 0x7f080105
			public static int detailsview_soilingdegree_heavy = 2131230981;
			
			// aapt resource value: 0x7f080106
			public static int detailsview_soilingdegree_hintheader = 2131230982;
			
			// aapt resource value: 0x7f080107
			public static int detailsview_soilingdegree_light = 2131230983;
			
			// aapt resource value: 0x7f080108
			public static int detailsview_soilingdegree_normal = 2131230984;
			
			// aapt resource value: 0x7f080109
			public static int detailsview_soilingdegree_soilheader = 2131230985;
			
			// aapt resource value: 0x7f08010a
			public static int detergent_compartment_large_textView = 2131230986;
			
			// aapt resource value: 0x7f08010b
			public static int detergent_compartment_small_textView = 2131230987;
			
			// aapt resource value: 0x7f08010c
			public static int detergent_compartment_toolbar = 2131230988;
			
			// aapt resource value: 0x7f08010d
			public static int detergent_description_text = 2131230989;
			
			// aapt resource value: 0x7f08010e
			public static int detergent_filllevel_value_text = 2131230990;
			
			// aapt resource value: 0x7f08010f
			public static int detergent_options_title_text = 2131230991;
			
			// aapt resource value: 0x7f080110
			public static int detergent_options_value_text = 2131230992;
			
			// aapt resource value: 0x7f080111
			public static int detergent_set_filllevel_button = 2131230993;
			
			// aapt resource value: 0x7f080112
			public static int detergent_set_filllevel_imageView = 2131230994;
			
			// aapt resource value: 0x7f080113
			public static int detergent_set_filllevel_seekbar = 2131230995;
			
			// aapt resource value: 0x7f080114
			public static int detergent_title_text = 2131230996;
			
			// aapt resource value: 0x7f080115
			public static int detergent_toolbar = 2131230997;
			
			// aapt resource value: 0x7f080121
			public static int devicedetails_backgroundImageView = 2131231009;
			
			// aapt resource value: 0x7f080122
			public static int devicedetails_cm7_beans_message_container = 2131231010;
			
			// aapt resource value: 0x7f080123
			public static int devicedetails_cm7_description = 2131231011;
			
			// aapt resource value: 0x7f080126
			public static int devicedetails_cm7_drinklist_content = 2131231014;
			
			// aapt resource value: 0x7f080127
			public static int devicedetails_cm7_drinklist_drinksrecyclerview = 2131231015;
			
			// aapt resource value: 0x7f080128
			public static int devicedetails_cm7_drinklist_emptyview = 2131231016;
			
			// aapt resource value: 0x7f080129
			public static int devicedetails_cm7_drinklist_emptyview_image = 2131231017;
			
			// aapt resource value: 0x7f08012a
			public static int devicedetails_cm7_drinklist_emptyview_title = 2131231018;
			
			// aapt resource value: 0x7f08012b
			public static int devicedetails_cm7_drinklist_emptyview_wakeup_button = 2131231019;
			
			// aapt resource value: 0x7f08012c
			public static int devicedetails_cm7_drinklist_message_container = 2131231020;
			
			// aapt resource value: 0x7f08012d
			public static int devicedetails_cm7_drinklist_not_connected = 2131231021;
			
			// aapt resource value: 0x7f08012e
			public static int devicedetails_cm7_drinklist_not_connected_text = 2131231022;
			
			// aapt resource value: 0x7f080124
			public static int devicedetails_cm7_drink_listitem_imageview = 2131231012;
			
			// aapt resource value: 0x7f080125
			public static int devicedetails_cm7_drink_listitem_textview = 2131231013;
			
			// aapt resource value: 0x7f08012f
			public static int devicedetails_cm7_guideline = 2131231023;
			
			// aapt resource value: 0x7f080130
			public static int devicedetails_cm7_imageview = 2131231024;
			
			// aapt resource value: 0x7f080131
			public static int devicedetails_cm7_link = 2131231025;
			
			// aapt resource value: 0x7f080132
			public static int devicedetails_cm7_messageview_description = 2131231026;
			
			// aapt resource value: 0x7f080133
			public static int devicedetails_cm7_messageview_imageview = 2131231027;
			
			// aapt resource value: 0x7f080134
			public static int devicedetails_cm7_messageview_link = 2131231028;
			
			// aapt resource value: 0x7f080135
			public static int devicedetails_cm7_messageview_title = 2131231029;
			
			// aapt resource value: 0x7f080136
			public static int devicedetails_cm7_status_contentview = 2131231030;
			
			// aapt resource value: 0x7f080137
			public static int devicedetails_cm7_status_message_container = 2131231031;
			
			// aapt resource value: 0x7f080138
			public static int devicedetails_cm7_title = 2131231032;
			
			// aapt resource value: 0x7f080116
			public static int deviceDetails_detailsPanel = 2131230998;
			
			// aapt resource value: 0x7f080139
			public static int devicedetails_generalInfoPanel = 2131231033;
			
			// aapt resource value: 0x7f08013a
			public static int devicedetails_icon = 2131231034;
			
			// aapt resource value: 0x7f08013b
			public static int devicedetails_infoText = 2131231035;
			
			// aapt resource value: 0x7f08013c
			public static int devicedetails_infoTitle = 2131231036;
			
			// aapt resource value: 0x7f08013d
			public static int devicedetails_progressBar = 2131231037;
			
			// aapt resource value: 0x7f08013e
			public static int devicedetails_subtitle = 2131231038;
			
			// aapt resource value: 0x7f08013f
			public static int devicedetails_title = 2131231039;
			
			// aapt resource value: 0x7f080140
			public static int devicedetails_topbar = 2131231040;
			
			// aapt resource value: 0x7f080141
			public static int devicedetails_twindos = 2131231041;
			
			// aapt resource value: 0x7f080142
			public static int devicelist_default_list_view = 2131231042;
			
			// aapt resource value: 0x7f080117
			public static int deviceList_item_icon = 2131230999;
			
			// aapt resource value: 0x7f080118
			public static int deviceList_item_overflow_button = 2131231000;
			
			// aapt resource value: 0x7f080119
			public static int deviceList_item_progressBar = 2131231001;
			
			// aapt resource value: 0x7f08011a
			public static int deviceList_item_subtitle = 2131231002;
			
			// aapt resource value: 0x7f08011b
			public static int deviceList_item_timer = 2131231003;
			
			// aapt resource value: 0x7f08011c
			public static int deviceList_item_timertext = 2131231004;
			
			// aapt resource value: 0x7f08011d
			public static int deviceList_item_title = 2131231005;
			
			// aapt resource value: 0x7f08011e
			public static int deviceList_recyclerView = 2131231006;
			
			// aapt resource value: 0x7f08011f
			public static int device_details_extras_finishbutton = 2131231007;
			
			// aapt resource value: 0x7f080120
			public static int device_details_toolbar_settings = 2131231008;
			
			// aapt resource value: 0x7f080143
			public static int dialogoven_gourmet_unit_header = 2131231043;
			
			// aapt resource value: 0x7f080144
			public static int dialogoven_gourmet_unit_view = 2131231044;
			
			// aapt resource value: 0x7f080145
			public static int dialogoven_intensity_view = 2131231045;
			
			// aapt resource value: 0x7f080146
			public static int dimensions = 2131231046;
			
			// aapt resource value: 0x7f080147
			public static int direct = 2131231047;
			
			// aapt resource value: 0x7f080148
			public static int disableHome = 2131231048;
			
			// aapt resource value: 0x7f080149
			public static int dishwasher_autodos_description = 2131231049;
			
			// aapt resource value: 0x7f08014a
			public static int dishwasher_autodos_section = 2131231050;
			
			// aapt resource value: 0x7f08014b
			public static int dishwasher_autodos_switch = 2131231051;
			
			// aapt resource value: 0x7f08014c
			public static int dishwasher_buttons_section = 2131231052;
			
			// aapt resource value: 0x7f08014d
			public static int dishwasher_close_notification_icon = 2131231053;
			
			// aapt resource value: 0x7f08014e
			public static int dishwasher_consumption_header = 2131231054;
			
			// aapt resource value: 0x7f08014f
			public static int dishwasher_consumption_section = 2131231055;
			
			// aapt resource value: 0x7f080150
			public static int dishwasher_delay_section = 2131231056;
			
			// aapt resource value: 0x7f080151
			public static int dishwasher_delay_start_section = 2131231057;
			
			// aapt resource value: 0x7f080152
			public static int dishwasher_detail_durationview = 2131231058;
			
			// aapt resource value: 0x7f080153
			public static int dishwasher_detail_ecostartview = 2131231059;
			
			// aapt resource value: 0x7f080154
			public static int dishwasher_dooraction = 2131231060;
			
			// aapt resource value: 0x7f080155
			public static int dishwasher_dooropenbutton = 2131231061;
			
			// aapt resource value: 0x7f080156
			public static int dishwasher_dosage = 2131231062;
			
			// aapt resource value: 0x7f080157
			public static int dishwasher_ecofeedback_layout = 2131231063;
			
			// aapt resource value: 0x7f080158
			public static int dishwasher_engergyfeedback = 2131231064;
			
			// aapt resource value: 0x7f080159
			public static int dishwasher_engergyfeedback_lastprog = 2131231065;
			
			// aapt resource value: 0x7f08015a
			public static int dishwasher_filllevels_detergent = 2131231066;
			
			// aapt resource value: 0x7f08015b
			public static int dishwasher_filllevels_header = 2131231067;
			
			// aapt resource value: 0x7f08015c
			public static int dishwasher_filllevels_layout = 2131231068;
			
			// aapt resource value: 0x7f08015d
			public static int dishwasher_filllevels_layout2 = 2131231069;
			
			// aapt resource value: 0x7f08015e
			public static int dishwasher_filllevels_powerdisc = 2131231070;
			
			// aapt resource value: 0x7f08015f
			public static int dishwasher_filllevels_rinseaid = 2131231071;
			
			// aapt resource value: 0x7f080160
			public static int dishwasher_filllevels_salt = 2131231072;
			
			// aapt resource value: 0x7f080161
			public static int dishwasher_filllevels_tabs = 2131231073;
			
			// aapt resource value: 0x7f080162
			public static int dishwasher_further_programminfo_header = 2131231074;
			
			// aapt resource value: 0x7f080163
			public static int dishwasher_general_header = 2131231075;
			
			// aapt resource value: 0x7f080164
			public static int dishwasher_general_section = 2131231076;
			
			// aapt resource value: 0x7f080165
			public static int dishwasher_main_view = 2131231077;
			
			// aapt resource value: 0x7f08016a
			public static int dishwasher_notifications = 2131231082;
			
			// aapt resource value: 0x7f080166
			public static int dishwasher_notification_decription = 2131231078;
			
			// aapt resource value: 0x7f080167
			public static int dishwasher_notification_more_info = 2131231079;
			
			// aapt resource value: 0x7f080168
			public static int dishwasher_notification_subtitle = 2131231080;
			
			// aapt resource value: 0x7f080169
			public static int dishwasher_notification_title = 2131231081;
			
			// aapt resource value: 0x7f08016c
			public static int dishwasher_options_header = 2131231084;
			
			// aapt resource value: 0x7f08016d
			public static int dishwasher_options_selection = 2131231085;
			
			// aapt resource value: 0x7f08016b
			public static int dishwasher_option_section = 2131231083;
			
			// aapt resource value: 0x7f08016e
			public static int dishwasher_power_switch = 2131231086;
			
			// aapt resource value: 0x7f08016f
			public static int dishwasher_prog_duration = 2131231087;
			
			// aapt resource value: 0x7f080170
			public static int dishwasher_prog_header = 2131231088;
			
			// aapt resource value: 0x7f080171
			public static int dishwasher_prog_options = 2131231089;
			
			// aapt resource value: 0x7f080172
			public static int dishwasher_prog_repetition = 2131231090;
			
			// aapt resource value: 0x7f080173
			public static int dishwasher_prog_section = 2131231091;
			
			// aapt resource value: 0x7f080174
			public static int dishwasher_prog_selection = 2131231092;
			
			// aapt resource value: 0x7f080175
			public static int dishwasher_remote_control_icon = 2131231093;
			
			// aapt resource value: 0x7f080176
			public static int dishwasher_remote_start_howto_text = 2131231094;
			
			// aapt resource value: 0x7f080177
			public static int dishwasher_remote_start_howto_title = 2131231095;
			
			// aapt resource value: 0x7f080178
			public static int dishwasher_remote_start_text = 2131231096;
			
			// aapt resource value: 0x7f080179
			public static int dishwasher_remote_start_title = 2131231097;
			
			// aapt resource value: 0x7f08017a
			public static int dishwasher_signalinfo = 2131231098;
			
			// aapt resource value: 0x7f08017e
			public static int dishwasher_splitbutton_layout = 2131231102;
			
			// aapt resource value: 0x7f08017b
			public static int dishwasher_split_changeprogrambutton = 2131231099;
			
			// aapt resource value: 0x7f08017c
			public static int dishwasher_split_startbutton = 2131231100;
			
			// aapt resource value: 0x7f08017d
			public static int dishwasher_split_stopbutton = 2131231101;
			
			// aapt resource value: 0x7f08017f
			public static int dishwasher_start_button = 2131231103;
			
			// aapt resource value: 0x7f080180
			public static int dishwasher_time_header = 2131231104;
			
			// aapt resource value: 0x7f080181
			public static int dishwasher_time_section = 2131231105;
			
			// aapt resource value: 0x7f080182
			public static int dishwasher_time_selection = 2131231106;
			
			// aapt resource value: 0x7f080183
			public static int dishwasher_waterfeedback = 2131231107;
			
			// aapt resource value: 0x7f080184
			public static int dishwasher_waterfeedback_lastprog = 2131231108;
			
			// aapt resource value: 0x7f080185
			public static int dismiss_button = 2131231109;
			
			// aapt resource value: 0x7f080186
			public static int dryer_current_energy = 2131231110;
			
			// aapt resource value: 0x7f080187
			public static int dryer_detail_durationview = 2131231111;
			
			// aapt resource value: 0x7f080188
			public static int dryer_engergyfeedback = 2131231112;
			
			// aapt resource value: 0x7f080189
			public static int dryer_further_programminfo_header = 2131231113;
			
			// aapt resource value: 0x7f08018a
			public static int dryer_main_view = 2131231114;
			
			// aapt resource value: 0x7f08018b
			public static int dryer_max_loading = 2131231115;
			
			// aapt resource value: 0x7f08018c
			public static int dryer_moisture_selection = 2131231116;
			
			// aapt resource value: 0x7f08018d
			public static int dryer_options = 2131231117;
			
			// aapt resource value: 0x7f08018e
			public static int dryer_prog_header = 2131231118;
			
			// aapt resource value: 0x7f08018f
			public static int dryer_prog_selection = 2131231119;
			
			// aapt resource value: 0x7f080193
			public static int dryer_splitbutton_layout = 2131231123;
			
			// aapt resource value: 0x7f080190
			public static int dryer_split_changeprogrambutton = 2131231120;
			
			// aapt resource value: 0x7f080191
			public static int dryer_split_startbutton = 2131231121;
			
			// aapt resource value: 0x7f080192
			public static int dryer_split_stopbutton = 2131231122;
			
			// aapt resource value: 0x7f080194
			public static int dryer_time_header = 2131231124;
			
			// aapt resource value: 0x7f080195
			public static int dryer_time_selection = 2131231125;
			
			// aapt resource value: 0x7f080196
			public static int edit_query = 2131231126;
			
			// aapt resource value: 0x7f080197
			public static int emptyListDescriptionView = 2131231127;
			
			// aapt resource value: 0x7f080198
			public static int emptyListTitleView = 2131231128;
			
			// aapt resource value: 0x7f080199
			public static int empty_device_list_imageview = 2131231129;
			
			// aapt resource value: 0x7f08019a
			public static int end = 2131231130;
			
			// aapt resource value: 0x7f08019b
			public static int end_padder = 2131231131;
			
			// aapt resource value: 0x7f080002
			public static int Energy = 2131230722;
			
			// aapt resource value: 0x7f08019c
			public static int enterAlways = 2131231132;
			
			// aapt resource value: 0x7f08019d
			public static int enterAlwaysCollapsed = 2131231133;
			
			// aapt resource value: 0x7f08019e
			public static int error_message = 2131231134;
			
			// aapt resource value: 0x7f08019f
			public static int exitUntilCollapsed = 2131231135;
			
			// aapt resource value: 0x7f0801a1
			public static int expanded_menu = 2131231137;
			
			// aapt resource value: 0x7f0801a0
			public static int expand_activities_button = 2131231136;
			
			// aapt resource value: 0x7f0801a2
			public static int fill = 2131231138;
			
			// aapt resource value: 0x7f0801a3
			public static int fill_horizontal = 2131231139;
			
			// aapt resource value: 0x7f0801a4
			public static int fill_vertical = 2131231140;
			
			// aapt resource value: 0x7f0801a5
			public static int finishOrderButton = 2131231141;
			
			// aapt resource value: 0x7f0801a6
			public static int finishOrderDescriptionView = 2131231142;
			
			// aapt resource value: 0x7f0801a7
			public static int finishOrderHintView = 2131231143;
			
			// aapt resource value: 0x7f0801a8
			public static int finishOrderImage = 2131231144;
			
			// aapt resource value: 0x7f0801a9
			public static int finishOrderTitleView = 2131231145;
			
			// aapt resource value: 0x7f0801aa
			public static int first_autostart_overview_section = 2131231146;
			
			// aapt resource value: 0x7f0801ab
			public static int @fixed = 2131231147;
			
			// aapt resource value: 0x7f0801ac
			public static int flowbar = 2131231148;
			
			// aapt resource value: 0x7f0801ad
			public static int forever = 2131231149;
			
			// aapt resource value: 0x7f0801ae
			public static int frameLayout_baseview_wizard_viewContainer = 2131231150;
			
			// aapt resource value: 0x7f0801af
			public static int freezer_main_view = 2131231151;
			
			// aapt resource value: 0x7f0801b0
			public static int freezer_zone_header = 2131231152;
			
			// aapt resource value: 0x7f0801b1
			public static int freezer_zone_view = 2131231153;
			
			// aapt resource value: 0x7f0801b5
			public static int fridgefreezer_freezer_zone_header = 2131231157;
			
			// aapt resource value: 0x7f0801b6
			public static int fridgefreezer_freezer_zone_view = 2131231158;
			
			// aapt resource value: 0x7f0801b7
			public static int fridgefreezer_fridge_zone_header = 2131231159;
			
			// aapt resource value: 0x7f0801b8
			public static int fridgefreezer_fridge_zone_view = 2131231160;
			
			// aapt resource value: 0x7f0801b9
			public static int fridgefreezer_main_view = 2131231161;
			
			// aapt resource value: 0x7f0801ba
			public static int fridgefreezer_super_cooling_switch = 2131231162;
			
			// aapt resource value: 0x7f0801bb
			public static int fridgefreezer_super_freezing_switch = 2131231163;
			
			// aapt resource value: 0x7f0801b2
			public static int fridge_main_view = 2131231154;
			
			// aapt resource value: 0x7f0801b3
			public static int fridge_zone_header = 2131231155;
			
			// aapt resource value: 0x7f0801b4
			public static int fridge_zone_view = 2131231156;
			
			// aapt resource value: 0x7f080003
			public static int FUNCTION = 2131230723;
			
			// aapt resource value: 0x7f0801bc
			public static int g7000_autostart_empty_calendar_image = 2131231164;
			
			// aapt resource value: 0x7f0801bd
			public static int g7000_autostart_empty_calendar_subtitle = 2131231165;
			
			// aapt resource value: 0x7f0801be
			public static int g7000_autostart_empty_calendar_title = 2131231166;
			
			// aapt resource value: 0x7f0801bf
			public static int g7000_autostart_empty_view = 2131231167;
			
			// aapt resource value: 0x7f0801c3
			public static int g7000_autostart_rinseplans_view = 2131231171;
			
			// aapt resource value: 0x7f0801c1
			public static int g7000_autostart_rinse_plans_all = 2131231169;
			
			// aapt resource value: 0x7f0801c2
			public static int g7000_autostart_rinse_plans_header = 2131231170;
			
			// aapt resource value: 0x7f0801c0
			public static int g7000_autostart_rinse_plan_list = 2131231168;
			
			// aapt resource value: 0x7f0801c4
			public static int g7000_autostart_subtitle = 2131231172;
			
			// aapt resource value: 0x7f0801c5
			public static int g7000_autostart_weekley_overview_layout = 2131231173;
			
			// aapt resource value: 0x7f0801c6
			public static int g7000_autostart_weekley_overview_text_view = 2131231174;
			
			// aapt resource value: 0x7f0801c7
			public static int g7000_browse_notification_text_view = 2131231175;
			
			// aapt resource value: 0x7f0801c8
			public static int g7000_repetition_text_view = 2131231176;
			
			// aapt resource value: 0x7f0801c9
			public static int g7000_separator = 2131231177;
			
			// aapt resource value: 0x7f0801ca
			public static int g7000_separator2 = 2131231178;
			
			// aapt resource value: 0x7f0801cb
			public static int g7000_weekplan_program_text = 2131231179;
			
			// aapt resource value: 0x7f0801cc
			public static int g7000_weekplan_recyclerview = 2131231180;
			
			// aapt resource value: 0x7f0801cd
			public static int g7000_weekplan_time_container_view_bar = 2131231181;
			
			// aapt resource value: 0x7f0801ce
			public static int g7000_weekplan_time_container_view_icon = 2131231182;
			
			// aapt resource value: 0x7f0801cf
			public static int g7000_weekplan_zoomed_duration_text = 2131231183;
			
			// aapt resource value: 0x7f0801d0
			public static int g7000_weekplan_zoomed_outer_container = 2131231184;
			
			// aapt resource value: 0x7f0801d1
			public static int g7000_weekplan_zoomed_weekday_header_00_tv = 2131231185;
			
			// aapt resource value: 0x7f0801d2
			public static int g7000_weekplan_zoomed_weekday_header_01_tv = 2131231186;
			
			// aapt resource value: 0x7f0801d3
			public static int g7000_weekplan_zoomed_weekday_header_02_tv = 2131231187;
			
			// aapt resource value: 0x7f0801d4
			public static int g7000_weekplan_zoomed_weekday_header_03_tv = 2131231188;
			
			// aapt resource value: 0x7f0801d5
			public static int g7000_weekplan_zoomed_weekday_header_04_tv = 2131231189;
			
			// aapt resource value: 0x7f0801d6
			public static int g7000_weekplan_zoomed_weekday_header_05_tv = 2131231190;
			
			// aapt resource value: 0x7f0801d7
			public static int g7000_weekplan_zoomed_weekday_header_06_tv = 2131231191;
			
			// aapt resource value: 0x7f0801d8
			public static int g7000_weekplan_zoomed_weekday_header_07_tv = 2131231192;
			
			// aapt resource value: 0x7f0801d9
			public static int g7000_weekplan_zoomed_weekday_header_08_tv = 2131231193;
			
			// aapt resource value: 0x7f0801da
			public static int g7000_weekplan_zoomed_weekday_header_09_tv = 2131231194;
			
			// aapt resource value: 0x7f0801db
			public static int g7000_weekplan_zoomed_weekday_header_10_tv = 2131231195;
			
			// aapt resource value: 0x7f0801dc
			public static int g7000_weekplan_zoomed_weekday_header_11_tv = 2131231196;
			
			// aapt resource value: 0x7f0801dd
			public static int g7000_weekplan_zoomed_weekday_header_12_tv = 2131231197;
			
			// aapt resource value: 0x7f0801de
			public static int g7000_weekplan_zoomed_weekday_header_13_tv = 2131231198;
			
			// aapt resource value: 0x7f0801df
			public static int g7000_weekplan_zoomed_weekday_header_14_tv = 2131231199;
			
			// aapt resource value: 0x7f0801e0
			public static int g7000_weekplan_zoomed_weekday_header_15_tv = 2131231200;
			
			// aapt resource value: 0x7f0801e1
			public static int g7000_weekplan_zoomed_weekday_header_16_tv = 2131231201;
			
			// aapt resource value: 0x7f0801e2
			public static int g7000_weekplan_zoomed_weekday_header_17_tv = 2131231202;
			
			// aapt resource value: 0x7f0801e3
			public static int g7000_weekplan_zoomed_weekday_header_18_tv = 2131231203;
			
			// aapt resource value: 0x7f0801e4
			public static int g7000_weekplan_zoomed_weekday_header_19_tv = 2131231204;
			
			// aapt resource value: 0x7f0801e5
			public static int g7000_weekplan_zoomed_weekday_header_20_tv = 2131231205;
			
			// aapt resource value: 0x7f0801e6
			public static int g7000_weekplan_zoomed_weekday_header_21_tv = 2131231206;
			
			// aapt resource value: 0x7f0801e7
			public static int g7000_weekplan_zoomed_weekday_header_22_tv = 2131231207;
			
			// aapt resource value: 0x7f0801e8
			public static int g7000_weekplan_zoomed_weekday_header_23_tv = 2131231208;
			
			// aapt resource value: 0x7f0801e9
			public static int g7000_weekplan_zoomed_weekday_header_24_tv = 2131231209;
			
			// aapt resource value: 0x7f0801ea
			public static int g7000_zoomed_weekplan_01_content = 2131231210;
			
			// aapt resource value: 0x7f0801eb
			public static int g7000_zoomed_weekplan_01_tv = 2131231211;
			
			// aapt resource value: 0x7f0801ec
			public static int g7000_zoomed_weekplan_02_content = 2131231212;
			
			// aapt resource value: 0x7f0801ed
			public static int g7000_zoomed_weekplan_02_tv = 2131231213;
			
			// aapt resource value: 0x7f0801ee
			public static int g7000_zoomed_weekplan_03_content = 2131231214;
			
			// aapt resource value: 0x7f0801ef
			public static int g7000_zoomed_weekplan_03_tv = 2131231215;
			
			// aapt resource value: 0x7f0801f0
			public static int g7000_zoomed_weekplan_04_content = 2131231216;
			
			// aapt resource value: 0x7f0801f1
			public static int g7000_zoomed_weekplan_04_tv = 2131231217;
			
			// aapt resource value: 0x7f0801f2
			public static int g7000_zoomed_weekplan_05_content = 2131231218;
			
			// aapt resource value: 0x7f0801f3
			public static int g7000_zoomed_weekplan_05_tv = 2131231219;
			
			// aapt resource value: 0x7f0801f4
			public static int g7000_zoomed_weekplan_06_content = 2131231220;
			
			// aapt resource value: 0x7f0801f5
			public static int g7000_zoomed_weekplan_06_tv = 2131231221;
			
			// aapt resource value: 0x7f0801f6
			public static int g7000_zoomed_weekplan_07_content = 2131231222;
			
			// aapt resource value: 0x7f0801f7
			public static int g7000_zoomed_weekplan_07_tv = 2131231223;
			
			// aapt resource value: 0x7f0801f8
			public static int g7000_zoomed_weekplan_content = 2131231224;
			
			// aapt resource value: 0x7f0801f9
			public static int g7000_zoomed_weekplan_scrollview = 2131231225;
			
			// aapt resource value: 0x7f0801fa
			public static int g7000_zoomed_weekplan_timeofday_spacer = 2131231226;
			
			// aapt resource value: 0x7f0801fb
			public static int ghost_view = 2131231227;
			
			// aapt resource value: 0x7f0801fc
			public static int gone = 2131231228;
			
			// aapt resource value: 0x7f0801fd
			public static int heightAdjustmentDownButton = 2131231229;
			
			// aapt resource value: 0x7f0801fe
			public static int heightAdjustmentUpButton = 2131231230;
			
			// aapt resource value: 0x7f0801ff
			public static int hello_world = 2131231231;
			
			// aapt resource value: 0x7f080200
			public static int hint_0 = 2131231232;
			
			// aapt resource value: 0x7f080201
			public static int hint_1 = 2131231233;
			
			// aapt resource value: 0x7f080202
			public static int hint_2 = 2131231234;
			
			// aapt resource value: 0x7f080203
			public static int hobs_cookzones_header = 2131231235;
			
			// aapt resource value: 0x7f080204
			public static int hobs_cookzones_layout = 2131231236;
			
			// aapt resource value: 0x7f080205
			public static int hobs_extras_header = 2131231237;
			
			// aapt resource value: 0x7f080206
			public static int hobs_extras_tempcontrol = 2131231238;
			
			// aapt resource value: 0x7f080207
			public static int hobs_main_view = 2131231239;
			
			// aapt resource value: 0x7f080208
			public static int hobs_minuteminder_header = 2131231240;
			
			// aapt resource value: 0x7f080209
			public static int hobs_minuteminder_view = 2131231241;
			
			// aapt resource value: 0x7f08020a
			public static int hobs_ventilationstep_header = 2131231242;
			
			// aapt resource value: 0x7f08020b
			public static int hobs_ventilationstep_view = 2131231243;
			
			// aapt resource value: 0x7f08020c
			public static int home = 2131231244;
			
			// aapt resource value: 0x7f08020d
			public static int homeAsUp = 2131231245;
			
			// aapt resource value: 0x7f08020e
			public static int hood_additional_header = 2131231246;
			
			// aapt resource value: 0x7f08020f
			public static int hood_consumables_header = 2131231247;
			
			// aapt resource value: 0x7f080210
			public static int hood_duration = 2131231248;
			
			// aapt resource value: 0x7f080211
			public static int hood_filllevel_1 = 2131231249;
			
			// aapt resource value: 0x7f080212
			public static int hood_filllevel_2 = 2131231250;
			
			// aapt resource value: 0x7f080213
			public static int hood_first_light_section_header = 2131231251;
			
			// aapt resource value: 0x7f080214
			public static int hood_first_light_slider = 2131231252;
			
			// aapt resource value: 0x7f080215
			public static int hood_height_adjustment_header = 2131231253;
			
			// aapt resource value: 0x7f080216
			public static int hood_light_switch = 2131231254;
			
			// aapt resource value: 0x7f080217
			public static int hood_main_header = 2131231255;
			
			// aapt resource value: 0x7f080218
			public static int hood_main_view = 2131231256;
			
			// aapt resource value: 0x7f080219
			public static int hood_powerlevel = 2131231257;
			
			// aapt resource value: 0x7f08021a
			public static int hood_runontime = 2131231258;
			
			// aapt resource value: 0x7f08021b
			public static int hood_second_light_slider = 2131231259;
			
			// aapt resource value: 0x7f08021c
			public static int hood_stopbutton = 2131231260;
			
			// aapt resource value: 0x7f08021d
			public static int horizontal = 2131231261;
			
			// aapt resource value: 0x7f08021e
			public static int icon = 2131231262;
			
			// aapt resource value: 0x7f08021f
			public static int icon_frame = 2131231263;
			
			// aapt resource value: 0x7f080220
			public static int icon_group = 2131231264;
			
			// aapt resource value: 0x7f080221
			public static int ifRoom = 2131231265;
			
			// aapt resource value: 0x7f080222
			public static int image = 2131231266;
			
			// aapt resource value: 0x7f080223
			public static int imageView = 2131231267;
			
			// aapt resource value: 0x7f080224
			public static int info = 2131231268;
			
			// aapt resource value: 0x7f080225
			public static int infoIcon_imageView = 2131231269;
			
			// aapt resource value: 0x7f080226
			public static int invisible = 2131231270;
			
			// aapt resource value: 0x7f080227
			public static int italic = 2131231271;
			
			// aapt resource value: 0x7f080228
			public static int item_touch_helper_previous_elevation = 2131231272;
			
			// aapt resource value: 0x7f080229
			public static int largeLabel = 2131231273;
			
			// aapt resource value: 0x7f08022a
			public static int layout_wizard_plaintext = 2131231274;
			
			// aapt resource value: 0x7f08022b
			public static int left = 2131231275;
			
			// aapt resource value: 0x7f08022c
			public static int left_flow_button = 2131231276;
			
			// aapt resource value: 0x7f08022d
			public static int left_guideline = 2131231277;
			
			// aapt resource value: 0x7f08022e
			public static int line1 = 2131231278;
			
			// aapt resource value: 0x7f08022f
			public static int line3 = 2131231279;
			
			// aapt resource value: 0x7f080230
			public static int linearLayout3 = 2131231280;
			
			// aapt resource value: 0x7f080231
			public static int linearLayout4 = 2131231281;
			
			// aapt resource value: 0x7f080232
			public static int list = 2131231282;
			
			// aapt resource value: 0x7f080233
			public static int listMode = 2131231283;
			
			// aapt resource value: 0x7f080234
			public static int list_item = 2131231284;
			
			// aapt resource value: 0x7f080235
			public static int loading_indicator = 2131231285;
			
			// aapt resource value: 0x7f080236
			public static int loading_view = 2131231286;
			
			// aapt resource value: 0x7f080237
			public static int lottie_layer_name = 2131231287;
			
			// aapt resource value: 0x7f080238
			public static int masked = 2131231288;
			
			// aapt resource value: 0x7f080239
			public static int media_actions = 2131231289;
			
			// aapt resource value: 0x7f08023a
			public static int menu_custom_autostart_done = 2131231290;
			
			// aapt resource value: 0x7f08023b
			public static int menu_custom_tempcontrol_delete = 2131231291;
			
			// aapt resource value: 0x7f08023c
			public static int menu_custom_tempcontrol_edit = 2131231292;
			
			// aapt resource value: 0x7f08023d
			public static int menu_grp1 = 2131231293;
			
			// aapt resource value: 0x7f08023e
			public static int menu_grp2 = 2131231294;
			
			// aapt resource value: 0x7f08023f
			public static int menu_grp3 = 2131231295;
			
			// aapt resource value: 0x7f080240
			public static int menu_proglist_search = 2131231296;
			
			// aapt resource value: 0x7f080241
			public static int menu_tempcontrol_help = 2131231297;
			
			// aapt resource value: 0x7f080242
			public static int menu_tempcontrol_search = 2131231298;
			
			// aapt resource value: 0x7f080243
			public static int message = 2131231299;
			
			// aapt resource value: 0x7f080244
			public static int messages_recycler_view = 2131231300;
			
			// aapt resource value: 0x7f080004
			public static int META = 2131230724;
			
			// aapt resource value: 0x7f080245
			public static int middle = 2131231301;
			
			// aapt resource value: 0x7f080246
			public static int mini = 2131231302;
			
			// aapt resource value: 0x7f080247
			public static int more_info = 2131231303;
			
			// aapt resource value: 0x7f080248
			public static int multiply = 2131231304;
			
			// aapt resource value: 0x7f080249
			public static int navigation_header_account_text = 2131231305;
			
			// aapt resource value: 0x7f08024a
			public static int navigation_header_container = 2131231306;
			
			// aapt resource value: 0x7f08024b
			public static int navigation_header_title_text = 2131231307;
			
			// aapt resource value: 0x7f08024c
			public static int network_item_checkbox = 2131231308;
			
			// aapt resource value: 0x7f08024d
			public static int network_item_imageView = 2131231309;
			
			// aapt resource value: 0x7f08024e
			public static int network_item_title = 2131231310;
			
			// aapt resource value: 0x7f08024f
			public static int never = 2131231311;
			
			// aapt resource value: 0x7f080251
			public static int new_rinse_plan_container = 2131231313;
			
			// aapt resource value: 0x7f080252
			public static int new_rinse_plan_loading_view = 2131231314;
			
			// aapt resource value: 0x7f080253
			public static int new_rinse_plan_toolbar = 2131231315;
			
			// aapt resource value: 0x7f080250
			public static int new__rinse_plan_content = 2131231312;
			
			// aapt resource value: 0x7f080254
			public static int nextButton = 2131231316;
			
			// aapt resource value: 0x7f080255
			public static int none = 2131231317;
			
			// aapt resource value: 0x7f080256
			public static int normal = 2131231318;
			
			// aapt resource value: 0x7f080257
			public static int notification_background = 2131231319;
			
			// aapt resource value: 0x7f080258
			public static int notification_list = 2131231320;
			
			// aapt resource value: 0x7f080259
			public static int notification_main_column = 2131231321;
			
			// aapt resource value: 0x7f08025a
			public static int notification_main_column_container = 2131231322;
			
			// aapt resource value: 0x7f08025b
			public static int number_picker_button = 2131231323;
			
			// aapt resource value: 0x7f08025c
			public static int number_picker_minutes = 2131231324;
			
			// aapt resource value: 0x7f08025d
			public static int number_picker_popup = 2131231325;
			
			// aapt resource value: 0x7f08025e
			public static int number_picker_seconds = 2131231326;
			
			// aapt resource value: 0x7f08025f
			public static int optionselection_button = 2131231327;
			
			// aapt resource value: 0x7f080260
			public static int optionselection_dryer_commit = 2131231328;
			
			// aapt resource value: 0x7f080261
			public static int optionselection_dryer_extraslist = 2131231329;
			
			// aapt resource value: 0x7f080262
			public static int optionselection_dryer_loadingoverlay = 2131231330;
			
			// aapt resource value: 0x7f080263
			public static int optionselection_dryer_toolbar = 2131231331;
			
			// aapt resource value: 0x7f080264
			public static int optionselection_extraslist = 2131231332;
			
			// aapt resource value: 0x7f080265
			public static int optionselection_loadingoverlay = 2131231333;
			
			// aapt resource value: 0x7f080266
			public static int optionselection_toolbar = 2131231334;
			
			// aapt resource value: 0x7f080267
			public static int oven_core_temperature_header = 2131231335;
			
			// aapt resource value: 0x7f080268
			public static int oven_core_temperature_view = 2131231336;
			
			// aapt resource value: 0x7f080269
			public static int oven_duration = 2131231337;
			
			// aapt resource value: 0x7f08026a
			public static int oven_grillstep = 2131231338;
			
			// aapt resource value: 0x7f08026b
			public static int oven_main_scroll_view = 2131231339;
			
			// aapt resource value: 0x7f08026c
			public static int oven_microwavepower = 2131231340;
			
			// aapt resource value: 0x7f08026d
			public static int oven_prog_header = 2131231341;
			
			// aapt resource value: 0x7f08026e
			public static int oven_prog_selection = 2131231342;
			
			// aapt resource value: 0x7f08026f
			public static int oven_signalinfo = 2131231343;
			
			// aapt resource value: 0x7f080270
			public static int oven_stopbutton = 2131231344;
			
			// aapt resource value: 0x7f080271
			public static int oven_temperature_header = 2131231345;
			
			// aapt resource value: 0x7f080272
			public static int oven_temperature_view = 2131231346;
			
			// aapt resource value: 0x7f080273
			public static int oven_time_header = 2131231347;
			
			// aapt resource value: 0x7f080274
			public static int oven_time_selection = 2131231348;
			
			// aapt resource value: 0x7f080275
			public static int packed = 2131231349;
			
			// aapt resource value: 0x7f080276
			public static int pairing_base_image_hint_description_textview = 2131231350;
			
			// aapt resource value: 0x7f080277
			public static int pairing_base_image_hint_heading_textview = 2131231351;
			
			// aapt resource value: 0x7f080278
			public static int pairing_base_image_hint_imageview = 2131231352;
			
			// aapt resource value: 0x7f080279
			public static int pairing_base_image_layout_imageView = 2131231353;
			
			// aapt resource value: 0x7f08027a
			public static int pairing_base_item_checkbox = 2131231354;
			
			// aapt resource value: 0x7f08027b
			public static int pairing_base_item_imageView = 2131231355;
			
			// aapt resource value: 0x7f08027c
			public static int pairing_base_item_title = 2131231356;
			
			// aapt resource value: 0x7f08027d
			public static int pairing_base_recyclerview = 2131231357;
			
			// aapt resource value: 0x7f08027e
			public static int pairing_base_recyclerview_button = 2131231358;
			
			// aapt resource value: 0x7f08027f
			public static int pairing_base_recyclerview_imageview = 2131231359;
			
			// aapt resource value: 0x7f080280
			public static int pairing_base_recyclerview_textview = 2131231360;
			
			// aapt resource value: 0x7f080281
			public static int pairing_base_single_textview_layout_textview = 2131231361;
			
			// aapt resource value: 0x7f080282
			public static int pairing_pair_appliance_description = 2131231362;
			
			// aapt resource value: 0x7f080283
			public static int pairing_pair_appliance_imageView = 2131231363;
			
			// aapt resource value: 0x7f080284
			public static int pairing_select_pairing_mode_description = 2131231364;
			
			// aapt resource value: 0x7f080285
			public static int pairing_select_pairing_mode_framelayout = 2131231365;
			
			// aapt resource value: 0x7f080286
			public static int pairing_select_pairing_mode_imageview = 2131231366;
			
			// aapt resource value: 0x7f080287
			public static int pairing_select_pairing_mode_soft_ap_button = 2131231367;
			
			// aapt resource value: 0x7f080288
			public static int pairing_select_pairing_mode_tip = 2131231368;
			
			// aapt resource value: 0x7f080289
			public static int pairing_select_pairing_mode_wps_button = 2131231369;
			
			// aapt resource value: 0x7f08028a
			public static int pairing_simple_hints_description = 2131231370;
			
			// aapt resource value: 0x7f08028b
			public static int pairing_simple_hints_item_hint = 2131231371;
			
			// aapt resource value: 0x7f08028c
			public static int pairing_simple_hints_recyclerview = 2131231372;
			
			// aapt resource value: 0x7f08028d
			public static int pairing_slideview_framelayout = 2131231373;
			
			// aapt resource value: 0x7f08028e
			public static int pairing_welcome_description = 2131231374;
			
			// aapt resource value: 0x7f08028f
			public static int pairing_wizard_appliance_join_wifi_error_decription = 2131231375;
			
			// aapt resource value: 0x7f080290
			public static int pairing_wizard_appliance_join_wifi_error_image = 2131231376;
			
			// aapt resource value: 0x7f080291
			public static int pairing_wizard_appliance_mounting_description = 2131231377;
			
			// aapt resource value: 0x7f080292
			public static int pairing_wizard_appliance_mounting_integrated_cardView = 2131231378;
			
			// aapt resource value: 0x7f080293
			public static int pairing_wizard_appliance_mounting_integrated_description = 2131231379;
			
			// aapt resource value: 0x7f080294
			public static int pairing_wizard_appliance_mounting_integrated_image = 2131231380;
			
			// aapt resource value: 0x7f080295
			public static int pairing_wizard_appliance_mounting_integrated_title = 2131231381;
			
			// aapt resource value: 0x7f080296
			public static int pairing_wizard_appliance_mounting_semi_integrated_cardView = 2131231382;
			
			// aapt resource value: 0x7f080297
			public static int pairing_wizard_appliance_mounting_semi_integrated_description = 2131231383;
			
			// aapt resource value: 0x7f080298
			public static int pairing_wizard_appliance_mounting_semi_integrated_image = 2131231384;
			
			// aapt resource value: 0x7f080299
			public static int pairing_wizard_appliance_mounting_semi_integrated_title = 2131231385;
			
			// aapt resource value: 0x7f08029a
			public static int pairing_wizard_base_bottombar_left_button = 2131231386;
			
			// aapt resource value: 0x7f08029b
			public static int pairing_wizard_base_bottombar_right_button = 2131231387;
			
			// aapt resource value: 0x7f08029c
			public static int pairing_wizard_base_content_frame = 2131231388;
			
			// aapt resource value: 0x7f08029d
			public static int pairing_wizard_bottom_frame = 2131231389;
			
			// aapt resource value: 0x7f08029e
			public static int pairing_wizard_main_close_icon = 2131231390;
			
			// aapt resource value: 0x7f08029f
			public static int pairing_wizard_main_content_frame = 2131231391;
			
			// aapt resource value: 0x7f0802a0
			public static int pairing_wizard_main_help_icon = 2131231392;
			
			// aapt resource value: 0x7f0802a1
			public static int pairing_wizard_main_toolbar = 2131231393;
			
			// aapt resource value: 0x7f0802a2
			public static int pairing_wizard_main_toolbar_title = 2131231394;
			
			// aapt resource value: 0x7f0802a3
			public static int pairing_wizard_process_succeeded_description = 2131231395;
			
			// aapt resource value: 0x7f0802a4
			public static int pairing_wizard_process_succeeded_image = 2131231396;
			
			// aapt resource value: 0x7f0802a5
			public static int pairing_wizard_slide_imageview = 2131231397;
			
			// aapt resource value: 0x7f0802a6
			public static int pairing_wizard_tab_layout = 2131231398;
			
			// aapt resource value: 0x7f0802a7
			public static int parallax = 2131231399;
			
			// aapt resource value: 0x7f0802a8
			public static int parent = 2131231400;
			
			// aapt resource value: 0x7f0802a9
			public static int parentPanel = 2131231401;
			
			// aapt resource value: 0x7f0802aa
			public static int parent_matrix = 2131231402;
			
			// aapt resource value: 0x7f0802ab
			public static int percent = 2131231403;
			
			// aapt resource value: 0x7f0802ac
			public static int pin = 2131231404;
			
			// aapt resource value: 0x7f0802ad
			public static int popupcontainer = 2131231405;
			
			// aapt resource value: 0x7f0802b1
			public static int programmselectitem_divider = 2131231409;
			
			// aapt resource value: 0x7f0802b2
			public static int programmselectitem_info = 2131231410;
			
			// aapt resource value: 0x7f0802b4
			public static int programmselectitem_infolayout = 2131231412;
			
			// aapt resource value: 0x7f0802b3
			public static int programmselectitem_info_icon = 2131231411;
			
			// aapt resource value: 0x7f0802b5
			public static int programmselectitem_programm_icon = 2131231413;
			
			// aapt resource value: 0x7f0802b6
			public static int programmselectitem_programm_title = 2131231414;
			
			// aapt resource value: 0x7f0802b0
			public static int programm_selection_proglist = 2131231408;
			
			// aapt resource value: 0x7f0802af
			public static int program_section_container = 2131231407;
			
			// aapt resource value: 0x7f0802b7
			public static int progress_circular = 2131231415;
			
			// aapt resource value: 0x7f0802b8
			public static int progress_horizontal = 2131231416;
			
			// aapt resource value: 0x7f0802ae
			public static int prog_select_toolbar = 2131231406;
			
			// aapt resource value: 0x7f0802b9
			public static int radio = 2131231417;
			
			// aapt resource value: 0x7f0802ba
			public static int radiogroup = 2131231418;
			
			// aapt resource value: 0x7f0802bb
			public static int relativeLayout1 = 2131231419;
			
			// aapt resource value: 0x7f0802bc
			public static int remote_start_close = 2131231420;
			
			// aapt resource value: 0x7f0802bd
			public static int remote_start_content = 2131231421;
			
			// aapt resource value: 0x7f0802be
			public static int repetition_list = 2131231422;
			
			// aapt resource value: 0x7f0802bf
			public static int restart = 2131231423;
			
			// aapt resource value: 0x7f0802c3
			public static int retryloadingview = 2131231427;
			
			// aapt resource value: 0x7f0802c0
			public static int retry_button = 2131231424;
			
			// aapt resource value: 0x7f0802c1
			public static int retry_loading_progress = 2131231425;
			
			// aapt resource value: 0x7f0802c2
			public static int retry_loading_view = 2131231426;
			
			// aapt resource value: 0x7f0802c4
			public static int reverse = 2131231428;
			
			// aapt resource value: 0x7f0802c5
			public static int right = 2131231429;
			
			// aapt resource value: 0x7f0802c6
			public static int right_flow_button = 2131231430;
			
			// aapt resource value: 0x7f0802c7
			public static int right_guideline = 2131231431;
			
			// aapt resource value: 0x7f0802c8
			public static int right_icon = 2131231432;
			
			// aapt resource value: 0x7f0802c9
			public static int right_side = 2131231433;
			
			// aapt resource value: 0x7f0802ca
			public static int rinse_plan_divider = 2131231434;
			
			// aapt resource value: 0x7f0802cb
			public static int rinse_plan_item_overflow_button = 2131231435;
			
			// aapt resource value: 0x7f0802cc
			public static int rinse_plan_subtitle = 2131231436;
			
			// aapt resource value: 0x7f0802cd
			public static int rinse_plan_switch = 2131231437;
			
			// aapt resource value: 0x7f0802ce
			public static int rinse_plan_title = 2131231438;
			
			// aapt resource value: 0x7f0802cf
			public static int rl_loading_indicator = 2131231439;
			
			// aapt resource value: 0x7f0802d0
			public static int save_button = 2131231440;
			
			// aapt resource value: 0x7f0802d1
			public static int save_image_matrix = 2131231441;
			
			// aapt resource value: 0x7f0802d2
			public static int save_non_transition_alpha = 2131231442;
			
			// aapt resource value: 0x7f0802d3
			public static int save_scale_type = 2131231443;
			
			// aapt resource value: 0x7f0802d4
			public static int scanning_image = 2131231444;
			
			// aapt resource value: 0x7f0802d5
			public static int screen = 2131231445;
			
			// aapt resource value: 0x7f0802d6
			public static int scroll = 2131231446;
			
			// aapt resource value: 0x7f0802da
			public static int scrollable = 2131231450;
			
			// aapt resource value: 0x7f0802d7
			public static int scrollIndicatorDown = 2131231447;
			
			// aapt resource value: 0x7f0802d8
			public static int scrollIndicatorUp = 2131231448;
			
			// aapt resource value: 0x7f0802d9
			public static int scrollView = 2131231449;
			
			// aapt resource value: 0x7f0802db
			public static int search_badge = 2131231451;
			
			// aapt resource value: 0x7f0802dc
			public static int search_bar = 2131231452;
			
			// aapt resource value: 0x7f0802dd
			public static int search_button = 2131231453;
			
			// aapt resource value: 0x7f0802de
			public static int search_close_btn = 2131231454;
			
			// aapt resource value: 0x7f0802df
			public static int search_edit_frame = 2131231455;
			
			// aapt resource value: 0x7f0802e0
			public static int search_go_btn = 2131231456;
			
			// aapt resource value: 0x7f0802e1
			public static int search_mag_icon = 2131231457;
			
			// aapt resource value: 0x7f0802e2
			public static int search_plate = 2131231458;
			
			// aapt resource value: 0x7f0802e3
			public static int search_src_text = 2131231459;
			
			// aapt resource value: 0x7f0802e4
			public static int search_voice_btn = 2131231460;
			
			// aapt resource value: 0x7f0802e5
			public static int seekbar = 2131231461;
			
			// aapt resource value: 0x7f0802e6
			public static int seekbar_value = 2131231462;
			
			// aapt resource value: 0x7f0802e7
			public static int segmented_control_cups_left = 2131231463;
			
			// aapt resource value: 0x7f0802e8
			public static int segmented_control_cups_right = 2131231464;
			
			// aapt resource value: 0x7f0802e9
			public static int segmented_control_strength_left = 2131231465;
			
			// aapt resource value: 0x7f0802ea
			public static int segmented_control_strength_right = 2131231466;
			
			// aapt resource value: 0x7f0802eb
			public static int select_dialog_listview = 2131231467;
			
			// aapt resource value: 0x7f080005
			public static int SHIFT = 2131230725;
			
			// aapt resource value: 0x7f0802ec
			public static int shortcut = 2131231468;
			
			// aapt resource value: 0x7f0802ed
			public static int showCustom = 2131231469;
			
			// aapt resource value: 0x7f0802ee
			public static int showHome = 2131231470;
			
			// aapt resource value: 0x7f0802ef
			public static int showTitle = 2131231471;
			
			// aapt resource value: 0x7f0802f0
			public static int sliding_tabs = 2131231472;
			
			// aapt resource value: 0x7f0802f1
			public static int smallLabel = 2131231473;
			
			// aapt resource value: 0x7f0802f2
			public static int snackbar_action = 2131231474;
			
			// aapt resource value: 0x7f0802f3
			public static int snackbar_text = 2131231475;
			
			// aapt resource value: 0x7f0802f4
			public static int snap = 2131231476;
			
			// aapt resource value: 0x7f0802f5
			public static int spacer = 2131231477;
			
			// aapt resource value: 0x7f0802f6
			public static int spinner = 2131231478;
			
			// aapt resource value: 0x7f0802f7
			public static int split_action_bar = 2131231479;
			
			// aapt resource value: 0x7f0802f8
			public static int spread = 2131231480;
			
			// aapt resource value: 0x7f0802f9
			public static int spread_inside = 2131231481;
			
			// aapt resource value: 0x7f0802fa
			public static int src_atop = 2131231482;
			
			// aapt resource value: 0x7f0802fb
			public static int src_in = 2131231483;
			
			// aapt resource value: 0x7f0802fc
			public static int src_over = 2131231484;
			
			// aapt resource value: 0x7f0802fd
			public static int standard = 2131231485;
			
			// aapt resource value: 0x7f0802fe
			public static int start = 2131231486;
			
			// aapt resource value: 0x7f0802ff
			public static int status_bar_latest_event_content = 2131231487;
			
			// aapt resource value: 0x7f080300
			public static int steps_container = 2131231488;
			
			// aapt resource value: 0x7f080301
			public static int strong = 2131231489;
			
			// aapt resource value: 0x7f080302
			public static int submenuarrow = 2131231490;
			
			// aapt resource value: 0x7f080303
			public static int submit_area = 2131231491;
			
			// aapt resource value: 0x7f080304
			public static int super_cooling_switch = 2131231492;
			
			// aapt resource value: 0x7f080305
			public static int super_freezing_switch = 2131231493;
			
			// aapt resource value: 0x7f080306
			public static int swipe_image_description = 2131231494;
			
			// aapt resource value: 0x7f080307
			public static int switchWidget = 2131231495;
			
			// aapt resource value: 0x7f080006
			public static int SYM = 2131230726;
			
			// aapt resource value: 0x7f080308
			public static int tabMode = 2131231496;
			
			// aapt resource value: 0x7f080309
			public static int tabs_image_view = 2131231497;
			
			// aapt resource value: 0x7f08030a
			public static int tabs_set_currentCount = 2131231498;
			
			// aapt resource value: 0x7f08030b
			public static int tabs_set_diffAdd1 = 2131231499;
			
			// aapt resource value: 0x7f08030c
			public static int tabs_set_diffAdd10 = 2131231500;
			
			// aapt resource value: 0x7f08030d
			public static int tabs_set_diffSub1 = 2131231501;
			
			// aapt resource value: 0x7f08030e
			public static int tabs_set_diffSub10 = 2131231502;
			
			// aapt resource value: 0x7f08030f
			public static int tabs_set_header = 2131231503;
			
			// aapt resource value: 0x7f080310
			public static int tabs_set_sub_header = 2131231504;
			
			// aapt resource value: 0x7f080311
			public static int tag_transition_group = 2131231505;
			
			// aapt resource value: 0x7f080312
			public static int temp_control_add_button = 2131231506;
			
			// aapt resource value: 0x7f080313
			public static int temp_control_container = 2131231507;
			
			// aapt resource value: 0x7f080314
			public static int temp_control_details_frame = 2131231508;
			
			// aapt resource value: 0x7f080315
			public static int temp_control_details_linear_layout = 2131231509;
			
			// aapt resource value: 0x7f080316
			public static int temp_control_details_textview = 2131231510;
			
			// aapt resource value: 0x7f080317
			public static int temp_control_empty_title = 2131231511;
			
			// aapt resource value: 0x7f080318
			public static int temp_control_header_layout = 2131231512;
			
			// aapt resource value: 0x7f080319
			public static int temp_control_help_toolbar = 2131231513;
			
			// aapt resource value: 0x7f08031a
			public static int temp_control_item_level_icon = 2131231514;
			
			// aapt resource value: 0x7f08031b
			public static int temp_control_item_overflow = 2131231515;
			
			// aapt resource value: 0x7f08031c
			public static int temp_control_item_start_timer_container = 2131231516;
			
			// aapt resource value: 0x7f08031d
			public static int temp_control_item_timer_text = 2131231517;
			
			// aapt resource value: 0x7f08031e
			public static int temp_control_item_title = 2131231518;
			
			// aapt resource value: 0x7f08031f
			public static int temp_control_level_image = 2131231519;
			
			// aapt resource value: 0x7f080320
			public static int temp_control_level_text = 2131231520;
			
			// aapt resource value: 0x7f080321
			public static int temp_control_pager = 2131231521;
			
			// aapt resource value: 0x7f080322
			public static int temp_control_picker_hours = 2131231522;
			
			// aapt resource value: 0x7f080323
			public static int temp_control_picker_minutes = 2131231523;
			
			// aapt resource value: 0x7f080324
			public static int temp_control_picker_seconds = 2131231524;
			
			// aapt resource value: 0x7f080325
			public static int temp_control_recycler_view = 2131231525;
			
			// aapt resource value: 0x7f080326
			public static int temp_control_recycler_view_empty_title = 2131231526;
			
			// aapt resource value: 0x7f080327
			public static int temp_control_tab_layout = 2131231527;
			
			// aapt resource value: 0x7f080328
			public static int temp_control_toolbar = 2131231528;
			
			// aapt resource value: 0x7f080329
			public static int text = 2131231529;
			
			// aapt resource value: 0x7f08032a
			public static int text2 = 2131231530;
			
			// aapt resource value: 0x7f08032b
			public static int textContainer = 2131231531;
			
			// aapt resource value: 0x7f080331
			public static int textinput_counter = 2131231537;
			
			// aapt resource value: 0x7f080332
			public static int textinput_error = 2131231538;
			
			// aapt resource value: 0x7f08032c
			public static int textSpacerNoButtons = 2131231532;
			
			// aapt resource value: 0x7f08032d
			public static int textSpacerNoTitle = 2131231533;
			
			// aapt resource value: 0x7f08032e
			public static int textView_baseview_wizard_subtitle = 2131231534;
			
			// aapt resource value: 0x7f08032f
			public static int textView_baseview_wizard_title = 2131231535;
			
			// aapt resource value: 0x7f080330
			public static int text_input_password_toggle = 2131231536;
			
			// aapt resource value: 0x7f080333
			public static int time = 2131231539;
			
			// aapt resource value: 0x7f080334
			public static int time_section_container = 2131231540;
			
			// aapt resource value: 0x7f080335
			public static int title = 2131231541;
			
			// aapt resource value: 0x7f080336
			public static int titleDividerNoCustom = 2131231542;
			
			// aapt resource value: 0x7f080337
			public static int title_template = 2131231543;
			
			// aapt resource value: 0x7f080338
			public static int tmpcontrol_webv_help = 2131231544;
			
			// aapt resource value: 0x7f080339
			public static int toolbar_baseview_wizard_toolbar = 2131231545;
			
			// aapt resource value: 0x7f08033a
			public static int top = 2131231546;
			
			// aapt resource value: 0x7f08033b
			public static int topPanel = 2131231547;
			
			// aapt resource value: 0x7f08033c
			public static int top_bar = 2131231548;
			
			// aapt resource value: 0x7f08033d
			public static int touch_outside = 2131231549;
			
			// aapt resource value: 0x7f08033e
			public static int transition_current_scene = 2131231550;
			
			// aapt resource value: 0x7f08033f
			public static int transition_layout_save = 2131231551;
			
			// aapt resource value: 0x7f080340
			public static int transition_position = 2131231552;
			
			// aapt resource value: 0x7f080341
			public static int transition_scene_layoutid_cache = 2131231553;
			
			// aapt resource value: 0x7f080342
			public static int transition_transform = 2131231554;
			
			// aapt resource value: 0x7f080343
			public static int tumbledryer_signalinfo = 2131231555;
			
			// aapt resource value: 0x7f080344
			public static int twindos_container1 = 2131231556;
			
			// aapt resource value: 0x7f080345
			public static int twindos_container2 = 2131231557;
			
			// aapt resource value: 0x7f080346
			public static int twindos_fill_container1describtion = 2131231558;
			
			// aapt resource value: 0x7f080347
			public static int twindos_fill_container1detergent = 2131231559;
			
			// aapt resource value: 0x7f080348
			public static int twindos_fill_container2describtion = 2131231560;
			
			// aapt resource value: 0x7f080349
			public static int twindos_fill_container2detergent = 2131231561;
			
			// aapt resource value: 0x7f08034a
			public static int twindos_fill_detergenttext = 2131231562;
			
			// aapt resource value: 0x7f08034b
			public static int twindos_fill_footerlayout = 2131231563;
			
			// aapt resource value: 0x7f08034c
			public static int twindos_fill_header = 2131231564;
			
			// aapt resource value: 0x7f08034d
			public static int twindos_fill_level1seek = 2131231565;
			
			// aapt resource value: 0x7f08034e
			public static int twindos_fill_level2seek = 2131231566;
			
			// aapt resource value: 0x7f08034f
			public static int twindos_fill_levelimage = 2131231567;
			
			// aapt resource value: 0x7f080350
			public static int twindos_fill_setFilllevel = 2131231568;
			
			// aapt resource value: 0x7f080351
			public static int twindos_fill_sub_header = 2131231569;
			
			// aapt resource value: 0x7f080352
			public static int twindos_fill_toolbar = 2131231570;
			
			// aapt resource value: 0x7f080353
			public static int twindos_percentageView = 2131231571;
			
			// aapt resource value: 0x7f080354
			public static int uniform = 2131231572;
			
			// aapt resource value: 0x7f080355
			public static int up = 2131231573;
			
			// aapt resource value: 0x7f080356
			public static int useLogo = 2131231574;
			
			// aapt resource value: 0x7f080357
			public static int vertical = 2131231575;
			
			// aapt resource value: 0x7f080358
			public static int vertical_recyclerview = 2131231576;
			
			// aapt resource value: 0x7f080359
			public static int view_container = 2131231577;
			
			// aapt resource value: 0x7f08035a
			public static int view_offset_helper = 2131231578;
			
			// aapt resource value: 0x7f08035b
			public static int visible = 2131231579;
			
			// aapt resource value: 0x7f080376
			public static int washerdryer_details_filllevel1 = 2131231606;
			
			// aapt resource value: 0x7f080377
			public static int washerdryer_details_filllevel2 = 2131231607;
			
			// aapt resource value: 0x7f080375
			public static int washerdryer_detail_durationview = 2131231605;
			
			// aapt resource value: 0x7f080378
			public static int washerdryer_dry_level_selection = 2131231608;
			
			// aapt resource value: 0x7f080379
			public static int washerdryer_ecostart_switchview = 2131231609;
			
			// aapt resource value: 0x7f08037a
			public static int washerdryer_filllevel_header = 2131231610;
			
			// aapt resource value: 0x7f08037b
			public static int washerdryer_furtheroptions_header = 2131231611;
			
			// aapt resource value: 0x7f08037c
			public static int washerdryer_main_layout = 2131231612;
			
			// aapt resource value: 0x7f08037d
			public static int washerdryer_main_view = 2131231613;
			
			// aapt resource value: 0x7f08037e
			public static int washerdryer_mode_washing_drying_selection = 2131231614;
			
			// aapt resource value: 0x7f08037f
			public static int washerdryer_options = 2131231615;
			
			// aapt resource value: 0x7f080380
			public static int washerdryer_prog_header = 2131231616;
			
			// aapt resource value: 0x7f080381
			public static int washerdryer_prog_selection = 2131231617;
			
			// aapt resource value: 0x7f080382
			public static int washerdryer_soiling = 2131231618;
			
			// aapt resource value: 0x7f080383
			public static int washerdryer_spin_selection = 2131231619;
			
			// aapt resource value: 0x7f080384
			public static int washerdryer_start_button = 2131231620;
			
			// aapt resource value: 0x7f080385
			public static int washerdryer_stop_button = 2131231621;
			
			// aapt resource value: 0x7f080386
			public static int washerdryer_temp_selection = 2131231622;
			
			// aapt resource value: 0x7f080387
			public static int washerdryer_time_header = 2131231623;
			
			// aapt resource value: 0x7f080388
			public static int washerdryer_time_selection = 2131231624;
			
			// aapt resource value: 0x7f080389
			public static int washerdryer_twinCapdose = 2131231625;
			
			// aapt resource value: 0x7f08038a
			public static int washing_details_filllevel1 = 2131231626;
			
			// aapt resource value: 0x7f08038b
			public static int washing_details_filllevel2 = 2131231627;
			
			// aapt resource value: 0x7f08035c
			public static int wash_current_loading = 2131231580;
			
			// aapt resource value: 0x7f08035e
			public static int wash_details_energy_consumption = 2131231582;
			
			// aapt resource value: 0x7f08035f
			public static int wash_details_energy_consumption_estimation = 2131231583;
			
			// aapt resource value: 0x7f080360
			public static int wash_details_energy_consumption_last_prog = 2131231584;
			
			// aapt resource value: 0x7f080361
			public static int wash_details_engergyfeedback = 2131231585;
			
			// aapt resource value: 0x7f080362
			public static int wash_details_water_consumption = 2131231586;
			
			// aapt resource value: 0x7f080363
			public static int wash_details_water_consumption_estimation = 2131231587;
			
			// aapt resource value: 0x7f080364
			public static int wash_details_water_consumption_last_prog = 2131231588;
			
			// aapt resource value: 0x7f08035d
			public static int wash_detail_durationview = 2131231581;
			
			// aapt resource value: 0x7f080366
			public static int wash_furtheroptions_header = 2131231590;
			
			// aapt resource value: 0x7f080365
			public static int wash_further_programminfo_header = 2131231589;
			
			// aapt resource value: 0x7f080367
			public static int wash_loading_dosing = 2131231591;
			
			// aapt resource value: 0x7f080368
			public static int wash_loading_view = 2131231592;
			
			// aapt resource value: 0x7f080369
			public static int wash_main_view = 2131231593;
			
			// aapt resource value: 0x7f08036a
			public static int wash_max_loading = 2131231594;
			
			// aapt resource value: 0x7f08036b
			public static int wash_options = 2131231595;
			
			// aapt resource value: 0x7f08036c
			public static int wash_prog_header = 2131231596;
			
			// aapt resource value: 0x7f08036d
			public static int wash_prog_selection = 2131231597;
			
			// aapt resource value: 0x7f08036e
			public static int wash_soiling = 2131231598;
			
			// aapt resource value: 0x7f08036f
			public static int wash_spin_selection = 2131231599;
			
			// aapt resource value: 0x7f080370
			public static int wash_temp_selection = 2131231600;
			
			// aapt resource value: 0x7f080371
			public static int wash_time_header = 2131231601;
			
			// aapt resource value: 0x7f080372
			public static int wash_time_selection = 2131231602;
			
			// aapt resource value: 0x7f080373
			public static int wash_twinCapdose = 2131231603;
			
			// aapt resource value: 0x7f080374
			public static int wash_twindos_header = 2131231604;
			
			// aapt resource value: 0x7f080007
			public static int Water = 2131230727;
			
			// aapt resource value: 0x7f08038c
			public static int weak = 2131231628;
			
			// aapt resource value: 0x7f08038d
			public static int webview = 2131231629;
			
			// aapt resource value: 0x7f08038e
			public static int webview_toolbar = 2131231630;
			
			// aapt resource value: 0x7f08038f
			public static int weekday_container = 2131231631;
			
			// aapt resource value: 0x7f080390
			public static int weekday_empty_textview = 2131231632;
			
			// aapt resource value: 0x7f080391
			public static int weekday_evening_container = 2131231633;
			
			// aapt resource value: 0x7f080392
			public static int weekday_evening_textview = 2131231634;
			
			// aapt resource value: 0x7f080393
			public static int weekday_midday_container = 2131231635;
			
			// aapt resource value: 0x7f080394
			public static int weekday_midday_textview = 2131231636;
			
			// aapt resource value: 0x7f080395
			public static int weekday_morning_container = 2131231637;
			
			// aapt resource value: 0x7f080396
			public static int weekday_morning_textview = 2131231638;
			
			// aapt resource value: 0x7f080397
			public static int weekday_row_left_layout = 2131231639;
			
			// aapt resource value: 0x7f080398
			public static int weekday_separator_left = 2131231640;
			
			// aapt resource value: 0x7f080399
			public static int weekday_separator_right = 2131231641;
			
			// aapt resource value: 0x7f08039a
			public static int weekday_textview = 2131231642;
			
			// aapt resource value: 0x7f08039b
			public static int weekplan_dynamic_height_view_container = 2131231643;
			
			// aapt resource value: 0x7f08039c
			public static int weekplan_dynamic_height_view_separator = 2131231644;
			
			// aapt resource value: 0x7f08039d
			public static int wifi_item_checkbox = 2131231645;
			
			// aapt resource value: 0x7f08039e
			public static int wifi_item_title = 2131231646;
			
			// aapt resource value: 0x7f08039f
			public static int wifi_network_connect_to_another_view = 2131231647;
			
			// aapt resource value: 0x7f0803a0
			public static int wifi_network_recyclerview = 2131231648;
			
			// aapt resource value: 0x7f0803a1
			public static int wifi_results_recyclerView = 2131231649;
			
			// aapt resource value: 0x7f0803a2
			public static int winecooler_light_off_button = 2131231650;
			
			// aapt resource value: 0x7f0803a3
			public static int winecooler_light_on_button = 2131231651;
			
			// aapt resource value: 0x7f0803a4
			public static int winecooler_lower_zone_header = 2131231652;
			
			// aapt resource value: 0x7f0803a5
			public static int winecooler_lower_zone_view = 2131231653;
			
			// aapt resource value: 0x7f0803a6
			public static int winecooler_main_view = 2131231654;
			
			// aapt resource value: 0x7f0803a7
			public static int winecooler_middle_zone_header = 2131231655;
			
			// aapt resource value: 0x7f0803a8
			public static int winecooler_middle_zone_view = 2131231656;
			
			// aapt resource value: 0x7f0803a9
			public static int winecooler_upper_zone_header = 2131231657;
			
			// aapt resource value: 0x7f0803aa
			public static int winecooler_upper_zone_view = 2131231658;
			
			// aapt resource value: 0x7f0803ab
			public static int withText = 2131231659;
			
			// aapt resource value: 0x7f0803ac
			public static int wizard_help_icon = 2131231660;
			
			// aapt resource value: 0x7f0803ad
			public static int wizard_title = 2131231661;
			
			// aapt resource value: 0x7f0803ae
			public static int wizard_toolbar = 2131231662;
			
			// aapt resource value: 0x7f0803af
			public static int wm_start_button = 2131231663;
			
			// aapt resource value: 0x7f0803b0
			public static int wm_stop_button = 2131231664;
			
			// aapt resource value: 0x7f0803b1
			public static int wrap = 2131231665;
			
			// aapt resource value: 0x7f0803b2
			public static int wrap_content = 2131231666;
		}
	}
}
#pragma warning restore 1591

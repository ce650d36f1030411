#pragma warning disable 1591

namespace Torrito.Order.Droid {
    
    
    public partial class Resource {
        
        public partial class Id {
            
            private Id()
            {
            }
        }
        
        public partial class Integer {
            
            // aapt resource value: 0x7f070000
            public static int abc_config_activityDefaultDur = 2131296256;

            // aapt resource value: 0x7f070001
            public static int abc_config_activityShortDur = 2131296257;

            // aapt resource value: 0x7f070002
            public static int app_bar_elevation_anim_duration = 2131296258;

            // aapt resource value: 0x7f070003
            public static int bottom_sheet_slide_duration = 2131296259;

            // aapt resource value: 0x7f070004
            public static int cancel_button_image_alpha = 2131296260;

            // aapt resource value: 0x7f070005
            public static int config_tooltipAnimTime = 2131296261;

            // aapt resource value: 0x7f070006
            public static int design_snackbar_text_max_lines = 2131296262;

            // aapt resource value: 0x7f070007
            public static int hide_password_duration = 2131296263;

            // aapt resource value: 0x7f070008
            public static int show_password_duration = 2131296264;

            // aapt resource value: 0x7f070009
            public static int status_bar_notification_info_maxnum = 2131296265;
            
            static Integer()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer()
            {
            }
        }
        
        public partial class Layout {
            
            // aapt resource value: 0x7f0a0000
            public static int abc_action_bar_title_item = 2131361792;
            
            // aapt resource value: 0x7f0a0001
            public static int abc_action_bar_up_container = 2131361793;
            
            // aapt resource value: 0x7f0a0002
            public static int abc_action_menu_item_layout = 2131361794;
            
            // aapt resource value: 0x7f0a0003
            public static int abc_action_menu_layout = 2131361795;
            
            // aapt resource value: 0x7f0a0004
            public static int abc_action_mode_bar = 2131361796;
            
            // aapt resource value: 0x7f0a0005
            public static int abc_action_mode_close_item_material = 2131361797;
            
            // aapt resource value: 0x7f0a0006
            public static int abc_activity_chooser_view = 2131361798;
            
            // aapt resource value: 0x7f0a0007
            public static int abc_activity_chooser_view_list_item = 2131361799;
            
            // aapt resource value: 0x7f0a0008
            public static int abc_alert_dialog_button_bar_material = 2131361800;
            
            // aapt resource value: 0x7f0a0009
            public static int abc_alert_dialog_material = 2131361801;
            
            // aapt resource value: 0x7f0a000a
            public static int abc_alert_dialog_title_material = 2131361802;
            
            // aapt resource value: 0x7f0a000b
            public static int abc_dialog_title_material = 2131361803;
            
            // aapt resource value: 0x7f0a000c
            public static int abc_expanded_menu_layout = 2131361804;
            
            // aapt resource value: 0x7f0a000d
            public static int abc_list_menu_item_checkbox = 2131361805;
            
            // aapt resource value: 0x7f0a000e
            public static int abc_list_menu_item_icon = 2131361806;
            
            // aapt resource value: 0x7f0a000f
            public static int abc_list_menu_item_layout = 2131361807;
            
            // aapt resource value: 0x7f0a0010
            public static int abc_list_menu_item_radio = 2131361808;
            
            // aapt resource value: 0x7f0a0011
            public static int abc_popup_menu_header_item_layout = 2131361809;
            
            // aapt resource value: 0x7f0a0012
            public static int abc_popup_menu_item_layout = 2131361810;
            
            // aapt resource value: 0x7f0a0013
            public static int abc_screen_content_include = 2131361811;
            
            // aapt resource value: 0x7f0a0014
            public static int abc_screen_simple = 2131361812;
            
            // aapt resource value: 0x7f0a0015
            public static int abc_screen_simple_overlay_action_mode = 2131361813;
            
            // aapt resource value: 0x7f0a0016
            public static int abc_screen_toolbar = 2131361814;
            
            // aapt resource value: 0x7f0a0017
            public static int abc_search_dropdown_item_icons_2line = 2131361815;
            
            // aapt resource value: 0x7f0a0018
            public static int abc_search_view = 2131361816;
            
            // aapt resource value: 0x7f0a0019
            public static int abc_select_dialog_material = 2131361817;
            
            // aapt resource value: 0x7f0a001a
            public static int action_required_view = 2131361818;
            
            // aapt resource value: 0x7f0a001b
            public static int appliance_base_picker_dialogview = 2131361819;
            
            // aapt resource value: 0x7f0a001c
            public static int appliance_base_picker_item = 2131361820;
            
            // aapt resource value: 0x7f0a001d
            public static int appliance_base_timeview = 2131361821;
            
            // aapt resource value: 0x7f0a001e
            public static int appliance_radiobuttondialog = 2131361822;
            
            // aapt resource value: 0x7f0a001f
            public static int appliances_checkable_listItem = 2131361823;
            
            // aapt resource value: 0x7f0a0020
            public static int base_actdrawerlayout = 2131361824;
            
            // aapt resource value: 0x7f0a0021
            public static int base_activity_template = 2131361825;
            
            // aapt resource value: 0x7f0a0022
            public static int base_devicedetails_gen7000_tabbar_fragment = 2131361826;
            
            // aapt resource value: 0x7f0a0023
            public static int base_loading_overlay = 2131361827;
            
            // aapt resource value: 0x7f0a0024
            public static int base_message_view_holder = 2131361828;
            
            // aapt resource value: 0x7f0a0025
            public static int base_modal_activity = 2131361829;
            
            // aapt resource value: 0x7f0a0026
            public static int base_multipanelayout = 2131361830;
            
            // aapt resource value: 0x7f0a0027
            public static int base_popup_activity = 2131361831;
            
            // aapt resource value: 0x7f0a0028
            public static int base_retry_loading = 2131361832;
            
            // aapt resource value: 0x7f0a0029
            public static int baselist_fragment = 2131361833;
            
            // aapt resource value: 0x7f0a002a
            public static int baseview_check_listItem = 2131361834;
            
            // aapt resource value: 0x7f0a002b
            public static int baseview_checkable_listItem = 2131361835;
            
            // aapt resource value: 0x7f0a002c
            public static int baseview_fill_level_view = 2131361836;
            
            // aapt resource value: 0x7f0a002d
            public static int baseview_header = 2131361837;
            
            // aapt resource value: 0x7f0a002e
            public static int baseview_headerhint = 2131361838;
            
            // aapt resource value: 0x7f0a002f
            public static int baseview_hood_powerlevel = 2131361839;
            
            // aapt resource value: 0x7f0a0030
            public static int baseview_horizontal_progressbar = 2131361840;
            
            // aapt resource value: 0x7f0a0031
            public static int baseview_horizontal_slider_view = 2131361841;
            
            // aapt resource value: 0x7f0a0032
            public static int baseview_horizontal_titleicon = 2131361842;
            
            // aapt resource value: 0x7f0a0033
            public static int baseview_horizontal_titleswitch = 2131361843;
            
            // aapt resource value: 0x7f0a0034
            public static int baseview_horizontal_titlevalue = 2131361844;
            
            // aapt resource value: 0x7f0a0035
            public static int baseview_horizontal_titlevalue_descr = 2131361845;
            
            // aapt resource value: 0x7f0a0036
            public static int baseview_loadingview = 2131361846;
            
            // aapt resource value: 0x7f0a0037
            public static int baseview_notification_description_textview = 2131361847;
            
            // aapt resource value: 0x7f0a0038
            public static int baseview_notification_template = 2131361848;
            
            // aapt resource value: 0x7f0a0039
            public static int baseview_optionsselectgroup = 2131361849;
            
            // aapt resource value: 0x7f0a003a
            public static int baseview_picker_dialogview = 2131361850;
            
            // aapt resource value: 0x7f0a003b
            public static int baseview_picker_item = 2131361851;
            
            // aapt resource value: 0x7f0a003c
            public static int baseview_ratingview = 2131361852;
            
            // aapt resource value: 0x7f0a003d
            public static int baseview_signalinfo = 2131361853;
            
            // aapt resource value: 0x7f0a003e
            public static int baseview_soilingselectgroup = 2131361854;
            
            // aapt resource value: 0x7f0a003f
            public static int baseview_temperature_zone = 2131361855;
            
            // aapt resource value: 0x7f0a0040
            public static int baseview_timeview = 2131361856;
            
            // aapt resource value: 0x7f0a0041
            public static int baseview_twindoscontainerview = 2131361857;
            
            // aapt resource value: 0x7f0a0042
            public static int baseview_vertical_title = 2131361858;
            
            // aapt resource value: 0x7f0a0043
            public static int baseview_vertical_titlevalue = 2131361859;
            
            // aapt resource value: 0x7f0a0044
            public static int baseview_viewpager_slide = 2131361860;
            
            // aapt resource value: 0x7f0a0045
            public static int baseview_wizard_fragment = 2131361861;
            
            // aapt resource value: 0x7f0a0046
            public static int bindable_keyvalue_item = 2131361862;
            
            // aapt resource value: 0x7f0a0047
            public static int bindable_textsubtitle_item = 2131361863;
            
            // aapt resource value: 0x7f0a0048
            public static int cm7_coffee_maker_blocked_view = 2131361864;
            
            // aapt resource value: 0x7f0a0049
            public static int cm7_custom_tab = 2131361865;
            
            // aapt resource value: 0x7f0a004a
            public static int cm7_drinkpopup_coffee = 2131361866;
            
            // aapt resource value: 0x7f0a004b
            public static int cm7_drinkpopup_fragment = 2131361867;
            
            // aapt resource value: 0x7f0a004c
            public static int cm7_drinkpopup_tea = 2131361868;
            
            // aapt resource value: 0x7f0a004d
            public static int cm7_drinkpopup_tea_timer = 2131361869;
            
            // aapt resource value: 0x7f0a004e
            public static int coffeemaker_care_status_view = 2131361870;
            
            // aapt resource value: 0x7f0a004f
            public static int coffeemaker_care_status_widget_view = 2131361871;
            
            // aapt resource value: 0x7f0a0050
            public static int comingsoon_fragment = 2131361872;
            
            // aapt resource value: 0x7f0a0051
            public static int confirmation_webview = 2131361873;
            
            // aapt resource value: 0x7f0a0052
            public static int consumable_empty_content = 2131361874;
            
            // aapt resource value: 0x7f0a0053
            public static int consumable_item = 2131361875;
            
            // aapt resource value: 0x7f0a0054
            public static int consumable_item_header = 2131361876;
            
            // aapt resource value: 0x7f0a0055
            public static int consumables_fragment = 2131361877;
            
            // aapt resource value: 0x7f0a0056
            public static int consumables_item_header_checkbox = 2131361878;
            
            // aapt resource value: 0x7f0a0057
            public static int consumables_overview_activity = 2131361879;
            
            // aapt resource value: 0x7f0a0058
            public static int custom_alarm_picker_view = 2131361880;
            
            // aapt resource value: 0x7f0a0059
            public static int design_bottom_navigation_item = 2131361881;
            
            // aapt resource value: 0x7f0a005a
            public static int design_bottom_sheet_dialog = 2131361882;
            
            // aapt resource value: 0x7f0a005b
            public static int design_layout_snackbar = 2131361883;
            
            // aapt resource value: 0x7f0a005c
            public static int design_layout_snackbar_include = 2131361884;
            
            // aapt resource value: 0x7f0a005d
            public static int design_layout_tab_icon = 2131361885;
            
            // aapt resource value: 0x7f0a005e
            public static int design_layout_tab_text = 2131361886;
            
            // aapt resource value: 0x7f0a005f
            public static int design_menu_item_action_area = 2131361887;
            
            // aapt resource value: 0x7f0a0060
            public static int design_navigation_item = 2131361888;
            
            // aapt resource value: 0x7f0a0061
            public static int design_navigation_item_header = 2131361889;
            
            // aapt resource value: 0x7f0a0062
            public static int design_navigation_item_separator = 2131361890;
            
            // aapt resource value: 0x7f0a0063
            public static int design_navigation_item_subheader = 2131361891;
            
            // aapt resource value: 0x7f0a0064
            public static int design_navigation_menu = 2131361892;
            
            // aapt resource value: 0x7f0a0065
            public static int design_navigation_menu_item = 2131361893;
            
            // aapt resource value: 0x7f0a0066
            public static int design_text_input_password_icon = 2131361894;
            
            // aapt resource value: 0x7f0a0067
            public static int devicedetails_cleaning_consumables = 2131361895;
            
            // aapt resource value: 0x7f0a0068
            public static int devicedetails_cm7_beans_fragment = 2131361896;
            
            // aapt resource value: 0x7f0a0069
            public static int devicedetails_cm7_beanslist_item = 2131361897;
            
            // aapt resource value: 0x7f0a006a
            public static int devicedetails_cm7_care_status_item = 2131361898;
            
            // aapt resource value: 0x7f0a006b
            public static int devicedetails_cm7_drinklist_fragment = 2131361899;
            
            // aapt resource value: 0x7f0a006c
            public static int devicedetails_cm7_drinklist_item = 2131361900;
            
            // aapt resource value: 0x7f0a006d
            public static int devicedetails_cm7_fragment = 2131361901;
            
            // aapt resource value: 0x7f0a006e
            public static int devicedetails_cm7_messageview = 2131361902;
            
            // aapt resource value: 0x7f0a006f
            public static int devicedetails_cm7_status_fragment = 2131361903;
            
            // aapt resource value: 0x7f0a0070
            public static int devicedetails_consumable_item = 2131361904;
            
            // aapt resource value: 0x7f0a0071
            public static int devicedetails_delay_start_section = 2131361905;
            
            // aapt resource value: 0x7f0a0072
            public static int devicedetails_descaling_cartridge_item = 2131361906;
            
            // aapt resource value: 0x7f0a0073
            public static int devicedetails_detergent_compartment_selection = 2131361907;
            
            // aapt resource value: 0x7f0a0074
            public static int devicedetails_detergent_level = 2131361908;
            
            // aapt resource value: 0x7f0a0075
            public static int devicedetails_detergentselection = 2131361909;
            
            // aapt resource value: 0x7f0a0076
            public static int devicedetails_extended_basehobs = 2131361910;
            
            // aapt resource value: 0x7f0a0077
            public static int devicedetails_extended_baseoven = 2131361911;
            
            // aapt resource value: 0x7f0a0078
            public static int devicedetails_extended_t12_electricaloven = 2131361912;
            
            // aapt resource value: 0x7f0a0079
            public static int devicedetails_extended_t17_coffeemaker = 2131361913;
            
            // aapt resource value: 0x7f0a007a
            public static int devicedetails_extended_t18_hood = 2131361914;
            
            // aapt resource value: 0x7f0a007b
            public static int devicedetails_extended_t19_fridge = 2131361915;
            
            // aapt resource value: 0x7f0a007c
            public static int devicedetails_extended_t1_washingmashine = 2131361916;
            
            // aapt resource value: 0x7f0a007d
            public static int devicedetails_extended_t20_freezer = 2131361917;
            
            // aapt resource value: 0x7f0a007e
            public static int devicedetails_extended_t21_fridgefreezer = 2131361918;
            
            // aapt resource value: 0x7f0a007f
            public static int devicedetails_extended_t24_washerdryer = 2131361919;
            
            // aapt resource value: 0x7f0a0080
            public static int devicedetails_extended_t2_tumbledryer = 2131361920;
            
            // aapt resource value: 0x7f0a0081
            public static int devicedetails_extended_t33_winecooler = 2131361921;
            
            // aapt resource value: 0x7f0a0082
            public static int devicedetails_extended_t7_dishwasher = 2131361922;
            
            // aapt resource value: 0x7f0a0083
            public static int devicedetails_extended_t8_dishwasher = 2131361923;
            
            // aapt resource value: 0x7f0a0084
            public static int devicedetails_extras_defaultlist = 2131361924;
            
            // aapt resource value: 0x7f0a0085
            public static int devicedetails_finishorder = 2131361925;
            
            // aapt resource value: 0x7f0a0086
            public static int devicedetails_fragment = 2131361926;
            
            // aapt resource value: 0x7f0a0087
            public static int devicedetails_g7000_appliance_fragment = 2131361927;
            
            // aapt resource value: 0x7f0a0088
            public static int devicedetails_g7000_autostart_empty_calendar_layout = 2131361928;
            
            // aapt resource value: 0x7f0a0089
            public static int devicedetails_g7000_autostart_fragment = 2131361929;
            
            // aapt resource value: 0x7f0a008a
            public static int devicedetails_g7000_autostart_rinse_plan_item = 2131361930;
            
            // aapt resource value: 0x7f0a008b
            public static int devicedetails_g7000_autostart_rinse_plans_layout = 2131361931;
            
            // aapt resource value: 0x7f0a008c
            public static int devicedetails_g7000_autostart_time_container = 2131361932;
            
            // aapt resource value: 0x7f0a008d
            public static int devicedetails_g7000_consumables_fragment = 2131361933;
            
            // aapt resource value: 0x7f0a008e
            public static int devicedetails_g7000_new_rinse_plan = 2131361934;
            
            // aapt resource value: 0x7f0a008f
            public static int devicedetails_g7000_new_rinse_plan_notification = 2131361935;
            
            // aapt resource value: 0x7f0a0090
            public static int devicedetails_g7000_new_rinse_plan_repetition = 2131361936;
            
            // aapt resource value: 0x7f0a0091
            public static int devicedetails_g7000_options_section = 2131361937;
            
            // aapt resource value: 0x7f0a0092
            public static int devicedetails_g7000_remote_start_activity = 2131361938;
            
            // aapt resource value: 0x7f0a0093
            public static int devicedetails_g7000_remote_start_fragment = 2131361939;
            
            // aapt resource value: 0x7f0a0094
            public static int devicedetails_g7000_weekplan_header = 2131361940;
            
            // aapt resource value: 0x7f0a0095
            public static int devicedetails_g7000_weekplan_row = 2131361941;
            
            // aapt resource value: 0x7f0a0096
            public static int devicedetails_g7000_weekplan_zoomed_entry = 2131361942;
            
            // aapt resource value: 0x7f0a0097
            public static int devicedetails_g7000_weekplan_zoomed_header_row = 2131361943;
            
            // aapt resource value: 0x7f0a0098
            public static int devicedetails_g7000_weekplan_zoomed_row = 2131361944;
            
            // aapt resource value: 0x7f0a0099
            public static int devicedetails_h7000_appliance_fragment = 2131361945;
            
            // aapt resource value: 0x7f0a009a
            public static int devicedetails_new_rinse_plan_activity = 2131361946;
            
            // aapt resource value: 0x7f0a009b
            public static int devicedetails_program_section = 2131361947;
            
            // aapt resource value: 0x7f0a009c
            public static int devicedetails_status_title_item = 2131361948;
            
            // aapt resource value: 0x7f0a009d
            public static int devicelist_demo_bottom_sheet = 2131361949;
            
            // aapt resource value: 0x7f0a009e
            public static int devicelist_empty_fragment = 2131361950;
            
            // aapt resource value: 0x7f0a009f
            public static int devicelist_fragment = 2131361951;
            
            // aapt resource value: 0x7f0a00a0
            public static int devicelist_item = 2131361952;
            
            // aapt resource value: 0x7f0a00a1
            public static int dialog_layout_timer_custom_temp_control = 2131361953;
            
            // aapt resource value: 0x7f0a00a2
            public static int foreign_order_contact_activity = 2131361954;
            
            // aapt resource value: 0x7f0a00a3
            public static int foreign_order_contact_fragment = 2131361955;
            
            // aapt resource value: 0x7f0a00a4
            public static int foreign_order_done_activity = 2131361956;
            
            // aapt resource value: 0x7f0a00a5
            public static int foreign_order_empty_content = 2131361957;
            
            // aapt resource value: 0x7f0a00a6
            public static int foreign_order_fragment = 2131361958;
            
            // aapt resource value: 0x7f0a00a7
            public static int foreign_order_header_item = 2131361959;
            
            // aapt resource value: 0x7f0a00a8
            public static int foreign_order_holder_button = 2131361960;
            
            // aapt resource value: 0x7f0a00a9
            public static int foreign_order_holder_drop_down_list = 2131361961;
            
            // aapt resource value: 0x7f0a00aa
            public static int foreign_order_holder_drop_down_list_holder = 2131361962;
            
            // aapt resource value: 0x7f0a00ab
            public static int foreign_order_holder_phone = 2131361963;
            
            // aapt resource value: 0x7f0a00ac
            public static int foreign_order_holder_section = 2131361964;
            
            // aapt resource value: 0x7f0a00ad
            public static int foreign_order_holder_string = 2131361965;
            
            // aapt resource value: 0x7f0a00ae
            public static int foreign_order_holder_switch = 2131361966;
            
            // aapt resource value: 0x7f0a00af
            public static int foreign_order_item = 2131361967;
            
            // aapt resource value: 0x7f0a00b0
            public static int foreign_order_section_header_item = 2131361968;
            
            // aapt resource value: 0x7f0a00b1
            public static int g7000_notification_popup = 2131361969;
            
            // aapt resource value: 0x7f0a00b2
            public static int g7000_weekplan_fragment = 2131361970;
            
            // aapt resource value: 0x7f0a00b3
            public static int g7000_zoomed_weekplan_fragment = 2131361971;
            
            // aapt resource value: 0x7f0a00b4
            public static int image_fragment = 2131361972;
            
            // aapt resource value: 0x7f0a00b5
            public static int item_temp_control_level = 2131361973;
            
            // aapt resource value: 0x7f0a00b6
            public static int navigation_header = 2131361974;
            
            // aapt resource value: 0x7f0a00b7
            public static int notification_action = 2131361975;
            
            // aapt resource value: 0x7f0a00b8
            public static int notification_action_tombstone = 2131361976;
            
            // aapt resource value: 0x7f0a00b9
            public static int notification_media_action = 2131361977;
            
            // aapt resource value: 0x7f0a00ba
            public static int notification_media_cancel_action = 2131361978;
            
            // aapt resource value: 0x7f0a00bb
            public static int notification_template_big_media = 2131361979;
            
            // aapt resource value: 0x7f0a00bc
            public static int notification_template_big_media_custom = 2131361980;
            
            // aapt resource value: 0x7f0a00bd
            public static int notification_template_big_media_narrow = 2131361981;
            
            // aapt resource value: 0x7f0a00be
            public static int notification_template_big_media_narrow_custom = 2131361982;
            
            // aapt resource value: 0x7f0a00bf
            public static int notification_template_custom_big = 2131361983;
            
            // aapt resource value: 0x7f0a00c0
            public static int notification_template_icon_group = 2131361984;
            
            // aapt resource value: 0x7f0a00c1
            public static int notification_template_lines_media = 2131361985;
            
            // aapt resource value: 0x7f0a00c2
            public static int notification_template_media = 2131361986;
            
            // aapt resource value: 0x7f0a00c3
            public static int notification_template_media_custom = 2131361987;
            
            // aapt resource value: 0x7f0a00c4
            public static int notification_template_part_chronometer = 2131361988;
            
            // aapt resource value: 0x7f0a00c5
            public static int notification_template_part_time = 2131361989;
            
            // aapt resource value: 0x7f0a00c6
            public static int optionsselection = 2131361990;
            
            // aapt resource value: 0x7f0a00c7
            public static int optionsselection_tumbledryer = 2131361991;
            
            // aapt resource value: 0x7f0a00c8
            public static int pairing_appliance_mounting = 2131361992;
            
            // aapt resource value: 0x7f0a00c9
            public static int pairing_base_error = 2131361993;
            
            // aapt resource value: 0x7f0a00ca
            public static int pairing_base_image_hint = 2131361994;
            
            // aapt resource value: 0x7f0a00cb
            public static int pairing_base_image_layout = 2131361995;
            
            // aapt resource value: 0x7f0a00cc
            public static int pairing_base_paging = 2131361996;
            
            // aapt resource value: 0x7f0a00cd
            public static int pairing_base_password = 2131361997;
            
            // aapt resource value: 0x7f0a00ce
            public static int pairing_base_recyclerview = 2131361998;
            
            // aapt resource value: 0x7f0a00cf
            public static int pairing_base_selection_list_item = 2131361999;
            
            // aapt resource value: 0x7f0a00d0
            public static int pairing_base_single_textview_layout = 2131362000;
            
            // aapt resource value: 0x7f0a00d1
            public static int pairing_connect_to_appliance = 2131362001;
            
            // aapt resource value: 0x7f0a00d2
            public static int pairing_hidden_home_network = 2131362002;
            
            // aapt resource value: 0x7f0a00d3
            public static int pairing_pair_appliance = 2131362003;
            
            // aapt resource value: 0x7f0a00d4
            public static int pairing_select_appliance_hotspot = 2131362004;
            
            // aapt resource value: 0x7f0a00d5
            public static int pairing_select_appliance_hotspot_item = 2131362005;
            
            // aapt resource value: 0x7f0a00d6
            public static int pairing_select_appliance_hotspot_permission_bottomsheet = 2131362006;
            
            // aapt resource value: 0x7f0a00d7
            public static int pairing_select_home_network = 2131362007;
            
            // aapt resource value: 0x7f0a00d8
            public static int pairing_select_home_network_item = 2131362008;
            
            // aapt resource value: 0x7f0a00d9
            public static int pairing_select_pairing_mode = 2131362009;
            
            // aapt resource value: 0x7f0a00da
            public static int pairing_simple_hints = 2131362010;
            
            // aapt resource value: 0x7f0a00db
            public static int pairing_simple_hints_item = 2131362011;
            
            // aapt resource value: 0x7f0a00dc
            public static int pairing_success = 2131362012;
            
            // aapt resource value: 0x7f0a00dd
            public static int pairing_welcome = 2131362013;
            
            // aapt resource value: 0x7f0a00de
            public static int pairing_wifi_information = 2131362014;
            
            // aapt resource value: 0x7f0a00df
            public static int pairing_wizard_base = 2131362015;
            
            // aapt resource value: 0x7f0a00e0
            public static int pairing_wizard_main = 2131362016;
            
            // aapt resource value: 0x7f0a00e1
            public static int preference = 2131362017;
            
            // aapt resource value: 0x7f0a00e2
            public static int preference_category = 2131362018;
            
            // aapt resource value: 0x7f0a00e3
            public static int preference_category_material = 2131362019;
            
            // aapt resource value: 0x7f0a00e4
            public static int preference_dialog_edittext = 2131362020;
            
            // aapt resource value: 0x7f0a00e5
            public static int preference_dropdown = 2131362021;
            
            // aapt resource value: 0x7f0a00e6
            public static int preference_dropdown_material = 2131362022;
            
            // aapt resource value: 0x7f0a00e7
            public static int preference_information = 2131362023;
            
            // aapt resource value: 0x7f0a00e8
            public static int preference_information_material = 2131362024;
            
            // aapt resource value: 0x7f0a00e9
            public static int preference_list_fragment = 2131362025;
            
            // aapt resource value: 0x7f0a00ea
            public static int preference_material = 2131362026;
            
            // aapt resource value: 0x7f0a00eb
            public static int preference_recyclerview = 2131362027;
            
            // aapt resource value: 0x7f0a00ec
            public static int preference_widget_checkbox = 2131362028;
            
            // aapt resource value: 0x7f0a00ed
            public static int preference_widget_seekbar = 2131362029;
            
            // aapt resource value: 0x7f0a00ee
            public static int preference_widget_seekbar_material = 2131362030;
            
            // aapt resource value: 0x7f0a00ef
            public static int preference_widget_switch = 2131362031;
            
            // aapt resource value: 0x7f0a00f0
            public static int preference_widget_switch_compat = 2131362032;
            
            // aapt resource value: 0x7f0a00f1
            public static int programmselection_fragment = 2131362033;
            
            // aapt resource value: 0x7f0a00f2
            public static int programmselection_listItem = 2131362034;
            
            // aapt resource value: 0x7f0a00f3
            public static int radiobuttondialog = 2131362035;
            
            // aapt resource value: 0x7f0a00f4
            public static int select_dialog_item_material = 2131362036;
            
            // aapt resource value: 0x7f0a00f5
            public static int select_dialog_multichoice_material = 2131362037;
            
            // aapt resource value: 0x7f0a00f6
            public static int select_dialog_singlechoice_material = 2131362038;
            
            // aapt resource value: 0x7f0a00f7
            public static int support_simple_spinner_dropdown_item = 2131362039;
            
            // aapt resource value: 0x7f0a00f8
            public static int tabs_set_count = 2131362040;
            
            // aapt resource value: 0x7f0a00f9
            public static int temp_control_add_view = 2131362041;
            
            // aapt resource value: 0x7f0a00fa
            public static int temp_control_details_empty_list = 2131362042;
            
            // aapt resource value: 0x7f0a00fb
            public static int temp_control_details_recycler_view = 2131362043;
            
            // aapt resource value: 0x7f0a00fc
            public static int temp_control_details_view = 2131362044;
            
            // aapt resource value: 0x7f0a00fd
            public static int temp_control_fragment = 2131362045;
            
            // aapt resource value: 0x7f0a00fe
            public static int temp_control_help = 2131362046;
            
            // aapt resource value: 0x7f0a00ff
            public static int temp_control_item_view = 2131362047;
            
            // aapt resource value: 0x7f0a0100
            public static int tooltip = 2131362048;
            
            // aapt resource value: 0x7f0a0101
            public static int twindos_set_filling = 2131362049;
            
            // aapt resource value: 0x7f0a0102
            public static int webview = 2131362050;
            
            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout()
            {
            }
        }
        
        public partial class Menu {
            
            // aapt resource value: 0x7f0c0000
            public static int device_details_menu = 2131427328;
            
            // aapt resource value: 0x7f0c0001
            public static int g7000_auto_start_new_rinse_plan_menu = 2131427329;
            
            // aapt resource value: 0x7f0c0002
            public static int main = 2131427330;
            
            // aapt resource value: 0x7f0c0003
            public static int search_view = 2131427331;
            
            // aapt resource value: 0x7f0c0004
            public static int temp_control_custom_overflow_menu = 2131427332;
            
            // aapt resource value: 0x7f0c0005
            public static int temp_control_menu = 2131427333;
            
            static Menu()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Menu()
            {
            }
        }
        
        public partial class String {
            
            // aapt resource value: 0x7f0b0000
            public static int abc_action_bar_home_description = 2131492864;
            
            // aapt resource value: 0x7f0b0001
            public static int abc_action_bar_up_description = 2131492865;
            
            // aapt resource value: 0x7f0b0002
            public static int abc_action_menu_overflow_description = 2131492866;
            
            // aapt resource value: 0x7f0b0003
            public static int abc_action_mode_done = 2131492867;
            
            // aapt resource value: 0x7f0b0004
            public static int abc_activity_chooser_view_see_all = 2131492868;
            
            // aapt resource value: 0x7f0b0005
            public static int abc_activitychooserview_choose_application = 2131492869;
            
            // aapt resource value: 0x7f0b0006
            public static int abc_capital_off = 2131492870;
            
            // aapt resource value: 0x7f0b0007
            public static int abc_capital_on = 2131492871;
            
            // aapt resource value: 0x7f0b0008
            public static int abc_font_family_body_1_material = 2131492872;
            
            // aapt resource value: 0x7f0b0009
            public static int abc_font_family_body_2_material = 2131492873;
            
            // aapt resource value: 0x7f0b000a
            public static int abc_font_family_button_material = 2131492874;
            
            // aapt resource value: 0x7f0b000b
            public static int abc_font_family_caption_material = 2131492875;
            
            // aapt resource value: 0x7f0b000c
            public static int abc_font_family_display_1_material = 2131492876;
            
            // aapt resource value: 0x7f0b000d
            public static int abc_font_family_display_2_material = 2131492877;
            
            // aapt resource value: 0x7f0b000e
            public static int abc_font_family_display_3_material = 2131492878;
            
            // aapt resource value: 0x7f0b000f
            public static int abc_font_family_display_4_material = 2131492879;
            
            // aapt resource value: 0x7f0b0010
            public static int abc_font_family_headline_material = 2131492880;
            
            // aapt resource value: 0x7f0b0011
            public static int abc_font_family_menu_material = 2131492881;
            
            // aapt resource value: 0x7f0b0012
            public static int abc_font_family_subhead_material = 2131492882;
            
            // aapt resource value: 0x7f0b0013
            public static int abc_font_family_title_material = 2131492883;
            
            // aapt resource value: 0x7f0b0014
            public static int abc_search_hint = 2131492884;
            
            // aapt resource value: 0x7f0b0015
            public static int abc_searchview_description_clear = 2131492885;
            
            // aapt resource value: 0x7f0b0016
            public static int abc_searchview_description_query = 2131492886;
            
            // aapt resource value: 0x7f0b0017
            public static int abc_searchview_description_search = 2131492887;
            
            // aapt resource value: 0x7f0b0018
            public static int abc_searchview_description_submit = 2131492888;
            
            // aapt resource value: 0x7f0b0019
            public static int abc_searchview_description_voice = 2131492889;
            
            // aapt resource value: 0x7f0b001a
            public static int abc_shareactionprovider_share_with = 2131492890;
            
            // aapt resource value: 0x7f0b001b
            public static int abc_shareactionprovider_share_with_application = 2131492891;
            
            // aapt resource value: 0x7f0b001c
            public static int abc_toolbar_collapse_description = 2131492892;
            
            // aapt resource value: 0x7f0b001d
            public static int appbar_scrolling_view_behavior = 2131492893;
            
            // aapt resource value: 0x7f0b001e
            public static int bottom_sheet_behavior = 2131492894;
            
            // aapt resource value: 0x7f0b001f
            public static int character_counter_pattern = 2131492895;
            
            // aapt resource value: 0x7f0b0020
            public static int library_name = 2131492896;
            
            // aapt resource value: 0x7f0b0021
            public static int password_toggle_content_description = 2131492897;
            
            // aapt resource value: 0x7f0b0022
            public static int path_password_eye = 2131492898;
            
            // aapt resource value: 0x7f0b0023
            public static int path_password_eye_mask_strike_through = 2131492899;
            
            // aapt resource value: 0x7f0b0024
            public static int path_password_eye_mask_visible = 2131492900;
            
            // aapt resource value: 0x7f0b0025
            public static int path_password_strike_through = 2131492901;
            
            // aapt resource value: 0x7f0b0026
            public static int search_menu_title = 2131492902;
            
            // aapt resource value: 0x7f0b0027
            public static int status_bar_notification_info_overflow = 2131492903;
            
            // aapt resource value: 0x7f0b0028
            public static int styleotest = 2131492904;
            
            // aapt resource value: 0x7f0b0029
            public static int v7_preference_off = 2131492905;
            
            // aapt resource value: 0x7f0b002a
            public static int v7_preference_on = 2131492906;
            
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

/*
 * Maps readable C# names to the fixed identifier strings of UI elements on the navigation,
 * onboarding, login, user account, device control, settings, feedback, recipe and ordering
 * screens. Four entries are const fields and one is a plain static field. The rest are get-only
 * static properties that return a literal, another member's value or a concatenation. The user
 * account cell identifiers are built from a shared prefix property, a field name and a shared
 * suffix property, so those pieces must stay in step. The class keeps no other state and needs no
 * setup or call order.
 */
namespace Torrito.Client.TestIds
{
    /// <summary>
    /// Being static, the class has no instances and its members are read as TestIds.Name. Each
    /// value is the complete identifier, so changing any character, including letter case or an
    /// underscore, gives a different identifier.
    /// </summary>
    public static class TestIds
    {
		/// <summary>
		/// A const string is copied into each compiled caller, so a change here reaches code in
		/// other assemblies only after that code is rebuilt. SettingsWhatsNewButtonCell near the
		/// end returns this same value.
		/// </summary>
		public const string SettingsWhatsNewButton = "settings_whatsnew_button_cell";
		
		/// <summary>
		/// Like the other three const fields, this value can be used where C# requires a constant,
		/// such as an attribute argument or a switch case label, which the property-backed
		/// identifiers cannot.
		/// </summary>
		public const string UpdateGatewaysView = "update_gateways_view";
        
        public const string ServerAnnouncementView = "server_announcement_view";
        
        /// <summary>
        /// The view and this button share only the stem "server_announcement_"; the button ends in
        /// "ok" with no "_button".
        /// </summary>
        public const string ServerAnnouncementsOkButton = "server_announcement_ok";

        // The application navigation bar
        public static string NavigationAppliancesButton { get { return "navigation_appliances"; } }
        /// <summary>
        /// These navigation values do not share one prefix. Appliances, store and manuals use
        /// "navigation_", settings uses "settings_navigationitem", more uses
        /// "ios_more_navigation_item" and the burger menu "TorritoAtHome", so a search on
        /// "navigation_" finds only three of the six.
        /// </summary>
        public static string NavigationStoreButton { get { return "navigation_store"; } }
        public static string NavigationSettingsButton { get { return "settings_navigationitem"; } }
        public static string NavigationManualsButton { get { return "navigation_manuals"; } }
        /// <summary>
        /// The value starts with "ios_" although the name does not. The getter has no condition, so
        /// the same string is returned on every platform.
        /// </summary>
        public static string NavigationMoreButton { get { return "ios_more_navigation_item"; } }
        /// <summary>
        /// The value does not follow the member name. Tests find this element by "TorritoAtHome".
        /// </summary>
        public static string NavigationDrawerBurgerMenuButton { get { return "TorritoAtHome"; } }

        /// <summary>
        /// The two accept-terms buttons differ only by "_and_conditions" inserted before "_button",
        /// so a substring match on "user_account_accept_terms" hits both.
        /// </summary>
        public static string AcceptTermsButton { get { return "user_account_accept_terms_button"; } }
        public static string AcceptTermsAndConditionsButton { get { return "user_account_accept_terms_and_conditions_button"; } }
        /// <summary>
        /// LoginButtonStart returns "loginButton", while LoginButton further down returns
        /// "login_confirm". The names look alike but the identifiers are unrelated, so pick the
        /// member by its value.
        /// </summary>
        public static string LoginButtonStart { get { return "loginButton"; } }
        /// <summary>
        /// These three values repeat the member name exactly, in mixed case, unlike the lowercase
        /// underscore style around them.
        /// </summary>
        public static string RegisterApplianceButton { get { return "RegisterApplianceButton"; } }
        public static string OnboardingView { get { return "OnboardingView"; } }
        public static string ShowDemoDevicesButton { get { return "ShowDemoDevicesButton"; } }
        public static string HelpViewDoneButton { get { return "helpview_done_button"; } }

        /// <summary>
        /// The push prompt buttons carry an "onboarding_" prefix, not "login_", even though the
        /// login screen has its own notification view and buttons with separate values further
        /// down.
        /// </summary>
        public static string PushMessageAccept { get { return "onboarding_accept_push"; } }
        public static string PushMessageDecline { get { return "onboarding_decline_push"; } }

        /// <summary>
        /// The three choices share the stem "loginoranonym_" and each ends in "_button".
        /// </summary>
        public static string LoginOrAnonymLoginButton { get { return "loginoranonym_login_button"; } }
        public static string LoginOrAnonymRegisterButton { get { return "loginoranonym_register_button"; } }
        public static string LoginOrAnonymContinueWithoutAccountButton { get { return "loginoranonym_continuewithoutaccount_button"; } }

        public static string LoginCountryNameHeader { get { return "login_countryname_header"; } }
        public static string LoginButton { get { return "login_confirm"; } }
        /// <summary>
        /// The username and password fields use the short values "login_user" and "login_password",
        /// so the "Edit" in the member names does not appear in the identifiers.
        /// </summary>
        public static string LoginUserNameEdit { get { return "login_user"; } }
        public static string LoginUserPasswordEdit { get { return "login_password"; } }
        public static string LoginUserShowPasswordSwitch { get { return "login_showpassword"; } }
        public static string LoginAllowNotificationView { get { return "login_allownotification"; } }
        public static string LoginRequestNewPasswordLink { get { return "login_requestnewpassword_link"; } }
        public static string LoginHelpButton { get { return "login_help_button"; } }
        public static string LoginAllowNotificationButton { get { return "login_acceptnotification_button"; } }
        /// <summary>
        /// The decline value is "login_declinetnotification_button", with a "t" before
        /// "notification" that the accept value lacks, so building it from the accept value by
        /// swapping "accept" for "decline" does not give this string.
        /// </summary>
        public static string LoginDeclineNotificationButton { get { return "login_declinetnotification_button"; } }


        /// <summary>
        /// These values all begin with "login_requestnewpassword_", the link value's stem, so they
        /// sit under the login prefix rather than a separate screen prefix.
        /// </summary>
        public static string RequestNewPasswordEmailEdit { get { return "login_requestnewpassword_email_edittext"; } }
        public static string RequestNewPasswordSubmitButton { get { return "login_requestnewpassword_submit_button"; } }
        public static string RequestNewPasswordHelpButton { get { return "login_requestnewpassword_help_button"; } }
        /// <summary>
        /// The success screen adds "successful_" after that stem; the message ends in "_text" and
        /// the back button in "_button".
        /// </summary>
        public static string SuccessfullyRequestedPasswordMessage { get { return "login_requestnewpassword_successful_message_text"; } }
        public static string SuccessfullyRequestedPasswordBackButton { get { return "login_requestnewpassword_successful_back_button"; } }

        /// <summary>
        /// Country selection rows and dialog buttons share "login_countryselection_". List items
        /// add "countrylist_", while OK and Cancel do not, as in
        /// "login_countryselection_ok_button".
        /// </summary>
        public static string LoginCountryListItem { get { return "login_countryselection_countrylist_cell"; } }
        public static string LoginCountryListItemRadioButton { get { return "login_countryselection_countrylist_radiobutton"; } }
        public static string LoginCountryListItemText { get { return "login_countryselection_countrylist_text"; } }
        public static string LoginCountryListHelpButton { get { return "login_countryselection_countrylist_help_button"; } }
        public static string LoginCountryListOkButton { get { return "login_countryselection_ok_button"; } }
        public static string LoginCountryListCancelButton { get { return "login_countryselection_cancel_button"; } }

        /// <summary>
        /// The value has no screen prefix, unlike the login entries around it.
        /// </summary>
        public static string ToggleTableViewCellSwitch { get { return "toggle_table_view_cell_switch"; } }
        public static string RegisterButtonFromLogin { get { return "login_register"; } }

        /// <summary>
        /// The cell properties below join this prefix, a field name and the suffix.
        /// UserAccountEmailCell, for example, gives "settings_useraccount_" + "email" + "_cell" =
        /// "settings_useraccount_email_cell". Changing either piece renames all fifteen composed
        /// cells at once.
        /// </summary>
        public static string UserAccountCellPrefix { get { return "settings_useraccount_"; } }
        public static string UserAccountCellSuffix { get { return "_cell"; } }

        /// <summary>
        /// This value is used on its own and also as the middle piece of
        /// UserAccountPasswordToggleCell, which yields "settings_useraccount_showPassword_cell"
        /// with the capital P kept. Changing it moves both.
        /// </summary>
        public static string UserAccountShowPasswordCell { get { return "showPassword"; } }
        /// <summary>
        /// This value serves as itself, "registerButton", and inside UserAccountRegisterButtonCell,
        /// which gives "settings_useraccount_registerButton_cell".
        /// </summary>
        public static string UserAccountRegisterUserButton { get { return "registerButton"; } }

        /// <summary>
        /// Each getter concatenates on every call rather than storing a result. The output is
        /// always the prefix, the field name and the suffix, in that order.
        /// </summary>
        public static string UserAccountEmailCell { get { return UserAccountCellPrefix + "email" + UserAccountCellSuffix; } }
        public static string UserAccountPasswordCell { get { return UserAccountCellPrefix + "password" + UserAccountCellSuffix; } }
        /// <summary>
        /// Unlike its neighbours, the middle piece comes from a property rather than a literal, so
        /// this cell's value follows UserAccountShowPasswordCell.
        /// </summary>
        public static string UserAccountPasswordToggleCell { get { return UserAccountCellPrefix + UserAccountShowPasswordCell + UserAccountCellSuffix; } }
        public static string UserAccountTitleCell { get { return UserAccountCellPrefix + "title" + UserAccountCellSuffix; } }
        /// <summary>
        /// The middle pieces keep their own casing, camel case in "firstName" and "lastName" but
        /// lowercase in "businessphone" and "houseno", and the composed value keeps that mix.
        /// </summary>
        public static string UserAccountFirstNameCell { get { return UserAccountCellPrefix + "firstName" + UserAccountCellSuffix; } }
        public static string UserAccountLastNameCell { get { return UserAccountCellPrefix + "lastName" + UserAccountCellSuffix; } }
        public static string UserAccountBusinessPhoneCell { get { return UserAccountCellPrefix + "businessphone" + UserAccountCellSuffix; } }
        public static string UserAccountPrivatePhoneCell { get { return UserAccountCellPrefix + "privatephone" + UserAccountCellSuffix; } }
        public static string UserAccountStreetCell { get { return UserAccountCellPrefix + "street" + UserAccountCellSuffix; } }
        public static string UserAccountHouseNumberCell { get { return UserAccountCellPrefix + "houseno" + UserAccountCellSuffix; } }
        public static string UserAccountZipCell { get { return UserAccountCellPrefix + "zip" + UserAccountCellSuffix; } }
        public static string UserAccountCityCell { get { return UserAccountCellPrefix + "city" + UserAccountCellSuffix; } }
        public static string UserAccountBirthDateCell { get { return UserAccountCellPrefix + "birthdate" + UserAccountCellSuffix; } }
        public static string UserAccountNewsletterCell { get { return UserAccountCellPrefix + "newsletter" + UserAccountCellSuffix; } }
        public static string UserAccountRegisterButtonCell { get { return UserAccountCellPrefix + UserAccountRegisterUserButton + UserAccountCellSuffix; } }

        /// <summary>
        /// These account buttons start with the same text as UserAccountCellPrefix but are written
        /// as literals, so changing the prefix leaves them unchanged.
        /// </summary>
        public static string UserAccountEditButton { get { return "settings_useraccount_edit_button"; } }
        public static string UserAccountBackButton { get { return "settings_useraccount_back_button"; } }
        /// <summary>
        /// The alert dialog title is a literal as well; only the composed cells above follow the
        /// prefix.
        /// </summary>
        public static string UserAccountAlertDialogTitle { get { return "settings_useraccount_alert_dialog_title"; } }

        public static string UserAccountHelpButton { get { return "settings_useraccount_help_button"; } }

        /// <summary>
        /// Device control values start with "devices_". Many labels pair with a value entry, such
        /// as "devices_starttime" with "devices_starttime_value".
        /// </summary>
        public static string DevicesList { get { return "devices_devicelist"; } }
        public static string DevicesStartButton { get { return "devices_start"; } }
        public static string DevicesStopButton { get { return "devices_stop"; } }
        public static string DevicesChangeProgrammButton { get { return "devices_changeprogram"; } }

        /// <summary>
        /// The value is "devices_programm", with a double "m" that the member name lacks; the
        /// selected-program label further down also uses "programm".
        /// </summary>
        public static string DevicesProgramLabel { get { return "devices_programm"; } }
        /// <summary>
        /// Autostart labels put the field name after "devices_autostart_"; the selected-value
        /// versions further down insert "selected" after that stem.
        /// </summary>
        public static string DevicesAutostartRepetitionLabel { get { return "devices_autostart_repetition"; } }
        public static string DevicesAutostartNotificationLabel { get { return "devices_autostart_notification"; } }
        public static string DevicesExtrasLabel { get { return "devices_extras"; } }
        /// <summary>
        /// Temperature, duration and spin speed pair "&lt;name&gt;_label" with
        /// "&lt;name&gt;_value_label". Start and stop time pair "devices_starttime" with
        /// "devices_starttime_value", with no "_label", so no single rule derives the value entry.
        /// </summary>
        public static string DevicesTemperatureLabel { get { return "devices_temperature_label"; } }
        public static string DevicesTemperatureValueLabel { get { return "devices_temperature_value_label"; } }
        public static string DevicesStartTimeLabel { get { return "devices_starttime"; } }
        public static string DevicesStartTimeValueLabel { get { return "devices_starttime_value"; } }
        /// <summary>
        /// The start picker uses "starttime" but the stop picker uses "endtime", so the stop picker
        /// is "devices_endtime_picker_view", not "devices_stoptime_picker_view".
        /// </summary>
        public static string DevicesStartTimePickerView { get { return "devices_starttime_picker_view"; } }
        public static string DevicesStopTimeLabel { get { return "devices_stoptime"; } }
        public static string DevicesStopTimeValueLabel { get { return "devices_stoptime_value"; } }
        public static string DevicesEndTimePickerView { get { return "devices_endtime_picker_view"; } }
        public static string DevicesDurationLabel { get { return "devices_duration_label"; } }
        public static string DevicesDurationValueLabel { get { return "devices_duration_value_label"; } }
        /// <summary>
        /// The dosage and fill level entries end in neither "_label" nor "_view": they are
        /// "devices_externaldosage" and "devices_externalfilllevel".
        /// </summary>
        public static string DevicesExternalDosageView { get { return "devices_externaldosage"; } }
        public static string DevicesSpinSpeedLabel { get { return "devices_spinspeed_label"; } }
        public static string DevicesSpinSpeedValueLabel { get { return "devices_spinspeed_value_label"; } }
        public static string DevicesDryingLevelLabel { get { return "devices_dryinglevel_label"; } }
        public static string DevicesDetergentLabel { get { return "devices_detergent_label"; } }
        public static string DevicesSoilingLabel { get { return "devices_soiling_label"; } }
        public static string DevicesExternalFillLevelView { get { return "devices_externalfilllevel"; } }

        /// <summary>
        /// The root views put the appliance type code after "devices_", such as "t1", "t2", "t7",
        /// "t8", "t24" or "t18", then a kind name and "_root". The oven uses "base", and the G7000
        /// dishwasher further down uses "g7000", in the code's place.
        /// </summary>
        public static string DevicesT1WashingmachineRootView { get { return "devices_t1_washingmachine_root"; } }
        public static string DevicesT2TumbledryerRootView { get { return "devices_t2_tumbledryer_root"; } }
        public static string DevicesT7DishwasherRootView { get { return "devices_t7_dishwasher_root"; } }
        public static string DevicesT8DishwasherRootView { get { return "devices_t8_dishwasher_root"; } }
        public static string DevicesT24WasherDryerRootView { get { return "devices_t24_washerdryer_root"; } }
        /// <summary>
        /// This label shares "devices_t24_washerdryer_" with the root view above but ends in
        /// "_label" instead of "_root".
        /// </summary>
        public static string DevicesT24WasherDryerProgramModeWashingDryingLabel { get { return "devices_t24_washerdryer_programmodewashingdrying_label"; } }
        public static string DevicesBaseOvenRootView { get { return "devices_base_oven_root"; } }
        public static string DevicesT18HoodRootView { get { return "devices_t18_hood_root"; } }

        /// <summary>
        /// The scroll root is "devices_scroll_root", not "devices_scrollview_root".
        /// </summary>
        public static string DevicesScrollViewRoot { get { return "devices_scroll_root"; } }

        public static string DeviceSelectedProgramLabel { get { return "devices_selectedprogramm_label"; } }
        public static string DeviceAutostartSelectedRepetitionLabel { get { return "devices_autostart_selectedrepetition_label"; } }
        public static string DeviceAutostartSelectedNotificationLabel { get { return "devices_autostart_selectednotification_label"; } }
        public static string DeviceSelectedExtrasLabel { get { return "devices_selectedextras_label"; } }
        /// <summary>
        /// The value repeats the member name and, like DemoModeNotification below, has no
        /// "devices_" prefix.
        /// </summary>
        public static string LightOnButton { get { return "LightOnButton"; } }

        public static string DemoModeNotification { get { return "DemoModeNotification"; } }

        /// <summary>
        /// The value ends in "_label", although the member name says ValueLabel, and contains
        /// "infowaterlastprog".
        /// </summary>
        public static string DevicesInfoWaterLastProgValueLabel { get { return "devices_infowaterlastprog_label"; } }

        public static string DevicesProgramSelectionAssistantCell { get { return "devices_programselection_assistant_cell"; } }

        public static string DevicesG7000DishwasherRootView { get { return "devices_g7000_dishwasher_root"; } }
        public static string DevicesG7000DishwasherAutostartView { get { return "devices_g7000_dishwasher_autostart"; } }

        /// <summary>
        /// The hob values share "devices_hobs_". The temperature control entries nest further under
        /// "devices_hobs_tempcontrol_", down to "devices_hobs_tempcontrol_custom_addandedit_view".
        /// </summary>
        public static string DevicesHobsView { get { return "devices_hobs_view"; } }
        public static string DevicesHobsTimerButton { get { return "devices_hobs_timer_button"; } }
        public static string DevicesHobsTimerView { get { return "devices_hobs_timer_view"; } }
        public static string DevicesHobsTempControlButton { get { return "devices_hobs_tempcontrol_button"; } }
        public static string DevicesHobsTempControlView { get { return "devices_hobs_tempcontrol_view"; } }
        public static string DevicesHobsTempControlRecommendationsView { get { return "devices_hobs_tempcontrol_recommendations_view"; } }
        public static string DevicesHobsTempControlCustomView { get { return "devices_hobs_tempcontrol_custom_view"; } }
        public static string DevicesHobsTempControlCustomAddAndEditView { get { return "devices_hobs_tempcontrol_custom_addandedit_view"; } }

        /// <summary>
        /// Most section views follow "devices_section_&lt;name&gt;". The autostart ones use
        /// "devices_autostart_section_&lt;name&gt;", and the horizontal slider uses
        /// "devices_horizontal_slider_section_view", so a search on "devices_section_" misses them.
        /// </summary>
        public static string DevicesProgramSectionView { get { return "devices_section_program"; } }
        public static string DevicesTimeSectionView { get { return "devices_section_time"; } }
        public static string DevicesAutostartTimeSectionView { get { return "devices_autostart_section_time"; } }
        public static string DevicesAutostartExtraOptionsSectionView { get { return "devices_autostart_section_extraoptions"; } }

        public static string DevicesAdditionalOptionsView { get { return "devices_section_additionaloptions"; } }
        public static string DevicesFillLevelSectionView { get { return "devices_section_filllevel"; } }
        public static string DevicesEcoFeedbackSectionView { get { return "devices_section_ecofeedback"; } }
        public static string DevicesStartStopSectionView { get { return "devices_section_startstop"; } }
        public static string DevicesSignalInfoSectionView { get { return "devices_section_signal_info"; } }
        public static string DevicesHorizontalSliderSectionView { get { return "devices_horizontal_slider_section_view"; } }
        public static string DevicesVentilationStepSectionView { get { return "devices_section_ventilation_step"; } }
        /// <summary>
        /// This entry is declared as a field with an initializer instead of a getter. It is read
        /// with the same syntax and is set to "devices_section_height_adjustment" when the type is
        /// initialized.
        /// </summary>
        public static string DevicesHeightAdjustmentSectionView = "devices_section_height_adjustment";
        public static string DevicesOverrunTimeSectionView { get { return "devices_section_overrun_time"; } }

        /// <summary>
        /// The ventilation step buttons add one token to "devices_hood_ventilationstep_button_":
        /// "off", "1", "2", "3" or "B", the last in upper case.
        /// </summary>
        public static string DevicesHoodVentilationStepButtonOff { get { return "devices_hood_ventilationstep_button_off"; } }
        public static string DevicesHoodVentilationStepButton1 { get { return "devices_hood_ventilationstep_button_1"; } }
        public static string DevicesHoodVentilationStepButton2 { get { return "devices_hood_ventilationstep_button_2"; } }
        public static string DevicesHoodVentilationStepButton3 { get { return "devices_hood_ventilationstep_button_3"; } }
        public static string DevicesHoodVentilationStepButtonB { get { return "devices_hood_ventilationstep_button_B"; } }

        /// <summary>
        /// The member name says Switch, while the value ends in "_button".
        /// </summary>
        public static string DevicesFridgeFreezerSuperCoolingSwitch { get { return "devices_fridge_freezer_supercooling_button"; } }

        public static string DevicesFurtherInfoSectionView { get { return "devices_section_furtherinfo";  } }

        /// <summary>
        /// The T1 washing machine values share "devices_t1_washingmachine_" and mix camel case
        /// parts such as "maxLoad", "energyLast" and "fillLevel" with lowercase ones. The case must
        /// be kept.
        /// </summary>
        public static string T1WashingMachineProgramSectionValueLabel { get { return "devices_t1_washingmachine_programsection_value_label"; } }
        public static string T1WashingMachineSpinspeedPickerView { get { return "devices_t1_washingmachine_spinspeed_picker_view"; } }
        public static string T1WashingMachineTemperaturePickerView { get { return "devices_t1_washingmachine_temperature_picker_view"; } }
        public static string T1WashingMachineMaxLoadLabel { get { return "devices_t1_washingmachine_maxLoad_label"; } }
        public static string T1WashingMachineLoadLabel { get { return "devices_t1_washingmachine_load_label"; } }
        /// <summary>
        /// The member name has "Label" twice, but the value ends only once, in "_dosage_label".
        /// </summary>
        public static string T1WashingMachineDosageLabelLabel { get { return "devices_t1_washingmachine_dosage_label"; } }
        public static string T1WashingMachineEnergyLabel { get { return "devices_t1_washingmachine_energy_label"; } }
        public static string T1WashingMachineWaterLabel { get { return "devices_t1_washingmachine_water_label"; } }
        public static string T1WashingMachineEnergyLastLabel { get { return "devices_t1_washingmachine_energyLast_label"; } }
        public static string T1WashingMachineWaterLastLabel { get { return "devices_t1_washingmachine_waterLast_label"; } }
        /// <summary>
        /// The left and right fill level values differ only by "left" or "right" after the stem.
        /// </summary>
        public static string T1WashingMachineLeftDetergentFillLevelView { get { return "devices_t1_washingmachine_left_fillLevel_view"; } }
        public static string T1WashingMachineRightDetergentFillLevelView { get { return "devices_t1_washingmachine_right_fillLevel_view"; } }

        /// <summary>
        /// The picker and button for the hood follow-up time share "devices_hood_follow_up_time_",
        /// with underscores between the words.
        /// </summary>
        public static string DevicesHoodFollowUpTimePicker { get { return "devices_hood_follow_up_time_picker"; } }

        public static string DevicesHoodFollowUpTimeButton { get { return "devices_hood_follow_up_time_button"; } }

        /// <summary>
        /// The device info icon and title mirror the settings info pair further down and differ
        /// only in the "devices_" or "settings_" prefix.
        /// </summary>
        public static string DevicesInfoIcon { get { return "devices_info_icon"; } }
        public static string DevicesInfoTitle { get { return "devices_info_title"; } }

        // Settings.

        public static string SettingsLogoutButton { get { return "settings_logout"; } }

        /// <summary>
        /// The list and cell values use "settings_myapplainces_" as spelled here, while the detail
        /// cells below use "settings_myappliancesdetails_", so the two groups do not share a
        /// prefix.
        /// </summary>
        public static string SettingsMyAppliancesList { get { return "settings_myapplainces_list"; } }
        public static string SettingsMyAppliancesCell { get { return "settings_myapplainces_cell"; } }

        /// <summary>
        /// "Power" is capitalised inside this value, unlike its lowercase neighbours.
        /// </summary>
        public static string SettingsMyAppliancesDetailsPowerNameCell { get { return "settings_myappliancesdetails_Power_cell"; } }
        public static string SettingsMyAppliancesDetailsCupHeatingNameCell { get { return "settings_myappliancesdetails_cupheating_cell"; } }
        public static string SettingsMyAppliancesDetailsStatusNameCell { get { return "settings_myappliancesdetails_status_cell"; } }
        public static string SettingsMyAppliancesDetailsFaultNameCell { get { return "settings_myappliancesdetails_fault_cell"; } }
        public static string SettingsMyAppliancesDetailsNetworkCell { get { return "settings_myappliancesdetails_network_cell"; } }
        public static string SettingsMyAppliancesDetailsApplianceNameCell { get { return "settings_myappliancesdetails_appliancename_cell"; } }
        public static string SettingsMyAppliancesDetailsNetworkSettingsCell { get { return "settings_myappliancesdetails_network_settings_cell"; } }
        /// <summary>
        /// The information cell value contains "infomration_settings", spelled as shown and not as
        /// in the member name.
        /// </summary>
        public static string SettingsMyAppliancesDetailsInformationCell { get { return "settings_myappliancesdetails_infomration_settings_cell"; } }

        public static string SettingsMyAppliancesDetailsSaveNameButton { get { return "settings_myappliancesdetails_saveappliancename_button"; } }
        public static string SettingsMyAppliancesDetailsDeleteApplianceButton { get { return "settings_myappliancesdetails_deleteaction_button"; } }

        /// <summary>
        /// This is a literal, not a composition: the prefix plus the suffix alone would give
        /// "settings_useraccount__cell", with two underscores, not this value.
        /// </summary>
        public static string SettingsUserAccountCell { get { return "settings_useraccount_cell"; } }

        /// <summary>
        /// The member name says Switch, while the value ends in "_item".
        /// </summary>
        public static string SettingsGallonsSwitch { get { return "settings_gallons_item"; } }

        /// <summary>
        /// Returns the const SettingsWhatsNewButton itself, so both members always give
        /// "settings_whatsnew_button_cell".
        /// </summary>
        public static string SettingsWhatsNewButtonCell { get { return SettingsWhatsNewButton; } }


        /// <summary>
        /// This is the only entry with a "CM7" name prefix. The value does not carry it and sits
        /// under "settings_myappliancesdetails_".
        /// </summary>
        public static string CM7SettingsMyApplicanceDetailsSafetyLockStatusNameCell { get { return "settings_myappliancesdetails_safety_lock_cell"; } }

        //My Appliances Details
        public static string SettingsMyAppliancesDetailsList { get { return "settings_myappliancesdetails_list"; } }
        /// <summary>
        /// The value shares "appliancename" with the save name button above, "saveappliancename",
        /// but begins with "edit".
        /// </summary>
        public static string SettingsMyAppliancesDetailsEditNameTextField { get { return "settings_myappliancesdetails_editappliancename_textfield"; } }

        //Network Settings
        
        public static string SettingsMyAppliancesNetworkSettingsManualEditCell { get { return "settings_myappliancesdetails_network_settings_manual_edit"; } }
        /// <summary>
        /// The editable and plain IP address entries differ only by the "_editable" suffix, and
        /// both spell "ipAdress" as shown.
        /// </summary>
        public static string SettingsMyAppliancesNetworkSettingsIPAddressEditable { get { return "settings_myappliancesdetails_network_settings_ipAdress_editable"; } }

        /// <summary>
        /// The toolbar value has two underscores after "settings" and no "appliances" word.
        /// </summary>
        public static string SettingsToolbar { get { return "settings__myapp_toolbar"; } }
		public static string SettingsMyAppliancesNetworkSettingsIPAddress { get { return "settings_myappliancesdetails_network_settings_ipAdress"; } }

        /// <summary>
        /// The action and cancel buttons share "settings_myappliancesdetails_network_settings_".
        /// </summary>
        public static string SettingsMyAppliancesNetworkSettingsActionButton { get { return "settings_myappliancesdetails_network_settings_action_button"; } }
        public static string SettingsMyAppliancesNetworkSettingsCancelButton { get { return "settings_myappliancesdetails_network_settings_cancel_button"; } }

        //Custom alert dialog when editing Network Settings
        public static string SettingsMyAppliancesNetworkSettingsCustomDialogContent { get { return "settings_myappliancesdetails_network_settings_custom_dialog_content"; } }
        
        /// <summary>
        /// The DNS field ends in "edit_dns2", and the success alert OK button nests
        /// "edit_alert_successful_ok_button" under the same network settings stem.
        /// </summary>
        public static string SettingsMyAppliancesNetworkSettingsEditDNS2 { get { return "settings_myappliancesdetails_network_settings_edit_dns2"; } }
        public static string SettingsMyAppliancesNetworkSettingsSuccesfulAlertOkButton { get { return "settings_myappliancesdetails_network_settings_edit_alert_successful_ok_button"; } }

        //UserAccount
        public static string SettingsUserAccountEditDiscardChanges { get { return "settings_useraccount_edit_discardchanges_button"; } }
        /// <summary>
        /// The member name reads "Chancel", but the value uses "cancel", as in
        /// "settings_useraccount_edit_cancel_button".
        /// </summary>
        public static string SettingsUserAccountEditChancel { get { return "settings_useraccount_edit_cancel_button"; } }

        //Register Appliances
        public static string SettingsUnregisteredAppliancesList { get { return "settings_registerappliances_list"; } }
        /// <summary>
        /// The list value above is "settings_registerappliances_list" even though its member says
        /// Unregistered; this cell shares that stem.
        /// </summary>
        public static string SettingsRegisterAppliancesCell { get { return "settings_registerappliances_cell"; } }
        /// <summary>
        /// The single-appliance entries use "settings_register_appliance_", with underscores
        /// between the words, unlike the list and cell stem "settings_registerappliances_".
        /// </summary>
        public static string SettingsRegisterApplianceDateOfPurchaseCell { get { return "settings_register_appliance_date_of_purchase_cell"; } }
        public static string SettingsRegisterApplianceFabricationNumberCell { get { return "settings_register_appliance_fabrication_number_cell"; } }
        public static string SettingsRegisterApplianceRegisterButton { get { return "settings_register_appliance_register_button"; } }
        /// <summary>
        /// The update cell sits beside the register entries but has its own stem,
        /// "settings_updateappliances_".
        /// </summary>
        public static string SettingsUpdateAppliancesCell { get { return "settings_updateappliances_cell"; } }

        /// <summary>
        /// The success screen values share "settings_registerappliance_succesfull_", spelled as
        /// shown; the label then adds "message_label".
        /// </summary>
        public static string SettingsRegisterApplianceSuccesfullyRegisteredLabel { get { return "settings_registerappliance_succesfull_message_label"; } }
        public static string SettingsRegisterApplianceSuccesfullRegisterAnotherButton { get { return "settings_registerappliance_succesfull_registeranother_button"; } }
        public static string SettingsRegisterApplianceSuccesfullBackToSettingsButton { get { return "settings_registerappliance_succesfull_backtosettings_button"; } }

        //Navigation Control
        public static string Assistant_Cancel { get { return "assistant_wizard_cancel"; } }
        /// <summary>
        /// The wizard navigation values share "assistant_wizard_" and end in the action word, with
        /// no "_button".
        /// </summary>
        public static string Assistant_Back { get { return "assistant_wizard_back"; } }
        public static string Assistant_Continue { get { return "assistant_wizard_continue"; } }

        /// <summary>
        /// Despite the generic names, both footer values sit under
        /// "settings_registerappliance_footer_".
        /// </summary>
        public static string SettingsFooterNavigationControlRightButton { get { return "settings_registerappliance_footer_right_button"; } }
        public static string SettingsFooterNavigationControlLeftButton { get { return "settings_registerappliance_footer_left_button"; } }


        public static string ContactUsView { get { return "settings_contact_us_view"; } }

        /// <summary>
        /// These country selection values live under "settings_contact_us_", apart from the login
        /// country selection entries.
        /// </summary>
        public static string CountrySelectionButton { get { return "settings_contact_us_country_selection_button"; } }
        public static string CountrySelectionView { get { return "settings_contact_us_country_selection_view"; } }

        /// <summary>
        /// The feedback values start with "feedback_" and no "settings_" prefix, while
        /// ContactUsView above keeps it.
        /// </summary>
        public static string SendFeedbackMessageButton { get { return "feedback_message_button"; } }

        public static string FeedbackFormsCategoryView { get { return "feedback_category_view"; } }
        public static string FeedbackFormsMessageView { get { return "feedback_message_view"; } }

        public static string FeedbackFormsNextButton { get { return "feedback_next_button"; } }
        public static string FeedbackFormsBackButton { get { return "feedback_back_button"; } }
        public static string FeedbackFormsCancelButton { get { return "feedback_cancel_button"; } }

        /// <summary>
        /// The icon and preview label share "feedback_system_data_", but the switch inserts "send_"
        /// first, giving "feedback_send_system_data_switch".
        /// </summary>
        public static string FeedbackFormsSendSystemDataSwitch { get { return "feedback_send_system_data_switch"; } }
        public static string FeedbackFormsSystemDataIcon { get { return "feedback_system_data_icon"; } }
        public static string FeedbackFormsSystemDataPreviewLabel { get { return "feedback_system_data_preview_label"; } }

        /// <summary>
        /// The overview cell is "settings_overview_gateway_cell", with "overview" before "gateway",
        /// while the detail view is "settings_gatewaydetail_view".
        /// </summary>
        public static string SettingsGatewayOverviewCell { get { return "settings_overview_gateway_cell"; } }
        public static string SettingsGatewayDetailView { get { return "settings_gatewaydetail_view"; } }

        //Info 
        public static string SettingsInfoIcon { get { return "settings_info_icon"; } }
        /// <summary>
        /// This pair differs from the device info pair only by its "settings_" prefix.
        /// </summary>
        public static string SettingsInfoTitle { get { return "settings_info_title"; } }

        //WhatsNew
        public static string WhatsNewViewPager { get { return "whatsnew_viewpager"; } }

        //Recipes
        public static string RecipeDetailTabView { get { return "recipe_detail_tab_view"; } }
        /// <summary>
        /// The recipe detail tabs use "recipe_detail_&lt;tab&gt;_tab_view" with matching
        /// "_tab_button" entries. The main tab has no tab name, so its values are
        /// "recipe_detail_tab_view" and "recipe_detail_tab_button".
        /// </summary>
        public static string RecipeDetailSimilarTabView { get { return "recipe_detail_similar_tab_view"; } }
        public static string RecipeDetailNutritionsTabView { get { return "recipe_detail_nutritions_tab_view"; } }
        /// <summary>
        /// The tab layout value "sliding_tabs" has no recipe prefix at all.
        /// </summary>
        public static string RecipeDetailTabLayout { get { return "sliding_tabs"; } }
        public static string RecipeDetailTabButton { get { return "recipe_detail_tab_button"; } }
        public static string RecipeDetailSimilarTabButton { get { return "recipe_detail_similar_tab_button"; } }
        public static string RecipeDetailNutritionsTabButton { get { return "recipe_detail_nutritions_tab_button"; } }

        //Navigation bar
        public static string RecipesFavoritesButton { get { return "RecipesFavoritesButton"; } }
        /// <summary>
        /// Both recipe navigation values repeat their member names.
        /// </summary>
        public static string RecipesTitleTextView { get { return "RecipesTitleTextView"; } }

        //Order Consumables
        public static string BaseConsumablesAddToBasketButton { get { return "baseconsumables_addtobasket_button"; } }
        /// <summary>
        /// The base button's value "baseconsumables_addtobasket_button" contains this value,
        /// "consumables_addtobasket_button", so a substring search on this value finds both.
        /// </summary>
        public static string OrderConsumablesAddToBasketButton { get { return "consumables_addtobasket_button"; } }
        public static string OrderConsumablesShopButton { get { return "consumables_shop_button"; } }

        //Order Finish
        public static string OrderFinishOrderContinueButton { get { return "finishorder_continue_button"; } }
        /// <summary>
        /// The secondary button value is "finishorder_secondy_button", spelled as shown, not with
        /// the member name's "secondary".
        /// </summary>
        public static string OrderFinishOrderSecondaryButton { get { return "finishorder_secondy_button"; } }
    }
}

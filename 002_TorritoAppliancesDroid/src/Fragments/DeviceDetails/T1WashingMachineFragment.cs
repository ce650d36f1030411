/*
 * Shows one washing machine's state and settings: program, temperature, spin speed, start and end
 * times, options, load and consumption figures, and two detergent cartridge fill levels with order
 * buttons, plus start and stop buttons. OnCreateView finds every child view, sets the fixed titles
 * from the view model and then runs _update_all, which OnResume runs again. After that,
 * ViewModel_PropertyChanged sends each changed view-model property to the narrowest refresh that
 * covers it. Taps open popups, pickers, time dialogs or a confirmation alert, and the user's
 * choice goes back to the view model through its Select, Start and Stop methods instead of being
 * written into the views here.
 */
using System;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.Droid.Fragments.FinishOrder;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Base.Formatter;
using Torrito.Application.Droid.BaseViews;
using Torrito.Core.Model;
using Torrito.Core.Model.Devices;
using Torrito.Appliances.ViewModels.DeviceDetails.Tx;
using HorizontalTitleValueView = Torrito.Application.Droid.BaseViews.HorizontalTitleValueView;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    public partial class T1WashingMachineFragment : DeviceFragment<T1WashingMachineViewModel>, IDeviceDetailsView
    {
        /// <summary>
        /// The view fields are grouped by screen section: program, timing, options, further program
        /// info, fill levels and buttons. All of them are assigned in OnCreateView and stay null
        /// until it has run.
        /// </summary>
        LinearLayout _programSection;
        HeaderView _headerView;
        HorizontalTitleValueView _programmView;
        HorizontalTitleValueView _temperatureView;
        HorizontalTitleValueView _spinspeedView;

        LinearLayout _timeSection;
        HeaderView _timeheaderView;
        TimesView _timesView;
        HorizontalTitleValueView _durationView;

        HeaderView _additionalOptionsHeaderView;
        VerticalTitleValueView _twindosCapdoseView;
        VerticalTitleValueView _stainLevelView;
        HorizontalTitleValueView _optionsView;


        HeaderView _furtherProgrammInfoHeader;
        HorizontalTitleValueView _maxLoadingView;
        HorizontalTitleValueView _currentLoadingView;
        HorizontalTitleValueView _loadingDosingView;
        RatingView _energyConsumptionEstimation;
        RatingView _waterConsumptionEstimation;
        HorizontalTitleValueView _energyConsumption;
        HorizontalTitleValueView _waterConsumption;
        HorizontalTitleValueView _energyConsumptionLastProg;
        HorizontalTitleValueView _waterConsumptionLastProg;
        HeaderView _filllevelsHeaderView;
        /// <summary>
        /// These two cartridge views share the same edit handler, but each has its own order
        /// handler, so an order always carries the product type of the view that was tapped.
        /// </summary>
        private FillLevelView _fillLevel1;
        private FillLevelView _fillLevel2;

        Button _startButton;
        Button _stopButton;

        private bool _hasShownNotification = false;

        /// <summary>
        /// Every += here needs a matching -= in UnSubscribeCallbacks. A handler added twice without
        /// removal would run twice for each tap, for example opening two popups.
        /// </summary>
        protected override void SubscribeCallbacks()
        {
            _timesView.Time1Layout.Click += _time_picker_start;
            _timesView.Time2Layout.Click += _time_picker_stop;
            _startButton.Click += _startButton_Click;
            _stopButton.Click += _stopButton_Click;
            _temperatureView.Click += _temperatureView_Click;
            _spinspeedView.Click += _spinspeedView_Click;
            _programmView.Click += _programmView_Click;
            _twindosCapdoseView.Click += _twindosCapdoseView_Click;
            _stainLevelView.Click += _stainLevelView_Click;
            _fillLevel1.OpenEditFillLevelValue += _fillLevelImage_Click;
            _fillLevel2.OpenEditFillLevelValue += _fillLevelImage_Click;
            _fillLevel1.OrderButtonPressed += _fillLevel1_OrderButtonPressed;
            _fillLevel2.OrderButtonPressed += _fillLevel2_OrderButtonPressed;
            _optionsView.Click += _optionsView_Click;
        }

        protected override void UnSubscribeCallbacks()
        {
            _timesView.Time1Layout.Click -= _time_picker_start;
            _timesView.Time2Layout.Click -= _time_picker_stop;
            _startButton.Click -= _startButton_Click;
            _stopButton.Click -= _stopButton_Click;
            _temperatureView.Click -= _temperatureView_Click;
            _spinspeedView.Click -= _spinspeedView_Click;
            _programmView.Click -= _programmView_Click;
            _twindosCapdoseView.Click -= _twindosCapdoseView_Click;
            _stainLevelView.Click -= _stainLevelView_Click;
            _fillLevel1.OpenEditFillLevelValue -= _fillLevelImage_Click;
            _fillLevel2.OpenEditFillLevelValue -= _fillLevelImage_Click;
            _fillLevel1.OrderButtonPressed -= _fillLevel1_OrderButtonPressed;
            _fillLevel2.OrderButtonPressed -= _fillLevel2_OrderButtonPressed;
            _optionsView.Click -= _optionsView_Click;
        }

        /// <summary>
        /// The base handler runs first, and the switch then adds the refresh this screen needs.
        /// DeviceDetails redraws everything, WashingMachineDetails only the cartridge, options and
        /// forecast data, and StartTime and EndTime share the lighter time-only refresh. Properties
        /// not listed get no extra work here.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(ViewModel.DeviceDetails):
                    _update_all();
                    break;
                case nameof(ViewModel.WashingMachineDetails):
                    _update_extendedData();
                    break;

                case nameof(ViewModel.EditableFields):
                    _update_editability();
                    break;

                case nameof(ViewModel.StartTime):
                case nameof(ViewModel.EndTime):
                    _update_time();
                    break;
                case nameof(ViewModel.TwinDosFillLevelViewModel):
                    _update_showFillLevel();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The lookups must run before the SetHeader and SetKey calls and before _update_all,
        /// because those calls use the fields. An id that is missing from the layout makes
        /// FindViewById return null, and the first call on that field throws a
        /// NullReferenceException.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.devicedetails_extended_t1_washingmashine, container, false);

            ScrollViewContainer = view.FindViewById<ScrollView>(Resource.Id.wash_main_view);
            LoadingIndicator = view.FindViewById<Torrito.Application.Droid.Base.LoadingView>(Resource.Id.wash_loading_view);
            _fillLevel1 = view.FindViewById<FillLevelView>(Resource.Id.washing_details_filllevel1);
            _fillLevel2 = view.FindViewById<FillLevelView>(Resource.Id.washing_details_filllevel2);
            _programSection = view.FindViewById<LinearLayout>(Resource.Id.program_section_container);
            _programmView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_prog_selection);
            _temperatureView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_temp_selection);
            _spinspeedView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_spin_selection);
            _headerView = view.FindViewById<HeaderView>(Resource.Id.wash_prog_header);
            _additionalOptionsHeaderView = view.FindViewById<HeaderView>(Resource.Id.wash_furtheroptions_header);
            _timeSection = view.FindViewById<LinearLayout>(Resource.Id.time_section_container);
            _timeheaderView = view.FindViewById<HeaderView>(Resource.Id.wash_time_header);
            _timesView = view.FindViewById<TimesView>(Resource.Id.wash_time_selection);
            _durationView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_detail_durationview);
            _twindosCapdoseView = view.FindViewById<VerticalTitleValueView>(Resource.Id.wash_twinCapdose);
            _stainLevelView = view.FindViewById<VerticalTitleValueView>(Resource.Id.wash_soiling);
            _optionsView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_options);
            _additionalOptionsHeaderView = view.FindViewById<HeaderView>(Resource.Id.wash_furtheroptions_header);
            _filllevelsHeaderView = view.FindViewById<HeaderView>(Resource.Id.wash_twindos_header);
            _furtherProgrammInfoHeader = view.FindViewById<HeaderView>(Resource.Id.wash_further_programminfo_header);
            _maxLoadingView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_max_loading);
            _currentLoadingView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_current_loading);
            _loadingDosingView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_loading_dosing);
            _energyConsumptionEstimation = view.FindViewById<RatingView>(Resource.Id.wash_details_energy_consumption_estimation);
            _waterConsumptionEstimation = view.FindViewById<RatingView>(Resource.Id.wash_details_water_consumption_estimation);
            _energyConsumption = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_details_energy_consumption);
            _waterConsumption = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_details_water_consumption);
            _energyConsumptionLastProg = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_details_energy_consumption_last_prog);
            _waterConsumptionLastProg = view.FindViewById<HorizontalTitleValueView>(Resource.Id.wash_details_water_consumption_last_prog);
            _startButton = view.FindViewById<Button>(Resource.Id.wm_start_button);
            _stopButton = view.FindViewById<Button>(Resource.Id.wm_stop_button);

            // Headers and keys are fixed titles taken once from the view model; the values beside
            // them are filled by _update_all.
            _timeheaderView.SetHeader(ViewModel.SectionHeaderTime);
            _headerView.SetHeader(ViewModel.SectionHeaderProgram);
            _additionalOptionsHeaderView.SetHeader(ViewModel.SectionHeaderFurtherOptions);
            _filllevelsHeaderView.SetHeader(ViewModel.SectionHeaderFillLevel);
            _furtherProgrammInfoHeader.SetHeader(ViewModel.SectionHeaderFurtherProgrammeInfo);

            _programmView.SetKey(ViewModel.ProgramTitle);
            _stainLevelView.SetKey(ViewModel.StainLevelTitle);
            _temperatureView.SetKey(ViewModel.TemperatureTitle);
            _spinspeedView.SetKey(ViewModel.SpinSpeedTitle);
            _timesView.SetHeader1(ViewModel.StartTimeTitle);
            _timesView.SetHeader2(ViewModel.EndTimeTitle);
            _durationView.SetKey(ViewModel.DurationTitle);
            _twindosCapdoseView.SetKey(ViewModel.TwinDosCapDoseTitle);
            _optionsView.SetKey(ViewModel.FurtherOptionsTitle);
            // Each fill-level view is bound here to a fixed product type and drawable. The order
            // handlers later read ProductType back, so swapping these two lines would order the
            // wrong cartridge.
            _fillLevel1.SetOrderButtonText(ViewModel.OrderDetergentText).SetProductType(ProductType.TwinDosType1UltraPhase).SetResource(Resource.Drawable.ic_consumables_ultraphaseone_small_00);
            _fillLevel2.SetOrderButtonText(ViewModel.OrderDetergentText).SetProductType(ProductType.TwinDosType2UltraPhase).SetResource(Resource.Drawable.ic_consumables_ultraphasetwo_small_00);
            _maxLoadingView.SetKey(ViewModel.MaxLoadTitle);
            _currentLoadingView.SetKey(ViewModel.LoadTitle);
            _loadingDosingView.SetKey(ViewModel.DosageTitle);
            _energyConsumptionEstimation.SetKey(ViewModel.EnergyTitle);
            _waterConsumptionEstimation.SetKey(ViewModel.WaterTitle);
            _energyConsumption.SetKey(ViewModel.EnergyTitle);
            _energyConsumptionLastProg.SetKey(ViewModel.EnergyTitle);
            _waterConsumption.SetKey(ViewModel.WaterTitle);
            _waterConsumptionLastProg.SetKey(ViewModel.WaterTitle);

            _startButton.Text = ViewModel.StartButtonTitle;
            _stopButton.Text = ViewModel.StopButtonTitle;


            // The first refresh fills the freshly inflated views so the screen never shows empty
            // values before the first property change arrives.
            _update_all();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Refreshing on every resume catches view-model changes that arrived while the
            // fragment was not in the foreground.
            _update_all();
        }


        /// <summary>
        /// The popup opened here receives this fragment's own view model, found by the popup
        /// class's ViewModelKey and ViewModelId constants.
        /// </summary>
        void _optionsView_Click(object sender, EventArgs e)
           => ShowProgrammIntent(ViewModel, typeof(WMOptionsPopup), WMOptionsPopup.ViewModelKey, WMOptionsPopup.ViewModelId);

        private void _stainLevelView_Click(object sender, EventArgs e)
            => ShowProgrammIntent(ViewModel, typeof(WMSoilingPopup), WMSoilingPopup.ViewModelKey, WMSoilingPopup.ViewModelId);

        private void _twindosCapdoseView_Click(object sender, EventArgs e)
            => ShowProgrammIntent(ViewModel, typeof(WMDetergentPopup), WMDetergentPopup.ViewModelKey, WMDetergentPopup.ViewModelId);

        /// <summary>
        /// Both cartridge views and _update_showFillLevel use this one popup, so all of them edit
        /// through the same view model.
        /// </summary>
        private void _fillLevelImage_Click(object sender, EventArgs e)
        {
            ShowProgrammIntent(ViewModel, typeof(TwindosPopUp), TwindosPopUp.ViewModelKey, TwindosPopUp.ViewModelId);
        }

        /// <summary>
        /// Program selection is the one popup that gets a separate view model from
        /// GetProgramSelectionViewModel, registered under literal key strings rather than popup
        /// constants.
        /// </summary>
        private void _programmView_Click(object sender, EventArgs args)
        {
            var prog_vm = ViewModel.GetProgramSelectionViewModel();
            ShowProgrammIntent(prog_vm, typeof(T1ProgramSelectionPopUp), "ProgrammSelectionVMKey", "ProgrammSelectionVMId");
        }

        /// <summary>
        /// The dialog opens preset to the current local hour and minute. The last argument is a
        /// localization key for the dialog, and the chosen time arrives in HandleStartTimeSet.
        /// </summary>
        void _time_picker_start(object sender, EventArgs e)
        {
            var timePickerDialog = new DelayStartTimePicker(Context, HandleStartTimeSet, System.DateTime.Now.Hour, System.DateTime.Now.Minute, "APP__TIMEPICKER_DIALOG_START_TIME");
            timePickerDialog.Show();
        }

        /// <summary>
        /// Same as the start picker, but the result goes to HandleStopTimeSet.
        /// </summary>
        void _time_picker_stop(object sender, EventArgs e)
        {
            var timePickerDialog = new DelayStartTimePicker(Context, HandleStopTimeSet, System.DateTime.Now.Hour, System.DateTime.Now.Minute, "APP__TIMEPICKER_DIALOG_END_TIME");
            timePickerDialog.Show();
        }

        void _temperatureView_Click(object sender, EventArgs e)
        {
            // The null-conditional chain gives null if any link is missing, and null > 0 is false,
            // so the picker only opens when a program selection exists with at least one possible
            // temperature. The picker lists PossibleLocalizedTemperatures, so the index it returns
            // refers to that list.
            if (ViewModel?.WashingMachineProgrammSelection?.Temperature?.PossibleValues?.Count > 0)
            {
                var picker = new PickerDialog(Context, ViewModel.PossibleLocalizedTemperatures.ToArray(), ViewModel.SelectedTemperature);
                // A new dialog and subscription are made for each tap, so the handler belongs to
                // that one dialog instance and is not removed in UnSubscribeCallbacks.
                picker.PickerSelected += TempPick_PickerSelected;
                picker.Show();
            }
        }

        private void _spinspeedView_Click(object sender, EventArgs e)
        {
            // This uses the same guard and picker flow as temperature, but reads the spinning
            // speed values and returns an index into PossibleLocalizedSpinningSpeeds.
            if (ViewModel?.WashingMachineProgrammSelection?.SpinningSpeed?.PossibleValues?.Count > 0)
            {
                var picker = new PickerDialog(Context, ViewModel.PossibleLocalizedSpinningSpeeds.ToArray(), ViewModel.SelectedSpinningSpeed);
                picker.PickerSelected += SpinPick_PickerSelected;
                picker.Show();
            }
        }


        void _startButton_Click(object sender, EventArgs e)
            => ShowAlert(true);

        void _stopButton_Click(object sender, EventArgs e)
          => ShowAlert(false);


        /// <summary>
        /// Start and stop share one confirmation dialog, and startClicked decides which view-model
        /// action the positive button runs. Nothing changes on the device until the user confirms.
        /// </summary>
        void ShowAlert(bool startClicked)
        {
            SupportAlertDialog alert = new SupportAlertDialog(Activity);
            alert.SetMessage(StringLocalizationExtensions.Localize("APP__ACTIONCONFIRMATION_ALERT_DESCRIPTION__INFO"));

            alert.SetPositiveButton(StringLocalizationExtensions.Localize("APP__ACTIONCONFIRMATION_BUTTON_GRANT2__INFO"), async (sender, e) =>
            {
                if (startClicked)
                    ViewModel.StartProgramm();
                else
                    ViewModel.StopProgramm();
            });

            // The negative button's handler is empty, so cancelling changes nothing in the view
            // model.
            alert.SetNegativeButton(StringLocalizationExtensions.Localize("APP__ACTIONCONFIRMATION_BUTTON_CANCEL2__INFO"), (sender, e) =>
            {

            });

            alert.Show();
        }


        /// <summary>
        /// Each order handler reads the product type bound to its own view in OnCreateView and
        /// opens the order screen for it.
        /// </summary>
        void _fillLevel1_OrderButtonPressed(object sender, EventArgs e)
        {
            NavigateToFinishOrderFragment(_fillLevel1.ProductType);
        }

        void _fillLevel2_OrderButtonPressed(object sender, EventArgs e)
        {
            NavigateToFinishOrderFragment(_fillLevel2.ProductType);
        }

        /// <summary>
        /// Section containers are laid out for whether the device is waiting to start or running.
        /// Each header is shown when any field in its section is visible, and each row follows
        /// GetVisibilityForField for its Field value.
        /// </summary>
        protected override void _update_Visibility()
        {
            UpdateSectionsLayout(ViewModel.DeviceIsWaitingToStart || ViewModel.DeviceIsRunning, _programSection, _timeSection);

            SetVisibility(_headerView, ProgramSectionVisible());

            _programmView.Visibility = base.GetVisibilityForField(Field.Program);
            _temperatureView.Visibility = base.GetVisibilityForField(Field.Temperature);
            _spinspeedView.Visibility = base.GetVisibilityForField(Field.SpinningSpeed);

            SetVisibility(_additionalOptionsHeaderView, OptionsVisible());

            // The cap-dose and stain views are hidden in every state. In this section only the
            // options row follows the field list.
            _twindosCapdoseView.Visibility = ViewStates.Gone;
            _stainLevelView.Visibility = ViewStates.Gone;
            _optionsView.Visibility = base.GetVisibilityForField(Field.Options);

            SetVisibility(_timeheaderView, TimingSectionVisible());

            _timesView.Visibility = base.GetVisibilityForField(Field.StartEndTime);
            _durationView.Visibility = base.GetVisibilityForField(Field.Duration);

            SetVisibility(_furtherProgrammInfoHeader, ProgramInfoSectionVisible());

            _maxLoadingView.Visibility = base.GetVisibilityForField(Field.MaxLoad);
            _currentLoadingView.Visibility = base.GetVisibilityForField(Field.Load);
            _loadingDosingView.Visibility = base.GetVisibilityForField(Field.DosageRecommendation);
            _energyConsumptionEstimation.Visibility = base.GetVisibilityForField(Field.EnergyWaterEstimated);
            _waterConsumptionEstimation.Visibility = base.GetVisibilityForField(Field.EnergyWaterEstimated);
            _energyConsumption.Visibility = base.GetVisibilityForField(Field.EnergyWaterConsumptionCurrent);
            _waterConsumption.Visibility = base.GetVisibilityForField(Field.EnergyWaterConsumptionCurrent);
            _energyConsumptionLastProg.Visibility = base.GetVisibilityForField(Field.EnergyWaterLastProg);
            _waterConsumptionLastProg.Visibility = base.GetVisibilityForField(Field.EnergyWaterLastProg);

            SetVisibility(_filllevelsHeaderView, ConsumablesVisible());

            _fillLevel1.Visibility = base.GetVisibilityForField(Field.Consumables);
            _fillLevel2.Visibility = base.GetVisibilityForField(Field.Consumables);

            _startButton.Visibility = base.GetVisibilityForField(Field.StartButton);
            _stopButton.Visibility = base.GetVisibilityForField(Field.StopButton);

        }

        /// <summary>
        /// This returns true if any of the three program rows is visible. For example, if
        /// VisibleFields holds only Temperature, the program header is still shown above the single
        /// temperature row.
        /// </summary>
        public override bool ProgramSectionVisible()
        {
            return
                ViewModel.VisibleFields.Contains(Field.Program) ||
                ViewModel.VisibleFields.Contains(Field.Temperature) ||
                ViewModel.VisibleFields.Contains(Field.SpinningSpeed);
        }

        /// <summary>
        /// The options header is shown if any of these four fields is visible, even though only the
        /// options row can appear below it.
        /// </summary>
        public bool OptionsVisible()
        {
            return
                ViewModel.VisibleFields.Contains(Field.CapDosing) ||
                ViewModel.VisibleFields.Contains(Field.Detergent) ||
                ViewModel.VisibleFields.Contains(Field.Stains) ||
                ViewModel.VisibleFields.Contains(Field.Options);
        }

        /// <summary>
        /// The further-program-info header is never shown, whatever the visibility of the load and
        /// consumption rows below it.
        /// </summary>
        public override bool ProgramInfoSectionVisible()
        {
            return false;
        }

        /// <summary>
        /// Every displayed value is rewritten from the view model. The start time is formatted with
        /// FormatToNow and the end time with Format.
        /// </summary>
        protected override void _update_Device()
        {
            _programmView.SetValue(ViewModel.SelectedProgramm);
            _temperatureView.SetValue(ViewModel.SelectedTemperature);
            _spinspeedView.SetValue(ViewModel.SelectedSpinningSpeed);

            _twindosCapdoseView.SetValue(ViewModel.TwinCapDose);
            _stainLevelView.SetValue(ViewModel.SoilingSelectionLocalized);
            _optionsView.SetValue(ViewModel.ExtrasSelection);

            _timesView.SetTime1(ViewModel.StartTime.FormatToNow());
            _timesView.SetTime2(ViewModel.EndTime.Format());
            _durationView.SetValue(ViewModel.DurationLocalized);

            _maxLoadingView.SetValue(ViewModel.MaxLoadLevel);
            _currentLoadingView.SetValue(ViewModel.LoadLevel);
            _loadingDosingView.SetValue(ViewModel.DosageRecommendation);
            _energyConsumptionEstimation.SetRating(ViewModel.EcoFeedbackEnergyForeCast);
            _waterConsumptionEstimation.SetRating(ViewModel.EcoFeedbackWaterForeCast);
            _energyConsumption.SetValue(ViewModel.EcoFeedbackCurrentEnergyConsumption);
            _waterConsumption.SetValue(ViewModel.EcoFeedbackCurrentWaterConsumption);
            _energyConsumptionLastProg.SetValue(ViewModel.EnergyConsumptionLastProg);
            _waterConsumptionLastProg.SetValue(ViewModel.WaterConsumptionLastProg);

            // The time headers are set again here as well as in OnCreateView, so a changed
            // StartTimeTitle or EndTimeTitle appears on the next device update.
            _timesView.SetHeader1(ViewModel.StartTimeTitle);
            _timesView.SetHeader2(ViewModel.EndTimeTitle);
        }

        /// <summary>
        /// The plug states are nullable. GetValueOrDefault(false) treats an unknown state as
        /// unplugged, so with Cartridge1Plugged null the first cartridge view is neither plugged
        /// nor editable but still shows its header and level.
        /// </summary>
        void _update_extendedData()
        {
            _optionsView.SetValue(ViewModel.ExtrasSelection);
            _fillLevel1.SetHeader(ViewModel.Cartridge1Text).SetIsEditable(ViewModel.Cartridge1Plugged.GetValueOrDefault(false)).SetIsPlugged(ViewModel.Cartridge1Plugged.GetValueOrDefault(false)).SetValue(ViewModel.Cartridge1FillingLevel);
            _fillLevel2.SetHeader(ViewModel.Cartridge2Text).SetIsEditable(ViewModel.Cartridge2Plugged.GetValueOrDefault(false)).SetIsPlugged(ViewModel.Cartridge2Plugged.GetValueOrDefault(false)).SetValue(ViewModel.Cartridge2FillingLevel);
            _energyConsumptionEstimation.SetRating(ViewModel.EcoFeedbackEnergyForeCast);
            _waterConsumptionEstimation.SetRating(ViewModel.EcoFeedbackWaterForeCast);
        }

        /// <summary>
        /// The refreshes run in this order: editability, device values, extended data, visibility
        /// and then basket state. The order buttons are only re-enabled here, not on single
        /// property changes.
        /// </summary>
        protected override void _update_all()
        {
            _update_editability();
            _update_Device();
            _update_extendedData();
            _update_Visibility();
            _update_AddToBasket();
        }

        /// <summary>
        /// Editability comes only from EditableFields. The cap-dose view becomes editable when
        /// either CapDosing or Detergent is listed.
        /// </summary>
        void _update_editability()
        {
            _twindosCapdoseView.SetIsEditable(ViewModel.EditableFields.Contains(Field.CapDosing) || ViewModel.EditableFields.Contains(Field.Detergent));
            _stainLevelView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Soiling));
            _optionsView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Stains));
            _programmView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Program));
            _temperatureView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Temperature));
            _spinspeedView.SetIsEditable(ViewModel.EditableFields.Contains(Field.SpinningSpeed));
            _timesView.SetIsEditable(ViewModel.EditableFields.Contains(Field.StartEndTime));
        }

        /// <summary>
        /// This refresh only touches the two time values, so it avoids a full redraw when only
        /// StartTime or EndTime changed.
        /// </summary>
        void _update_time()
        {
            _timesView.SetTime1(ViewModel.StartTime.FormatToNow());
            _timesView.SetTime2(ViewModel.EndTime.Format());
        }

        /// <summary>
        /// Each order button is enabled when the view model reports its cartridge available in the
        /// shop.
        /// </summary>
        void _update_AddToBasket()
        {
            _fillLevel1.SetOrderButtonIsEnabled(ViewModel.CartridgeOneIsAvailableInShop());
            _fillLevel2.SetOrderButtonIsEnabled(ViewModel.CartridgeTwoIsAvailableInShop());
        }

        /// <summary>
        /// CanShowFillLevel works as a one-shot request. The popup opens once and the flag is
        /// cleared, so a later change of the fill-level view model does not open it again.
        /// </summary>
        void _update_showFillLevel()
        {
            if (ViewModel.CanShowFillLevel)
            {
                _fillLevelImage_Click(this, EventArgs.Empty);
                ViewModel.CanShowFillLevel = false;
            }
        }

        /// <summary>
        /// The dialog gives only hour and minute, so seconds are set to zero; 14:30 becomes a
        /// TimeSpan of 14:30:00. The value is a time of day, and the view model turns it into the
        /// end time.
        /// </summary>
        async void HandleStopTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            TimeSpan stopTime = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.SelectEndTime(stopTime);
        }

        /// <summary>
        /// Same conversion as for the stop time. For example, 7:05 becomes 07:05:00 and is handed
        /// to SelectStartTime.
        /// </summary>
        async void HandleStartTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            TimeSpan startTime = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.SelectStartTime(startTime);
        }

        /// <summary>
        /// The picker index is mapped to a program id through PossibleProgramms. A selection of 2
        /// selects PossibleProgramms[2].ProgramId, so the picker list must be in the same order as
        /// PossibleProgramms.
        /// </summary>
        private void ProgPick_PickerSelected(object sender, PickerDialog.PickerSelectionEventArgs e)
        {
            ViewModel.SelectProgramm(ViewModel.PossibleProgramms[e.Selection].ProgramId);
        }

        /// <summary>
        /// Spin speed and temperature pass the raw picker index, so the view model resolves it
        /// against its own list of possible values.
        /// </summary>
        private void SpinPick_PickerSelected(object sender, PickerDialog.PickerSelectionEventArgs e)
        {
            ViewModel.SelectSpinningSpeed(e.Selection);
        }

        private void TempPick_PickerSelected(object sender, PickerDialog.PickerSelectionEventArgs e)
        {
            ViewModel.SelectTemperature(e.Selection);
        }

        /// <summary>
        /// The order screen is created for this device's FabricationNumber and the chosen product
        /// type, then handed to the hosting activity through IDetailsNavigator. When the fragment
        /// has no activity, navigation is skipped.
        /// </summary>
        private void NavigateToFinishOrderFragment(ProductType productType)
        {
            var orderFragment = FinishOrderFragment.CreateInstance(FabricationNumber, productType);

            var detailsNavigator = Activity as IDetailsNavigator;
            if (Activity != null)
            {
                detailsNavigator.NavigateToDetailFragment(orderFragment, false);
            }
        }

    }
}

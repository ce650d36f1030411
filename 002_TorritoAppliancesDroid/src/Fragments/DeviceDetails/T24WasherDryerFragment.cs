/*
 * Drives the detail screen for a combined washer-dryer. It fills a layout with program, option,
 * timing and detergent-cartridge rows, then keeps them in step with T24WasherDryerViewModel.
 * Static titles are set once when the view is created. Values, visibility and editability are
 * refreshed by the _update_* methods, which ViewModel_PropertyChanged selects according to the
 * property that changed. User actions go back to the view model, either directly or through a
 * confirmation dialog or time picker. Cartridge rows can open a TwinDos popup or move to an order
 * screen. When the device is running or waiting to start, the timing rows are moved to the top of
 * the layout; otherwise they sit after the drying-level row.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.Droid.Fragments.FinishOrder;
using Torrito.Appliances.ViewModels.DeviceDetails.T24WasherDryer;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.BaseViews;
using Torrito.Core.Model;
using Torrito.Core.Model.Devices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    public class T24WasherDryerFragment : DeviceFragment<T24WasherDryerViewModel>, IDeviceDetailsView
    {
        /// <summary>
        /// Parent of the rows whose order SwapProgramAndTimeSectionIfNecessary changes, so the time
        /// rows must be direct children of it.
        /// </summary>
        private LinearLayout _mainLayout;
        /// <summary>
        /// Time header, times, duration and eco-start rows, in that order; they are moved as one
        /// block, and this list order becomes their order on screen.
        /// </summary>
        private List<View> _timeGroup;

        private HeaderView _headerView;
        private HorizontalTitleValueView _programmView;
        private HorizontalTitleValueView _programmModeWashingDryingView;
        private HorizontalTitleValueView _temperatureView;
        private HorizontalTitleValueView _spinspeedView;
        private HorizontalTitleValueView _dryingLevelLabel;
        private HeaderView _optionsHeaderView;
        private VerticalTitleValueView _twindosCapdoseView;
        private VerticalTitleValueView _stainLevelView;
        private VerticalTitleValueView _optionsView;
        private HeaderView _timeheaderView;
        private TimesView _timesView;
        private HorizontalTitleValueView _durationView;
        private HorizontalTitleSwitchView _ecostartView;
        private HeaderView _filllevelsHeaderView;
        private FillLevelView _fillLevel1;
        private FillLevelView _fillLevel2;
        private Button _startButton;
        private Button _stopButton;

        private bool _hasShownNotification = false;

        public T24WasherDryerFragment() : base() { }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // inflate layout
            var view = inflater.Inflate(Resource.Layout.devicedetails_extended_t24_washerdryer, container, false);

            // assign ui elements to local variables
            ScrollViewContainer = view.FindViewById<ScrollView>(Resource.Id.washerdryer_main_view);
            // Both this and ScrollViewContainer are inherited members, filled here from the
            // inflated view rather than kept as private fields.
            LoadingIndicator = view.FindViewById<Application.Droid.Base.LoadingView>(Resource.Id.loading_view);

            _mainLayout = view.FindViewById<LinearLayout>(Resource.Id.washerdryer_main_layout);
            _headerView = view.FindViewById<HeaderView>(Resource.Id.washerdryer_prog_header);
            _programmView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.washerdryer_prog_selection);
            _programmModeWashingDryingView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.washerdryer_mode_washing_drying_selection);
            _temperatureView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.washerdryer_temp_selection);
            _spinspeedView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.washerdryer_spin_selection);
            _dryingLevelLabel = view.FindViewById<HorizontalTitleValueView>(Resource.Id.washerdryer_dry_level_selection);
            _optionsHeaderView = view.FindViewById<HeaderView>(Resource.Id.washerdryer_furtheroptions_header);
            _twindosCapdoseView = view.FindViewById<VerticalTitleValueView>(Resource.Id.washerdryer_twinCapdose);
            _stainLevelView = view.FindViewById<VerticalTitleValueView>(Resource.Id.washerdryer_soiling);
            _optionsView = view.FindViewById<VerticalTitleValueView>(Resource.Id.washerdryer_options);
            _timeheaderView = view.FindViewById<HeaderView>(Resource.Id.washerdryer_time_header);
            _timesView = view.FindViewById<TimesView>(Resource.Id.washerdryer_time_selection);
            _durationView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.washerdryer_detail_durationview);
            _ecostartView = view.FindViewById<HorizontalTitleSwitchView>(Resource.Id.washerdryer_ecostart_switchview);
            _filllevelsHeaderView = view.FindViewById<HeaderView>(Resource.Id.washerdryer_filllevel_header);
            _fillLevel1 = view.FindViewById<FillLevelView>(Resource.Id.washerdryer_details_filllevel1);
            _fillLevel2 = view.FindViewById<FillLevelView>(Resource.Id.washerdryer_details_filllevel2);
            _startButton = view.FindViewById<Button>(Resource.Id.washerdryer_start_button);
            _stopButton = view.FindViewById<Button>(Resource.Id.washerdryer_stop_button);

            // update section header
            _headerView.SetHeader(ViewModel.SectionHeaderProgram);
            // Titles and keys come from the view model once, at creation; later updates change
            // only values, visibility and editability.
            _timeheaderView.SetHeader(ViewModel.SectionHeaderTime);
            _optionsHeaderView.SetHeader(ViewModel.SectionHeaderFurtherOptions);
            _filllevelsHeaderView.SetHeader(ViewModel.SectionHeaderFillLevel);

            _programmView.SetKey(ViewModel.ProgramTitle);
            _programmModeWashingDryingView.SetKey(ViewModel.ModeWashingDryingTitle);
            _temperatureView.SetKey(ViewModel.TemperatureTitle);
            _spinspeedView.SetKey(ViewModel.SpinSpeedTitle);
            _dryingLevelLabel.SetKey(ViewModel.DryingLevelTitle);
            _twindosCapdoseView.SetKey(ViewModel.TwinDosCapDoseTitle);
            _stainLevelView.SetKey(ViewModel.StainLevelTitle);
            _optionsView.SetKey(ViewModel.FurtherOptionsTitle);
            _timesView.SetHeader2(ViewModel.EndTimeTitle);
            _durationView.SetKey(ViewModel.DurationTitle);
            _ecostartView.SetKey(ViewModel.EcoStart);
            _startButton.Text = ViewModel.StartButtonTitle;
            _stopButton.Text = ViewModel.StopButtonTitle;

            // Each cartridge view is tied to a product type here, and the order handlers read
            // ProductType back from the view when navigating to the order screen.
            _fillLevel1.SetResource(Resource.Drawable.ic_consumables_ultraphaseone_small_00).SetProductType(ProductType.TwinDosType1UltraPhase);
            _fillLevel2.SetResource(Resource.Drawable.ic_consumables_ultraphasetwo_small_00).SetProductType(ProductType.TwinDosType2UltraPhase);

            // initialize separate groups for movement
            _timeGroup = new List<View>()
            {
                _timeheaderView,
                _timesView,
                _durationView,
                _ecostartView
            };

            // The view's rows are not populated with device values at this point; that is left to
            // the _update_* methods.
            return view;
        }

        /// <summary>
        /// Both cartridge views share one edit handler, since both open the same TwinDos popup;
        /// ordering uses separate handlers so each passes its own product type.
        /// </summary>
        protected override void SubscribeCallbacks()
        {
            _fillLevel1.OpenEditFillLevelValue += _fillLevelImage_Click;
            _fillLevel2.OpenEditFillLevelValue += _fillLevelImage_Click;
            _fillLevel1.OrderButtonPressed += _fillLevel1_OrderButtonPressed;
            _fillLevel2.OrderButtonPressed += _fillLevel2_OrderButtonPressed;
            _startButton.Click += _startButton_Click;
            _stopButton.Click += _stopButton_Click;
            _timesView.Time1Layout.Click += _time_picker_start;
            _timesView.Time2Layout.Click += _time_picker_stop;
        }

        /// <summary>
        /// Mirrors SubscribeCallbacks handler for handler, so subscribing again later does not
        /// attach a second copy of any handler.
        /// </summary>
        protected override void UnSubscribeCallbacks()
        {
            _fillLevel1.OpenEditFillLevelValue -= _fillLevelImage_Click;
            _fillLevel2.OpenEditFillLevelValue -= _fillLevelImage_Click;
            _fillLevel1.OrderButtonPressed -= _fillLevel1_OrderButtonPressed;
            _fillLevel2.OrderButtonPressed -= _fillLevel2_OrderButtonPressed;
            _startButton.Click -= _startButton_Click;
            _stopButton.Click -= _stopButton_Click;
            _timesView.Time1Layout.Click -= _time_picker_start;
            _timesView.Time2Layout.Click -= _time_picker_stop;
        }

        /// <summary>
        /// Full refresh used when DeviceDetails changes; _update_Device runs before visibility so
        /// the time block has already been placed when rows are shown or hidden.
        /// </summary>
        protected override void _update_all()
        {
            _update_Device();
            _update_Visibility();
            _update_IsEditable();
            _update_time();
            _update_Filllevel();
            _update_AddToBasket();
        }

        /// <summary>
        /// After setting the row values it re-places the time block, because running or waiting
        /// state can change with the same update.
        /// </summary>
        protected override void _update_Device()
        {
            _programmView.SetValue(ViewModel.SelectedProgramLocalized);
            _programmModeWashingDryingView.SetValue(ViewModel.CurrentProgramModeWashingDryingLocalized);
            _temperatureView.SetValue(ViewModel.SelectedTemperature);
            _spinspeedView.SetValue(ViewModel.SelectedSpinningSpeed);
            _dryingLevelLabel.SetValue(ViewModel.CurrentDryingStepSetLocalized);
            _twindosCapdoseView.SetValue(ViewModel.TwinDosCapDose);
            _stainLevelView.SetValue(ViewModel.SoilingSelectionLocalized);
            _optionsView.SetValue(ViewModel.ExtrasSelectionLocalized);

            SwapProgramAndTimeSectionIfNecessary();
        }

        /// <summary>
        /// Each section header is shown when its rows are visible; the twin-dose row depends on
        /// both the Detergent and CapDosing fields, and both cartridge views use the single
        /// Consumables field.
        /// </summary>
        protected override void _update_Visibility()
        {
            SetVisibility(_headerView, ProgramSectionVisible());
            _programmView.Visibility = GetVisibilityForField(Field.Program);
            _programmModeWashingDryingView.Visibility = GetVisibilityForField(Field.ProgramModeWashingDrying);
            _temperatureView.Visibility = GetVisibilityForField(Field.Temperature);
            _spinspeedView.Visibility = GetVisibilityForField(Field.SpinningSpeed);
            _dryingLevelLabel.Visibility = GetVisibilityForField(Field.DryLevel);

            SetVisibility(_optionsHeaderView, OptionSectionVisible());
            _twindosCapdoseView.Visibility = GetVisibilityForFields(Field.Detergent, Field.CapDosing);
            _stainLevelView.Visibility = GetVisibilityForField(Field.Soiling);
            _optionsView.Visibility = GetVisibilityForField(Field.Options);

            SetVisibility(_timeheaderView, TimingSectionVisible());
            _timesView.Visibility = GetVisibilityForField(Field.StartEndTime);
            _durationView.Visibility = GetVisibilityForField(Field.Duration);
            _ecostartView.Visibility = GetVisibilityForField(Field.StartOptions);

            SetVisibility(_filllevelsHeaderView, ConsumablesVisible());
            _fillLevel1.Visibility = GetVisibilityForField(Field.Consumables);
            _fillLevel2.Visibility = GetVisibilityForField(Field.Consumables);

            _startButton.Visibility = GetVisibilityForField(Field.StartButton);
            _stopButton.Visibility = GetVisibilityForField(Field.StopButton);
        }

        /// <summary>
        /// The start-time title is set on every refresh rather than once in OnCreateView, so it
        /// follows any change in the view model's StartTimeTitle.
        /// </summary>
        private void _update_time()
        {
            _timesView.SetHeader1(ViewModel.StartTimeTitle);
            _timesView.SetTime1(ViewModel.StartTimeLocalized);
            _timesView.SetTime2(ViewModel.EndTimeLocalized);
            _durationView.SetValue(ViewModel.DurationLocalized);
        }

        /// <summary>
        /// A null plugged state counts as unplugged, and a cartridge can be edited only when it is
        /// plugged in, so an unknown or empty slot can't be changed.
        /// </summary>
        private void _update_Filllevel()
        {
            _fillLevel1.SetHeader(ViewModel.Cartridge1Text)
                .SetIsEditable(ViewModel.Cartridge1Plugged ?? false)
                .SetIsPlugged(ViewModel.Cartridge1Plugged ?? false)
                .SetValue(ViewModel.Cartridge1FillingLevel);

            _fillLevel2.SetHeader(ViewModel.Cartridge2Text)
                .SetIsEditable(ViewModel.Cartridge2Plugged ?? false)
                .SetIsPlugged(ViewModel.Cartridge2Plugged ?? false)
                .SetValue(ViewModel.Cartridge2FillingLevel);
        }

        /// <summary>
        /// EditableFields is checked again for every row on each call; the twin-dose row can be
        /// edited if either Detergent or CapDosing is editable, matching how its visibility is
        /// decided.
        /// </summary>
        private void _update_IsEditable()
        {
            _programmView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Program));
            _programmModeWashingDryingView.SetIsEditable(ViewModel.EditableFields.Contains(Field.ProgramModeWashingDrying));
            _temperatureView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Temperature));
            _spinspeedView.SetIsEditable(ViewModel.EditableFields.Contains(Field.SpinningSpeed));
            _dryingLevelLabel.SetIsEditable(ViewModel.EditableFields.Contains(Field.DryLevel));
            _twindosCapdoseView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Detergent) || ViewModel.EditableFields.Contains(Field.CapDosing));
            _stainLevelView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Soiling));
            _optionsView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Options));
            _timesView.SetIsEditable(ViewModel.EditableFields.Contains(Field.StartEndTime));
            _durationView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Duration));
            _ecostartView.SetIsEditable(ViewModel.EditableFields.Contains(Field.StartOptions));
        }

        /// <summary>
        /// Order buttons are enabled per cartridge according to whether the view model reports it
        /// as available in the shop.
        /// </summary>
        private void _update_AddToBasket()
        {
            _fillLevel1.SetOrderButtonIsEnabled(ViewModel.CartridgeOneIsAvailableInShop());
            _fillLevel2.SetOrderButtonIsEnabled(ViewModel.CartridgeTwoIsAvailableInShop());
        }

        /// <summary>
        /// Opens the TwinDos popup as if the cartridge had been tapped, then clears
        /// CanShowFillLevel so a later TwinDosFillLevelViewModel change does not open it again
        /// unless the flag is set once more.
        /// </summary>
        private void _update_showFillLevel()
        {
            if (ViewModel.CanShowFillLevel)
            {
                _fillLevelImage_Click(this, EventArgs.Empty);
                ViewModel.CanShowFillLevel = false;
            }
        }

        /// <summary>
        /// The program header appears if any one of Program, Temperature, SpinningSpeed or DryLevel
        /// is visible; ProgramModeWashingDrying does not count toward it.
        /// </summary>
        public override bool ProgramSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.Program)
                || ViewModel.VisibleFields.Contains(Field.Temperature)
                || ViewModel.VisibleFields.Contains(Field.SpinningSpeed)
                || ViewModel.VisibleFields.Contains(Field.DryLevel);

        }
        /// <summary>
        /// The options header appears when any of the detergent, cap-dosing, soiling or
        /// extra-options fields is visible.
        /// </summary>
        private bool OptionSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.Detergent)
                || ViewModel.VisibleFields.Contains(Field.CapDosing)
                || ViewModel.VisibleFields.Contains(Field.Soiling)
                || ViewModel.VisibleFields.Contains(Field.Options);
        }

        /// <summary>
        /// StartOptions, which drives the eco-start row, does not count here; the timing header is
        /// shown only for start/end time or duration.
        /// </summary>
        public override bool TimingSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.StartEndTime)
                || ViewModel.VisibleFields.Contains(Field.Duration);
        }

        /// <summary>
        /// The base handler runs first, then only the refreshes tied to the changed property run;
        /// names not listed below cause no work in this class.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch(e.PropertyName)
            {
                // Editability is refreshed as well, because a row that has just been made visible
                // needs its editable state set.
                case nameof(ViewModel.VisibleFields):
                    _update_Visibility();
                    _update_IsEditable();
                    break;
                // DeviceDetails holds the whole device state, so every part of the screen is
                // refreshed.
                case nameof(ViewModel.DeviceDetails):
                    _update_all();
                    break;
                // Changing either end of the time window updates both times and the duration
                // together.
                case nameof(ViewModel.EndTime):
                case nameof(ViewModel.StartTime):
                    _update_time();
                    break;
                case nameof(ViewModel.ProgrammSelection):
                    _update_Device();
                    break;
                case nameof(ViewModel.IsEditable):
                    _update_IsEditable();
                    break;
                case nameof(ViewModel.TwinDosFillLevelViewModel):
                    _update_showFillLevel();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Moves the four time rows to the top of the layout while a program is active, and back
        /// after the drying-level row otherwise.
        /// </summary>
        private void SwapProgramAndTimeSectionIfNecessary()
        {
            if (ViewModel.DeviceIsRunning || ViewModel.DeviceIsWaitingToStart)
            {
                for (int i = 0; i < _timeGroup.Count; i++)
                {
                    // A view can have only one parent, so it is removed before being added at
                    // index i; removing first also keeps the block in list order at indices 0 to
                    // 3.
                    _mainLayout.RemoveView(_timeGroup[i]);
                    _mainLayout.AddView(_timeGroup[i], i);
                }
            }
            else
            {
                // All time rows are removed first, so the index of the drying-level row below is
                // counted without them wherever they were before.
                for (int i = 0; i < _timeGroup.Count; i++)
                {
                    _mainLayout.RemoveView(_timeGroup[i]);
                }
                // For example, if the drying-level row is at index 5 once the block is removed,
                // the block goes in at indices 6, 7, 8 and 9. If that row is not a direct child,
                // IndexOfChild returns -1, so pos becomes 0 and the block goes to the top.
                int pos = _mainLayout.IndexOfChild(_dryingLevelLabel);
                pos = pos + 1;
                for (int i = 0; i < _timeGroup.Count; i++)
                {
                    _mainLayout.AddView(_timeGroup[i], pos);
                    pos++;
                }
            }
        }

        /// <summary>
        /// Opens the TwinDos popup, passing the view model under the popup's key and id so the
        /// popup can reach the same view model instance.
        /// </summary>
        private void _fillLevelImage_Click(object sender, EventArgs e)
        {
            ShowProgrammIntent(
                  ViewModel
                , typeof(T24WasherDryerTwinDosPopup)
                , T24WasherDryerTwinDosPopup.ViewModelKey
                , T24WasherDryerTwinDosPopup.ViewModelId);
        }

        private void _startButton_Click(object sender, EventArgs e)
        {
            ShowAlert(true);
        }

        private void _stopButton_Click(object sender, EventArgs e)
        {
            ShowAlert(false);
        }

        /// <summary>
        /// The device is not started or stopped directly; the action runs only if the user
        /// confirms, and startClicked is captured by the positive-button callback.
        /// </summary>
        private void ShowAlert(bool startClicked)
        {
            var alert = new SupportAlertDialog(Activity);
            alert.SetMessage("APP__ACTIONCONFIRMATION_ALERT_DESCRIPTION__INFO".Localize());
            alert.SetPositiveButton("APP__ACTIONCONFIRMATION_BUTTON_GRANT2__INFO".Localize(), (sender, e) =>
            {
                if (startClicked)
                {
                    ViewModel.StartProgramm();
                }
                else
                {
                    ViewModel.StopProgramm();
                }
            });
            // Cancel starts no action; no Start or Stop call is made on this path.
            alert.SetNegativeButton("APP__ACTIONCONFIRMATION_BUTTON_CANCEL2__INFO".Localize(), (sender, e) =>
            {
                // nothing
            });
            alert.Show();
        }

        private void _fillLevel1_OrderButtonPressed(object sender, EventArgs e)
        {
            NavigateToFinishOrderFragment(_fillLevel1.ProductType);
        }

        private void _fillLevel2_OrderButtonPressed(object sender, EventArgs e)
        {
            NavigateToFinishOrderFragment(_fillLevel2.ProductType);
        }

        /// <summary>
        /// Creates the order screen for this device's fabrication number and the chosen cartridge
        /// type. Navigation happens only when the hosting activity implements IDetailsNavigator;
        /// otherwise the tap does nothing.
        /// </summary>
        private void NavigateToFinishOrderFragment(ProductType productType)
        {
            var fragment = FinishOrderFragment.CreateInstance(FabricationNumber, productType);

            var activity = Activity as IDetailsNavigator;
            if (activity != null)
            {
                activity.NavigateToDetailFragment(fragment, false);
            }
        }

        /// <summary>
        /// The picker gives hour and minute only, so seconds are zero; choosing 7:30 produces the
        /// TimeSpan 07:30:00, which is passed to SelectStartTime.
        /// </summary>
        private void HandleStartTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            var timeSpan = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.SelectStartTime(timeSpan);
        }

        private void HandleStopTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            var timeSpan = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.SelectEndTime(timeSpan);
        }

        /// <summary>
        /// The dialog opens at the current StartTime; TimeSpan.Hours is the hour part only, so a
        /// span of 1 day 2 hours would open at 2:00.
        /// </summary>
        private void _time_picker_start(object sender, EventArgs e)
        {
            var dialog = new DelayStartTimePicker(Context, HandleStartTimeSet, ViewModel.StartTime.Hours, ViewModel.StartTime.Minutes, "APP__TIMEPICKER_DIALOG_START_TIME");
            dialog.Show();
        }
        
        /// <summary>
        /// Works the same way for the end time, opening at the current EndTime and passing the
        /// result to SelectEndTime through HandleStopTimeSet.
        /// </summary>
        private void _time_picker_stop(object sender, EventArgs e)
        {
            var dialog = new DelayStartTimePicker(Context, HandleStopTimeSet, ViewModel.EndTime.Hours, ViewModel.EndTime.Minutes, "APP__TIMEPICKER_DIALOG_END_TIME");
            dialog.Show();
        }
    }
}

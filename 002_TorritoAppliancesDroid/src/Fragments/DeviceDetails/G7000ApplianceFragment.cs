/*
 * Shows an appliance's details screen and relays the user's actions on it to a
 * G7000ApplianceViewModel. OnCreateView inflates the layout, caches its widgets and sets their
 * fixed labels. The base class wires up the handlers through SubscribeCallbacks and
 * UnSubscribeCallbacks and routes view-model PropertyChanged events here, where each property name
 * triggers only the refresh methods it affects. A view-model timer, started and stopped in step
 * with the lifecycle and the start and stop buttons, keeps the start and end times current.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Base.Formatter;
using Torrito.Appliances.Droid.Adapters;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs;
using Torrito.Application.Droid.Base.Views;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Core.CloudConnection.Services;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Application.Droid.BaseViews;
using Torrito.Application.Droid.Base;
using Torrito.Appliances.ViewModels.DeviceDetails.Tx;
using Torrito.Application.Base.ViewModels;
using Torrito.Appliances.ViewModels.State;
using Torrito.Appliances.ViewModels.DeviceTypeCategories;
using Torrito.Application.Droid.Extensions;
using Android.Content;
using Android.App;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.Dialogs;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.Programs;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    public class G7000ApplianceFragment : BaseGen7000DeviceDetailsFragment<G7000ApplianceViewModel>
    {
        /// <summary>
        /// The adapter is built with the view model itself, so a message refresh only has to notify
        /// the adapter and never passes a new list.
        /// </summary>
        private RecyclerView _messagesRecyclerView;
        private MessageListAdapter _messageAdapter;

        private HeaderView _generalHeader;
        private HorizontalTitleSwitchView _powerSwitch;

        /// <summary>
        /// Each section layout is shown or hidden as a whole by _update_SectionsVisibility, while
        /// the widgets inside it get their own visibility in _update_Visibility.
        /// </summary>
        private LinearLayout _programSection;
        private HeaderView _programHeader;
        private HorizontalTitleValueView _programView;
        private HorizontalTitleValueView _optionsView;

        private LinearLayout _autodosSection;
        private HorizontalTitleSwitchView _autodosSwitch;
        private TextView _autodosDescription;

        private LinearLayout _timeSection;
        private HeaderView _timeheaderView;
        private TimesView _timesView;
        private HorizontalTitleValueView _durationView;

        private LinearLayout _consumptionSection;
        private HeaderView _consumptionHeader;
        private RatingView _energyRatingView;
        private RatingView _waterRatingView;
        private HorizontalTitleValueView _energyRatingLastProgView;
        private HorizontalTitleValueView _waterRatingLastProgView;

        private LinearLayout _buttonsSection;
        private Button _startButton;
        private Button _stopButton;
        private Button _openDoorButton;

        /// <summary>
        /// True while ViewModel_UpdateTimeLabel is subscribed to OnUpdateTime and the view-model
        /// timer exists. It guards against adding the handler twice or destroying a timer that was
        /// never created.
        /// </summary>
        private bool _isTimerWorking;

        /// <summary>
        /// Takes the view-model locator from the registered AppliancesModule, so that module must
        /// be registered before the fragment is created.
        /// </summary>
        public G7000ApplianceFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService) { }
        /// <summary>
        /// Puts the fabrication number, device type and protocol version into the argument bundle
        /// under the keys the base class reads. The fabrication number must resolve to a managed
        /// device: if the repository returns null, the null-conditional chain gives null and
        /// casting that to int throws.
        /// </summary>
        public static G7000ApplianceFragment CreateInstance(string fabricationNumber)
        {
            ManagedDevice managedDevice = GlobalAppContext.Instance.DeviceRepository.GetManagedDevice(fabricationNumber);
            var args = new Bundle();
            args.PutString("FabricationNumberParameter", fabricationNumber);
            args.PutInt("DeviceTypeParameter", (int)managedDevice?.Device.DeviceIdentification.DeviceType);
            args.PutInt("DeviceProtocolTypeParameter", (int)managedDevice?.Device.DeviceIdentification.ProtocolVersion);

            var fragment = new G7000ApplianceFragment
            {
                Arguments = args
            };
            return fragment;
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The layout is inflated without attaching it to the container, which is what a
            // fragment's view requires.
            var view = inflater.Inflate(Resource.Layout.devicedetails_g7000_appliance_fragment, container, false);

            // These are inherited members, assigned here so the base class can control the scroll
            // container and the loading indicator.
            ScrollViewContainer = view.FindViewById<ScrollView>(Resource.Id.dishwasher_main_view);
            LoadingIndicator = view.FindViewById<LoadingView>(Resource.Id.loading_view);

            _messagesRecyclerView = view.FindViewById<RecyclerView>(Resource.Id.messages_recycler_view);
            _messageAdapter = new MessageListAdapter(ViewModel, Context);
            _messagesRecyclerView.SetAdapter(_messageAdapter);
            _messagesRecyclerView.SetLayoutManager(new LinearLayoutManager(Context));

            _generalHeader = view.FindViewById<HeaderView>(Resource.Id.dishwasher_general_header);
            _powerSwitch = view.FindViewById<HorizontalTitleSwitchView>(Resource.Id.dishwasher_power_switch);

            _programSection = view.FindViewById<LinearLayout>(Resource.Id.dishwasher_prog_section);
            _programHeader = view.FindViewById<HeaderView>(Resource.Id.dishwasher_prog_header);
            _programView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_selection);
            _optionsView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_options);

            _autodosSection = view.FindViewById<LinearLayout>(Resource.Id.dishwasher_autodos_section);
            _autodosSwitch = view.FindViewById<HorizontalTitleSwitchView>(Resource.Id.dishwasher_autodos_switch);
            _autodosDescription = view.FindViewById<TextView>(Resource.Id.dishwasher_autodos_description);

            _timeSection = view.FindViewById<LinearLayout>(Resource.Id.dishwasher_time_section);
            _timeheaderView = view.FindViewById<HeaderView>(Resource.Id.dishwasher_time_header);
            _timesView = view.FindViewById<TimesView>(Resource.Id.dishwasher_time_selection);
            _durationView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_duration);

            _consumptionSection = view.FindViewById<LinearLayout>(Resource.Id.dishwasher_consumption_section);
            _consumptionHeader = view.FindViewById<HeaderView>(Resource.Id.dishwasher_consumption_header);
            _energyRatingView = view.FindViewById<RatingView>(Resource.Id.dishwasher_engergyfeedback);
            _waterRatingView = view.FindViewById<RatingView>(Resource.Id.dishwasher_waterfeedback);
            _energyRatingLastProgView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_engergyfeedback_lastprog);
            _waterRatingLastProgView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_waterfeedback_lastprog);

            _buttonsSection = view.FindViewById<LinearLayout>(Resource.Id.dishwasher_buttons_section);
            _startButton = view.FindViewById<Button>(Resource.Id.dishwasher_split_startbutton);
            _stopButton = view.FindViewById<Button>(Resource.Id.dishwasher_split_stopbutton);
            _openDoorButton = view.FindViewById<Button>(Resource.Id.dishwasher_dooropenbutton);

            // Only fixed titles are set here. Switch states, values and visibility are filled in
            // later by _update_all and the property-change handler.
            _generalHeader.SetHeader(ViewModel.GeneralSectionTitle);
            _powerSwitch.SetKey(ViewModel.PowerTitle);

            _programHeader.SetHeader(ViewModel.ProgramSectionTitle);
            _programView.SetKey(ViewModel.ProgramTitle);
            _optionsView.SetKey(ViewModel.FurtherOptionsTitle);

            _autodosSwitch.SetKey(ViewModel.AutodosTitle);
            _autodosDescription.Text = ViewModel.AutodosDescription;

            _timeheaderView.SetHeader(ViewModel.DelayStartTitle);
            _timesView.SetHeader1(ViewModel.StartTimeTitle);
            _timesView.SetHeader2(ViewModel.EndTimeTitle);
            _durationView.SetKey(ViewModel.DurationTitle);

            _startButton.Text = ViewModel.StartButtonTitle;
            _stopButton.Text = ViewModel.StopButtonTitle;
            _openDoorButton.Text = ViewModel.OpenDoorButtonTitle;

            return view;
        }
        /// <summary>
        /// Must stay symmetric with UnSubscribeCallbacks. A handler added here but not removed
        /// there would keep firing on widgets held by a hidden fragment, and could be added again
        /// on the next subscribe.
        /// </summary>
        protected override void SubscribeCallbacks()
        {
            _powerSwitch.SwitchValueChanged += PowerSwitchCheckedChange;
            _autodosSwitch.SwitchValueChanged += AutodosSwitchCheckedChange;

            _timesView.Time1Layout.Click += TimePickerStart;
            _timesView.Time2Layout.Click += TimePickerEnd;

            _programView.Click += _programView_Click;
            _optionsView.Click += _optionsView_Click;

            _startButton.Click += StartProgramButtonClicked;
            _stopButton.Click += StopProgramButtonClicked;

            _openDoorButton.Click += OpenDoorButtonClicked;
        }
        protected override void UnSubscribeCallbacks()
        {
            _powerSwitch.SwitchValueChanged -= PowerSwitchCheckedChange;
            _autodosSwitch.SwitchValueChanged -= AutodosSwitchCheckedChange;

            _timesView.Time1Layout.Click -= TimePickerStart;
            _timesView.Time2Layout.Click -= TimePickerEnd;

            _programView.Click -= _programView_Click;
            _optionsView.Click -= _optionsView_Click;

            _startButton.Click -= StartProgramButtonClicked;
            _stopButton.Click -= StopProgramButtonClicked;

            _openDoorButton.Click -= OpenDoorButtonClicked;
        }
        /// <summary>
        /// Refreshes every widget on resume, because the view model may have changed while the
        /// fragment was paused. If the device is not running, it also starts the view-model timer
        /// so the delay-start times keep moving with the clock.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();

            if (ViewModel != null)
            {
                _update_all();
            }

            if (!ViewModel.DeviceIsRunning)
            {
                ViewModel.CreateTimer();
                ViewModel.OnUpdateTime += ViewModel_UpdateTimeLabel;
                _isTimerWorking = true;
            }
            
        }
        /// <summary>
        /// Removes the timer handler before destroying the timer, so no tick arrives after the
        /// fragment has paused.
        /// </summary>
        public override void OnPause()
        {
            base.OnPause();

            if (_isTimerWorking)
            {
                ViewModel.OnUpdateTime -= ViewModel_UpdateTimeLabel;
                ViewModel.DestroyTimer();
            }
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            Dispose(true);
        }
        /// <summary>
        /// Both start and stop go through this confirmation dialog. startClicked picks which
        /// view-model command the positive button runs, and the negative button only closes the
        /// dialog.
        /// </summary>
        private void ShowAlert(bool startClicked)
        {
            var dialog = new SupportAlertDialog(Activity);
            dialog.SetTitle(ViewModel.ActionConfirmationAlertTitle);
            dialog.SetMessage(ViewModel.ActionConfirmationAlertDescription);
            dialog.SetPositiveButton(ViewModel.ActionConfirmationAlertConfirmButtonText, (sender, e) =>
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
            dialog.SetNegativeButton(ViewModel.ActionConfirmationAlertCancelButtonText, (sender, e) => { });
            dialog.Show();
        }
        /// <summary>
        /// The reported switch state is not used here; SwitchPower is called unchanged, and the
        /// switch is later redrawn from IsPowerOn through the property-change handler.
        /// </summary>
        private void PowerSwitchCheckedChange(object sender, bool switchStateOn)
        {
            ViewModel.SwitchPower();
        }
        /// <summary>
        /// UseAutoDos is written first, so SwitchAutoDos runs while the property already holds the
        /// switch's new state.
        /// </summary>
        private void AutodosSwitchCheckedChange(object sender, bool switchStateOn)
        {
            ViewModel.UseAutoDos = switchStateOn;
            ViewModel.SwitchAutoDos();
        }
        /// <summary>
        /// Does nothing unless the start/end time is editable. The picker opens on the absolute
        /// start time once the user has set a time, and on the computed StartTime otherwise, so it
        /// shows the value currently on screen.
        /// </summary>
        private void TimePickerStart(object sender, EventArgs e)
        {
            if (ViewModel.EditableFields.Contains(Field.StartEndTime))
            {

                DelayStartTimePicker delayStartTimePicker;
                if (ViewModel.WasDelayTimePickerDragged)
                {
                    delayStartTimePicker = new DelayStartTimePicker(Context, HandleStartTimeSet,
                    ViewModel.AbsoluteStartTime.Hours, ViewModel.AbsoluteStartTime.Minutes, "APP__TIMEPICKER_DIALOG_START_TIME");
                }
                else
                {
                    delayStartTimePicker = new DelayStartTimePicker(Context, HandleStartTimeSet,
                    ViewModel.StartTime.Hours, ViewModel.StartTime.Minutes, "APP__TIMEPICKER_DIALOG_START_TIME");

                }

                delayStartTimePicker.Show();
            }
        }
        private void TimePickerEnd(object sender, EventArgs e)
        {
            // The end-time picker also checks Field.StartEndTime, not Field.StartEndTime. Its editability
            // is tied to the start time's flag.
            if (ViewModel.EditableFields.Contains(Field.StartEndTime))
            {

                DelayStartTimePicker delayStartTimePicker;
                if (ViewModel.WasDelayTimePickerDragged)
                {
                    delayStartTimePicker = new DelayStartTimePicker(Context, HandleStopTimeSet,
                          ViewModel.AbsoluteEndTime.Hours, ViewModel.AbsoluteEndTime.Minutes, "APP__TIMEPICKER_DIALOG_END_TIME");

                }
                else
                {
                    delayStartTimePicker = new DelayStartTimePicker(Context, HandleStopTimeSet,
                           ViewModel.EndTime.Hours, ViewModel.EndTime.Minutes, "APP__TIMEPICKER_DIALOG_END_TIME");

                }

                delayStartTimePicker.Show();
            }
        }

        /// <summary>
        /// Builds a time of day with zero seconds; choosing 7:05 PM gives 19:05:00. The dragged
        /// flag is set before SelectStartTime, so the time refresh that follows shows the absolute
        /// values.
        /// </summary>
        private void HandleStartTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            var absoluteStartTime = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.WasDelayTimePickerDragged = true;
            ViewModel.SelectStartTime(absoluteStartTime);
        }

        /// <summary>
        /// Works like HandleStartTimeSet but for the end time: it sets the dragged flag first and
        /// then hands the hour and minute to SelectEndTime.
        /// </summary>
        private void HandleStopTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            var absoluteEndTime = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.WasDelayTimePickerDragged = true;
            ViewModel.SelectEndTime(absoluteEndTime);
        }

        /// <summary>
        /// Timer ticks may arrive off the UI thread, so the time labels are updated through
        /// RunOnUiThread.
        /// </summary>
        private void ViewModel_UpdateTimeLabel(object sender, EventArgs e)
        {
            Activity.RunOnUiThread(_update_Time);
        }

        /// <summary>
        /// Stops the clock-driven time refresh before asking for confirmation, so the delay-start
        /// times stop moving once the user starts a program.
        /// </summary>
        private void StartProgramButtonClicked(object sender, EventArgs e)
        {
            if( _isTimerWorking)
            {
                ViewModel.OnUpdateTime -= ViewModel_UpdateTimeLabel;
                ViewModel.DestroyTimer();
                _isTimerWorking = false;
            }
            
            ShowAlert(true);
        }

        /// <summary>
        /// Restarts the clock-driven time refresh if it was stopped, matching OnResume's setup for
        /// a device that is not running, and then asks for confirmation.
        /// </summary>
        private void StopProgramButtonClicked(object sender, EventArgs e)
        {
            if(!_isTimerWorking)
            {
                ViewModel.CreateTimer();
                ViewModel.OnUpdateTime += ViewModel_UpdateTimeLabel;
                _isTimerWorking = true;
            }
            

            ShowAlert(false);
        }

        private void OpenDoorButtonClicked(object sender, EventArgs e)
        {
            ViewModel.OpenDoor();
        }

        /// <summary>
        /// Opens G7000ProgramSelectionPopUp through the inherited ShowProgrammIntent helper, which
        /// receives the selection view model and the two keys it is passed under.
        /// </summary>
        private void _programView_Click(object sender, EventArgs e)
        {
            ProgrammSelectionViewModel<long> vm = ViewModel.GetProgramSelectionViewModel();
            ShowProgrammIntent(vm, typeof(G7000ProgramSelectionPopUp), "ProgrammSelectionVMKey", "ProgrammSelectionVMId");
        }

        /// <summary>
        /// Uses the same keys as program selection but passes the view model built by
        /// GetUpdatedOptionsViewModel and opens the options pop-up.
        /// </summary>
        private void _optionsView_Click(object sender, EventArgs e)
        {
            ViewModelBase vm = ViewModel.GetUpdatedOptionsViewModel();
            ShowProgrammIntent(vm, typeof(G7000OptionsSelectionPopUp), "ProgrammSelectionVMKey", "ProgrammSelectionVMId");
        }

        /// <summary>
        /// The base handler runs first. Each property then triggers only the refreshes that read
        /// it. For example, a change to IsPowerOn redraws the switch, visibility and editability,
        /// while a change to EditableFields redraws editability alone.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case nameof(ViewModel.IsPowerOn):
                    _update_PowerSwitchState();
                    _update_Visibility();
                    _update_IsEditable();
                    break;
                case nameof(ViewModel.VisibleSections):
                case nameof(ViewModel.VisibleFields):
                    _update_Visibility();
                    _update_IsEditable();
                    break;
                case nameof(ViewModel.EditableFields):
                    _update_IsEditable();
                    break;
                case nameof(ViewModel.SelectedProgramm):
                case nameof(ViewModel.ProgramId):
                case nameof(ViewModel.ProgrammSelection):
                    _update_SelectedProgram();
                    break;
                case nameof(ViewModel.CurrentEnergyConsumption):
                case nameof(ViewModel.CurrentWaterConsumption):
                case nameof(ViewModel.EnergyConsumptionLastProg):
                case nameof(ViewModel.WaterConsumptionLastProg):
                case nameof(ViewModel.EcoFeedbackEnergyForecast):
                case nameof(ViewModel.EcoFeedbackWaterForecast):
                    _update_Consumption();
                    break;
                case nameof(ViewModel.UseAutoDos):
                    _update_AutodosSwitchState();
                    break;
                case nameof(ViewModel.StartTime):
                case nameof(ViewModel.EndTime):
                    _update_Time();
                    break;
                case nameof(ViewModel.Extras):
                case nameof(ViewModel.SelectedExtras):
                    _update_Extras();
                    break;
                case nameof(ViewModel.Messages):
                    _update_Messages();
                    break;
                case nameof(ViewModel.IsAutoDosEnabled):
                    _update_AutoDos();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The power switch and editability come first because _update_PowerSwitchState also sets
        /// section visibility. The value refreshes follow, and each of them reads the view model
        /// directly.
        /// </summary>
        protected override void _update_all()
        {
            _update_PowerSwitchState();
            _update_IsEditable();
            _update_Visibility();

            _update_SelectedProgram();
            _update_Time();
            _update_Consumption();
            _update_AutodosSwitchState();
            _update_Extras();
            _update_Messages();
            _update_AutoDos();
        }

        /// <summary>
        /// Section visibility is tied to the power state, so it is recalculated every time the
        /// switch is redrawn.
        /// </summary>
        private void _update_PowerSwitchState()
        {
            _powerSwitch.SetValue(ViewModel.IsPowerOn);
            _update_SectionsVisibility();
        }
        private void _update_AutodosSwitchState()
        {
            _autodosSwitch.SetValue(ViewModel.UseAutoDos);
        }

        /// <summary>
        /// After the user has picked a time, the absolute start and end times are shown. Once the
        /// wall clock reaches the chosen start hour and minute, for example 14:30 when 14:30 was
        /// picked, the flag is cleared and the next refresh shows the computed StartTime and
        /// EndTime again.
        /// </summary>
        private void _update_Time()
        {
            if (ViewModel.WasDelayTimePickerDragged)
            {
                _timesView.SetTime1(ViewModel.AbsoluteStartTime.FormatToNow());
                _timesView.SetTime2(ViewModel.AbsoluteEndTime.Format());
                if (ViewModel.AbsoluteStartTime.Minutes == DateTime.Now.Minute)
                    if (ViewModel.AbsoluteStartTime.Hours == DateTime.Now.Hour)
                        ViewModel.WasDelayTimePickerDragged = false;
            }
            else
            {
                // Titles are set again here because this branch is also reached after the
                // absolute-time display is left.
                _timesView.SetTime1(ViewModel.StartTime.FormatToNow());
                _timesView.SetTime2(ViewModel.EndTime.Format());
                _timesView.SetHeader1(ViewModel.StartTimeTitle);
                _timesView.SetHeader2(ViewModel.EndTimeTitle);
            }
        }

        /// <summary>
        /// The forecasts are divided by 100 to get the rating value, so a forecast of 75 gives a
        /// rating of 0.75.
        /// </summary>
        private void _update_Consumption()
        {
            _energyRatingView.SetRating((float)ViewModel.EcoFeedbackEnergyForecast / 100f);
            _waterRatingView.SetRating((float)ViewModel.EcoFeedbackWaterForecast / 100f);
            _waterRatingLastProgView.SetValue(ViewModel.WaterConsumptionCurrentOrLastProg);
            _energyRatingLastProgView.SetValue(ViewModel.EnergyConsumptionCurrentOrLastProg);
        }

        /// <summary>
        /// Each section follows one inherited predicate, except the AutoDos section, whose
        /// predicate is defined at the end of this class.
        /// </summary>
        private void _update_SectionsVisibility()
        {
            _programSection.Visibility = ProgramSectionVisible() ? ViewStates.Visible : ViewStates.Gone;
            _timeSection.Visibility = TimingSectionVisible() ? ViewStates.Visible : ViewStates.Gone;
            _autodosSection.Visibility = AutoDosSectionVisible() ? ViewStates.Visible : ViewStates.Gone;
            _buttonsSection.Visibility = StartStopSectionVisible() ? ViewStates.Visible : ViewStates.Gone;
            _consumptionSection.Visibility = ProgramInfoSectionVisible() ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// The time view's editability comes from the same StartEndTime flag that the two time
        /// pickers check before they open.
        /// </summary>
        private void _update_IsEditable()
        {
            _programView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Program));
            _optionsView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Extras));
            _timesView.SetIsEditable(ViewModel.EditableFields.Contains(Field.StartEndTime) || ViewModel.EditableFields.Contains(Field.StartEndTime));
        }

        private void _update_SelectedProgram()
        {
            _programView.SetValue(ViewModel.SelectedProgramm);
            _durationView.SetValue(ViewModel.DurationLocalized);
        }

        /// <summary>
        /// Any device update redraws the whole screen rather than picking out single widgets.
        /// </summary>
        protected override void _update_Device()
        {
            _update_all();
        }

        /// <summary>
        /// Both last-program views are shown if either the forecast-list field or the last-program
        /// field is visible. The open-door button is passed false through SetVisibility whatever
        /// the view-model state.
        /// </summary>
        protected override void _update_Visibility()
        {
            _update_SectionsVisibility();
            _waterRatingView.Visibility = GetVisibilityForField(Field.EnergyWaterEstimated);
            _energyRatingView.Visibility = GetVisibilityForField(Field.EnergyWaterEstimated);
            _waterRatingLastProgView.Visibility = ViewModel.VisibleFields.Contains(Field.ListOfFutureEnergyConsumptionForecasts) || ViewModel.VisibleFields.Contains(Field.EnergyWaterLastProg) ? ViewStates.Visible : ViewStates.Gone;
            _energyRatingLastProgView.Visibility = ViewModel.VisibleFields.Contains(Field.ListOfFutureEnergyConsumptionForecasts) || ViewModel.VisibleFields.Contains(Field.EnergyWaterLastProg) ? ViewStates.Visible : ViewStates.Gone;
            _startButton.Visibility = GetVisibilityForField(Field.StartButton);
            _stopButton.Visibility = GetVisibilityForField(Field.StopButton);
            SetVisibility(_openDoorButton, false);
            _optionsView.Visibility = GetVisibilityForField(Field.Extras);
        }
        private void _update_Extras()
        {
            _optionsView.SetValue(ViewModel.SelectedExtras);
        }

        /// <summary>
        /// The adapter reads messages from the view model, so notifying it of a change is enough to
        /// redraw the list.
        /// </summary>
        private void _update_Messages()
        {
            _messageAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// IsAutoDosEnabled controls only whether the switch can be changed. Whether the section
        /// appears is decided by AutoDosSectionVisible.
        /// </summary>
        private void _update_AutoDos()
        {
            _autodosSwitch.SetIsEditable(ViewModel.IsAutoDosEnabled);
        }

        /// <summary>
        /// Visible only while VisibleFields contains Field.AutoDos. It is public, unlike the other
        /// section predicates, which are inherited.
        /// </summary>
        public bool AutoDosSectionVisible()
        {
            return ViewModel.VisibleFields.Contains(Field.AutoDos);
        }
    }
}

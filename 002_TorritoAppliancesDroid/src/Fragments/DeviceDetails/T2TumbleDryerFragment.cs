/*
 * Shows a tumble dryer's details in an Android fragment and lets the user change its settings
 * through a view model. OnCreateView inflates the layout, finds the child views and sets their
 * fixed titles. The fields stay null until that has run, so the subscribe and update methods
 * depend on it running first. The base class then calls the _update_* overrides and
 * ViewModel_PropertyChanged, which copy values, visibility and editability from the view model
 * into the views. Click handlers open pickers, pop-ups or a confirmation dialog, and pass the
 * user's choice back to the view model.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base.Formatter;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.BaseViews;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.Tx;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.ProgrammSelection;
using System;
using System.ComponentModel;
using System.Linq;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// Fills the device-details screen for one dryer view model, with the fields below holding the
    /// child views found or created in OnCreateView.
    /// </summary>
    public class T2TumbleDryerFragment : DeviceFragment<T2TumbleDryerViewModel>, IDeviceDetailsView
    {
        #region control members


        LinearLayout _programSection;

        HeaderView _headerView;

        HorizontalTitleValueView _programmView;
      

        HorizontalTitleValueView _residualMoistureView;


        /// <summary>
        /// Container that holds either _optionsViewHorizontal or _optionsViewVertical at any time;
        /// updateExtras swaps which one is attached.
        /// </summary>
        LinearLayout _optionsView;

        /// <summary>
        /// Both option views are created in code rather than found in the layout, and receive the
        /// same key, value and editability so either can be shown.
        /// </summary>
        HorizontalTitleValueView _optionsViewHorizontal;
        VerticalTitleValueView _optionsViewVertical;

        LinearLayout _timeSection;
        HeaderView _timeheaderView;
        TimesView _timesView;
        HorizontalTitleValueView _durationView;
        /// <summary>
        /// Kept in a field so HandleDurationPickerOk can detach itself from the dialog that raised
        /// it.
        /// </summary>
        PickerDialog _durationPicker;

        HeaderView _furtherProgrammInfoHeader;

        HorizontalTitleValueView _maxLoadingView;
        RatingView _energyRatingView;
        HorizontalTitleValueView _currentEnergy;

        Button _startButton;
        Button _stopButton;
        Button _changeProgrammButton;

        SignalInfoView _signalInfo;
        #endregion

        public T2TumbleDryerFragment() { }

        #region life cycle

        /// <summary>
        /// Every handler added here is removed again in UnSubscribeCallbacks. The two option views
        /// share one handler, because only one of them is attached at a time.
        /// </summary>
        protected override void SubscribeCallbacks()
        {
            _residualMoistureView.Click += _moistureView_Click;
            _programmView.Click += _programmView_Click;
            _optionsViewHorizontal.Click += _optionsView_Click;
            _optionsViewVertical.Click += _optionsView_Click;

            // The handlers go on the inner Time1Layout and Time2Layout, so the start and end
            // halves of the TimesView open separate time pickers.
            _timesView.Time1Layout.Click += Time1Layout_Click;
            _timesView.Time2Layout.Click += Time2Layout_Click;

            _startButton.Click += _splitButtonStart_Click;
            _stopButton.Click += _splitButtonStop_Click;

            _changeProgrammButton.Click += _changeProgrammButton_Click;

            _durationView.Click += _durationView_Click;
        }
        /// <summary>
        /// Mirrors SubscribeCallbacks handler for handler. A handler left attached would fire twice
        /// after the next subscribe.
        /// </summary>
        protected override void UnSubscribeCallbacks()
        {
            _residualMoistureView.Click -= _moistureView_Click;
            _programmView.Click -= _programmView_Click;
            _optionsViewHorizontal.Click -= _optionsView_Click;
            _optionsViewVertical.Click -= _optionsView_Click;

            _timesView.Time1Layout.Click -= Time1Layout_Click;
            _timesView.Time2Layout.Click -= Time2Layout_Click;

            _startButton.Click -= _splitButtonStart_Click;
            _stopButton.Click -= _splitButtonStop_Click;

            _changeProgrammButton.Click -= _changeProgrammButton_Click;

            _durationView.Click -= _durationView_Click;
        }
        /// <summary>
        /// The base handling runs first. Only these property names trigger a targeted refresh here;
        /// every other name is left to the base class.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                case "IsEditable":
                case "EditableFields":
                    // Both names lead to the same refresh, because updateIsEditable reads only
                    // EditableFields.
                    updateIsEditable();
                    break;
                case "Extras":
                case "SelectedExtras":
                    updateExtras();
                    break;
                case "StartTime":
                case "EndTime":
                    // Only the two time strings are rewritten; the titles stay as set in
                    // OnCreateView.
                    _update_time();
                    break;
            }
        }

        /// <summary>
        /// The section layout depends on whether the device is waiting to start or running. Each
        /// view's visibility comes from GetVisibilityForField, keyed either by a Field value or a
        /// DeviceDetailsViewModel constant. Editability is refreshed last, so it matches the new
        /// visibility.
        /// </summary>
        void updateVisibilities()
        {
            base.UpdateSectionsLayout(ViewModel.DeviceIsWaitingToStart || ViewModel.DeviceIsRunning, _programSection, _timeSection);
            _signalInfo.Visibility = GetVisibilityForField(Field.SignalInfo);
           _energyRatingView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.ENERGYFEEDBACKAVAL);

            // program section
            SetVisibility(_headerView, ProgramSectionVisible());
            _programmView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.PROGRAMTYPE);
            _optionsView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.TUMBLEDRYER_EXTRAS);
            _residualMoistureView.Visibility = GetVisibilityForField(Field.DryLevel);

            // time section
            SetVisibility(_timeheaderView, TimingSectionVisible());
            _timesView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.STARTTIMEENDTIME);
            _durationView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.PROGRAMDURATION);

            // further program info
            SetVisibility(_furtherProgrammInfoHeader, ProgramInfoSectionVisible());
            _energyRatingView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.ENERGYFEEDBACKAVAL);
            _maxLoadingView.Visibility = GetVisibilityForField(Field.MaxLoad);
            _currentEnergy.Visibility = GetVisibilityForField(Field.EnergyWaterConsumptionCurrent);

            _startButton.Visibility = GetVisibilityForField(Field.StartButton);
            _stopButton.Visibility = GetVisibilityForField(Field.StopButton);
            _changeProgrammButton.Visibility = GetVisibilityForField(Field.ChangeProgramButton);
            updateIsEditable();
        }

        /// <summary>
        /// A view is editable only when its key appears in EditableFields. Both option views get
        /// the same flag, so swapping them in updateExtras keeps the state.
        /// </summary>
        void updateIsEditable()
        {
            _optionsViewHorizontal.SetIsEditable(ViewModel.EditableFields.Contains(DeviceDetailsViewModel.TUMBLEDRYER_EXTRAS));
            _optionsViewVertical.SetIsEditable(ViewModel.EditableFields.Contains(DeviceDetailsViewModel.TUMBLEDRYER_EXTRAS));
            _programmView.SetIsEditable(ViewModel.EditableFields.Contains(DeviceDetailsViewModel.PROGRAMTYPE));
            _residualMoistureView.SetIsEditable(ViewModel.EditableFields.Contains(Field.DryLevel));
            _timesView.SetIsEditable(ViewModel.EditableFields.Contains(DeviceDetailsViewModel.STARTTIMEENDTIME));
            _durationView.SetIsEditable(ViewModel.EditableFields.Contains(DeviceDetailsViewModel.PROGRAMDURATION));
        }

        /// <summary>
        /// Visibility and the options layout are settled first; after that every displayed value is
        /// copied from the view model.
        /// </summary>
        void updateDryerDetails()
        {
            updateVisibilities();
            updateExtras();

            // Each SignalInfoText entry becomes its own line, so entries "A" and "B" display as
            // "A\nB".
            _signalInfo.SignalInfoText = string.Join("\n", ViewModel.SignalInfoText);

            _programmView.SetValue(ViewModel.SelectedProgramm);
            _residualMoistureView.SetValue(ViewModel.SelectedResidualMoisture);

            _optionsViewHorizontal.SetValue(ViewModel.SelectedExtras);
            _optionsViewVertical.SetValue(ViewModel.SelectedExtras);


            _timesView.SetHeader1(ViewModel.StartTimeTitle);
            // The start time is formatted relative to now, while the end time uses the plain
            // Format.
            _timesView.SetTime1(ViewModel.StartTime.FormatToNow());
            _timesView.SetTime2(ViewModel.EndTime.Format());

            _durationView.SetValue(ViewModel.DurationLocalized);

            // The rating shown is ten times EnergyForeCast, so a forecast of 3 is passed as 30.
            _energyRatingView.SetRating(ViewModel.EnergyForeCast * 10);
            _currentEnergy.SetValue(ViewModel.CurrentEnergy);
            _maxLoadingView.SetValue(ViewModel.MaxLoad);
        }

        void updateDryerProgram() => updateExtras();

        /// <summary>
        /// Clearing the container first keeps it from holding both option views. The vertical view
        /// is used when extras are selected, otherwise the horizontal one.
        /// </summary>
        void updateExtras()
        {
            _optionsView.RemoveAllViews();

            if (ViewModel.HasSelectedExtras)
            {
                _optionsView.AddView(_optionsViewVertical);
            }
            else
            {
                _optionsView.AddView(_optionsViewHorizontal);
            }

            // Both views get the value, including the detached one, so a later swap shows the
            // current extras at once.
            _optionsViewVertical.SetValue(ViewModel.SelectedExtras);
            _optionsViewHorizontal.SetValue(ViewModel.SelectedExtras);
        }
        void _update_time()
        {
            _timesView.SetTime1(ViewModel.StartTime.FormatToNow());
            _timesView.SetTime2(ViewModel.EndTime.Format());
        }

        #endregion life cycle

        #region view creation

        /// <summary>
        /// The layout is inflated with attachToRoot false, leaving the container to attach the
        /// returned view. ScrollViewContainer and LoadingIndicator are base members set here.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.devicedetails_extended_t2_tumbledryer, container, attachToRoot: false);

            ScrollViewContainer = view.FindViewById<ScrollView>(Resource.Id.dryer_main_view);
            LoadingIndicator = view.FindViewById<LoadingView>(Resource.Id.loading_view);

            _programSection = view.FindViewById<LinearLayout>(Resource.Id.program_section_container);
            _programmView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dryer_prog_selection);
            _residualMoistureView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dryer_moisture_selection);
            _headerView = view.FindViewById<HeaderView>(Resource.Id.dryer_prog_header);

            // time section
            _timeSection = view.FindViewById<LinearLayout>(Resource.Id.time_section_container);
            _timeheaderView = view.FindViewById<HeaderView>(Resource.Id.dryer_time_header);
            _timesView = view.FindViewById<TimesView>(Resource.Id.dryer_time_selection);
            _durationView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dryer_detail_durationview);

            _optionsView = view.FindViewById<LinearLayout>(Resource.Id.dryer_options);
            // These two views are not in the layout; they only appear once updateExtras adds one
            // of them to _optionsView.
            _optionsViewHorizontal = new HorizontalTitleValueView(Context);
            _optionsViewVertical = new VerticalTitleValueView(Context);

            //further program info
            _furtherProgrammInfoHeader = view.FindViewById<HeaderView>(Resource.Id.dryer_further_programminfo_header);
            _maxLoadingView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dryer_max_loading);
            _currentEnergy = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dryer_current_energy);
            _energyRatingView = view.FindViewById<RatingView>(Resource.Id.dryer_engergyfeedback);

            _startButton = view.FindViewById<Button>(Resource.Id.dryer_split_startbutton);
            _stopButton = view.FindViewById<Button>(Resource.Id.dryer_split_stopbutton);
            _changeProgrammButton = view.FindViewById<Button>(Resource.Id.dryer_split_changeprogrambutton);

            _signalInfo = view.FindViewById<SignalInfoView>(Resource.Id.tumbledryer_signalinfo);

            // Section headers, keys and button labels are set once here; later updates change only
            // the values.
            _timeheaderView.SetHeader(ViewModel.SectionHeaderTime);
            _headerView.SetHeader(ViewModel.SectionHeaderProgram);
            _furtherProgrammInfoHeader.SetHeader(ViewModel.SectionHeaderFurtherProgrammeInfo);

            _programmView.SetKey(ViewModel.ProgramTitle);
            _residualMoistureView.SetKey(ViewModel.ResidualMoistureTitle);
            _timesView.SetHeader1(ViewModel.StartTimeTitle);
            _timesView.SetHeader2(ViewModel.EndTimeTitle);
            _durationView.SetKey(ViewModel.DurationTitle);
            _optionsViewHorizontal.SetKey(ViewModel.FurtherOptionsTitle);
            _optionsViewVertical.SetKey(ViewModel.FurtherOptionsTitle);

            _maxLoadingView.SetKey(ViewModel.MaxLoadTitle);
            _energyRatingView.SetKey(ViewModel.EnergyTitle);
            _currentEnergy.SetKey(ViewModel.EnergyTitle);

            _startButton.Text = ViewModel.StartLabel;
            _stopButton.Text = ViewModel.StopLabel;
            _changeProgrammButton.Text = ViewModel.ChangeProgramLabel;

            return view;
        }
        #endregion
        void _splitButtonStop_Click(object sender, EventArgs e)
        {
            ShowAlert(false);
        }

        void _splitButtonStart_Click(object sender, EventArgs e)
        {
            ShowAlert(true);
        }

        /// <summary>
        /// One dialog serves both start and stop. The captured startClicked flag decides which view
        /// model call the positive button makes. The negative button's handler is empty, so
        /// choosing it calls nothing.
        /// </summary>
        void ShowAlert(bool startClicked)
        {
            SupportAlertDialog alert = new SupportAlertDialog(Activity);
            alert.SetMessage(StringLocalizationExtensions.Localize("APP__ACTIONCONFIRMATION_ALERT_DESCRIPTION__INFO"));
            alert.SetPositiveButton(StringLocalizationExtensions.Localize("APP__ACTIONCONFIRMATION_BUTTON_GRANT2__INFO"),
                                    async (sender, e) =>
                                    {
                                        if (startClicked)
                                            ViewModel.StartProgramm();
                                        else
                                            ViewModel.StopProgramm();
                                    });
            alert.SetNegativeButton(StringLocalizationExtensions.Localize("APP__ACTIONCONFIRMATION_BUTTON_CANCEL2__INFO"), delegate
            {

            });
            alert.Show();
        }
        /// <summary>
        /// Changing the program is done by aborting the delayed start in the view model.
        /// </summary>
        void _changeProgrammButton_Click(object sender, System.EventArgs e)
        {
            ViewModel.DelayedStartAbort();
        }
        /// <summary>
        /// The initial selection is the position of the current localized duration in the localized
        /// list. If the current value is missing, IndexOf gives -1 and that is passed on. A new
        /// dialog is created on each click, and the field is overwritten.
        /// </summary>
        void _durationView_Click(object sender, System.EventArgs e)
        {
            var selection = ViewModel.GetPossibleDurationsLocalized().IndexOf(ViewModel.DurationLocalized);
            _durationPicker = new PickerDialog(Context, ViewModel.GetPossibleDurationsLocalized().ToArray(), selection);
            _durationPicker.PickerSelected += HandleDurationPickerOk;
            _durationPicker.Show();
        }
        void HandleDurationPickerOk(object sender, PickerDialog.PickerSelectionEventArgs e)
        {
            // The picked index is looked up in GetDurationRange, so that range must have the same
            // order and length as the localized list. For example, selection 2 sets the third
            // duration. The handler then detaches itself from the dialog.
            ViewModel.SetDuration(ViewModel.GetDurationRange()[e.Selection]);
            _durationPicker.PickerSelected -= HandleDurationPickerOk;
        }

        void Time1Layout_Click(object sender, System.EventArgs e)
        {
            // The picker opens at the current clock time, not at the view model's start time.
            var timeDialog = new DelayStartTimePicker(
                Context,
                HandleStartTimeSet,
                DateTime.Now.Hour,
                DateTime.Now.Minute,
                "APP__TIMEPICKER_DIALOG_START_TIME");

            timeDialog.Show();
        }

        void Time2Layout_Click(object sender, System.EventArgs e)
        {
            var timeDialog = new DelayStartTimePicker(
                Context,
                HandleStopTimeSet,
                DateTime.Now.Hour,
                DateTime.Now.Minute,
                "APP__TIMEPICKER_DIALOG_END_TIME");

            timeDialog.Show();
        }

        void HandleStopTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Only hour and minute are taken; seconds are always zero.
            var startTime = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.SelectEndTime(startTime);
        }

        void HandleStartTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            var startTime = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.SelectStartTime(startTime);
        }

        void _programmView_Click(object sender, EventArgs e)
        {
            // The program choice happens in a separate pop-up. ShowProgrammIntent hands over the
            // selection view model under the given key and id names, which the options pop-up also
            // uses.
            var programmVM = ViewModel.GetProgramSelectionViewModel();
            ShowProgrammIntent(programmVM, typeof(T2ProgramSelectionPopUp), "ProgrammSelectionVMKey", "ProgrammSelectionVMId");
        }

        void _moistureView_Click(object sender, EventArgs e)
        {
            // Titles come from the moisture level view model's Extras. The initial index comes
            // from PossibleLocalizedResidualMoistures, so the two lists need to line up.
            var values = ViewModel.GetMoistureLevelViewModel().Extras.Select(x => x.Title).ToArray();

            var tempPick = new PickerDialog(Context, values, ViewModel.PossibleLocalizedResidualMoistures.IndexOf(ViewModel.SelectedResidualMoisture));
            tempPick.PickerSelected += TempPick_PickerSelected;
            tempPick.Show();
        }

        async void TempPick_PickerSelected(object sender, PickerDialog.PickerSelectionEventArgs e)
        {
            // The picked index is mapped back into the same Extras list to find the ExtrasType to
            // select.
            ViewModel.GetMoistureLevelViewModel().SelectExtra(ViewModel.GetMoistureLevelViewModel().Extras[e.Selection].ExtrasType);
        }
        void _optionsView_Click(object sender, EventArgs e)
        {
            var vm = ViewModel.GetUpdatedOptionsViewModel();
            ShowProgrammIntent(vm, typeof(T2OptionsSelectionPopUp), "ProgrammSelectionVMKey", "ProgrammSelectionVMId");
        }

        void _startstopButton_Click(object sender, EventArgs e)
        {
            ViewModel.StartProgramm();
        }

        #region override base update methods
        /// <summary>
        /// Refreshes everything in order: visibility, the options layout, all values, editability
        /// and finally the times.
        /// </summary>
        protected override void _update_all()
        {
            updateVisibilities();
            updateExtras();
            updateDryerDetails();
            updateIsEditable();
            _update_time();
        }

        /// <summary>
        /// Device updates reuse the full details refresh, which also reapplies visibility and
        /// extras.
        /// </summary>
        protected override void _update_Device()
        {
            updateDryerDetails();
        }

        /// <summary>
        /// Sets the per-view visibilities only. Unlike updateVisibilities, it does not call
        /// UpdateSectionsLayout, set the signal info visibility or refresh editability.
        /// </summary>
        protected override void _update_Visibility()
        {
            //dryer program
            SetVisibility(_headerView, ProgramSectionVisible());
            _programmView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.PROGRAMTYPE);
            _optionsView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.TUMBLEDRYER_EXTRAS);
            _residualMoistureView.Visibility = GetVisibilityForField(Field.DryLevel);

            //time section
            SetVisibility(_timeheaderView, TimingSectionVisible());
            _timesView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.STARTTIMEENDTIME);
            _durationView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.PROGRAMDURATION);

            //further program info
            SetVisibility(_furtherProgrammInfoHeader, ProgramInfoSectionVisible());
            _maxLoadingView.Visibility = GetVisibilityForField(Field.MaxLoad);
            _startButton.Visibility = GetVisibilityForField(Field.StartButton);
            _stopButton.Visibility = GetVisibilityForField(Field.StopButton);
            _changeProgrammButton.Visibility = GetVisibilityForField(Field.ChangeProgramButton);
            _energyRatingView.Visibility = GetVisibilityForField(DeviceDetailsViewModel.ENERGYFEEDBACKAVAL);
            _currentEnergy.Visibility = GetVisibilityForField(Field.EnergyWaterConsumptionCurrent);
        }
        #endregion
    }
}

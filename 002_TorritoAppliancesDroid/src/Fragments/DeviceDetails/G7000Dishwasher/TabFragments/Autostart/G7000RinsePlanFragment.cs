/*
 * Shows one dishwasher rinse plan in one of three layout modes (Create, View or Edit) and ties the
 * screen to a G7000RinsePlanViewModel. CreateInstance packs the fabrication number, device type,
 * protocol, layout mode and optional plan index into the arguments, and OnCreate reads them back.
 * OnCreateView binds the views and fills them for Create or View, and OnResume asks the view model
 * to load program names and then to load or create the plan. From then on the screen follows the
 * view model through ViewModel_PropertyChanged; both that handling and the subscribed click and
 * result events depend on the layout mode. Repetition and notification choices open as child
 * fragments through the activity's navigation service and write their results back into the view
 * model, while program and option choices open popups.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Support.V7.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Base.Formatter;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.BaseViews;
using Torrito.Application.Droid.Fragments;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart.NotificationSelection;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart.RepetitionSelection;
using Torrito.Appliances.Enums;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart;
using Torrito.Appliances.ViewModels.DeviceDetails.Tx;
using Torrito.Core.Appliances;
using Torrito.Core.CloudConnection;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model;
using AlertDialog = Android.Support.V7.App.AlertDialog;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart
{
    /// <summary>
    /// Every mode decision keys on _layoutOption. Create and Edit get the editing handlers and the
    /// full property switch, Edit and View get deletion, and View is filled only from the selected
    /// plan.
    /// </summary>
    public class G7000RinsePlanFragment : BaseGen7000DeviceDetailsFragment<G7000RinsePlanViewModel>
    {
        /// <summary>
        /// Side padding for the content on tablets in landscape. SetPadding takes raw pixels, so
        /// this is 180 pixels whatever the screen density.
        /// </summary>
        private const int PADDING_LANDSCAPE = 180;

        /// <summary>
        /// Set in OnAttach only when the host context implements ISinglePaneFragmentNavigation, and
        /// cleared in OnDetach. The repetition and notification clicks navigate through it.
        /// </summary>
        private ISinglePaneFragmentNavigation _navigationService;
        /// <summary>
        /// Index of the plan to show, edit or delete. It stays null when no index came in, and null
        /// is then what LoadOrCreateRinsePlan and DeleteRinsePlan receive.
        /// </summary>
        private int? _selectedPlanIndex;

        public Toolbar Toolbar { get; private set; }

        private string _fabricationNumber;
        /// <summary>
        /// Created lazily by ShowLoadingDialog, then disposed and nulled by DismissLoadingDialog,
        /// so each loading phase after a dismiss gets a fresh dialog.
        /// </summary>
        private ProgressDialog _progress;

        private HeaderView _programHeader;
        private HeaderView _delayHeader;
        private HeaderView _optionsHeader;
        private HorizontalTitleValueView _programSelection;
        private HorizontalTitleValueView _optionSelection;
        private HorizontalTitleValueView _programDuration;
        private HorizontalTitleValueView _programRepetition;
        private HorizontalTitleValueView _notifications;
        private TimesView _timeSelection;
        private TextView _notificationsDescription;
        private Button _deleteRinsePlanButton;

        /// <summary>
        /// Per instance; CreateInstance stores it in the arguments, and OnCreate reads it back from
        /// there.
        /// </summary>
        private RinsePlanViewOptions _layoutOption;

        /// <summary>
        /// Builds the fragment with everything OnCreate needs in its arguments. The plan index is
        /// stored as a string and parsed back with TryParse, so an absent index simply stays null.
        /// RetainInstance keeps the fragment object, and with it these fields, across configuration
        /// changes of the activity.
        /// </summary>
        public static G7000RinsePlanFragment CreateInstance(string fabricationNumber, RinsePlanViewOptions layoutOption = RinsePlanViewOptions.Create, int? selectedPlanIndex = null)
        {
            var device = GlobalAppContext.Instance.DeviceRepository.GetManagedDevice(fabricationNumber);
        
            var bundle = new Bundle();
            if (selectedPlanIndex.HasValue)
            {
                bundle.PutString("AutostartSelectedRinsePlanIndexParameter", selectedPlanIndex.Value.ToString());
            }

            bundle.PutString(FabricationNumberParameter, fabricationNumber);
            bundle.PutInt(DeviceTypeParameter, (int)device?.Device.DeviceIdentification.DeviceType);
            bundle.PutInt(DeviceProtocolTypeParameter, (int)device?.Device.DeviceIdentification.ProtocolVersion);

            bundle.PutInt("AutostartRinsePlanLayoutOptionParameter", (int)layoutOption);

            return new G7000RinsePlanFragment()
            {
                Arguments = bundle,
                RetainInstance = true
            };
        }

        public G7000RinsePlanFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService)
        {
        }


        public override void OnAttach(Context context)
        {
            base.OnAttach(context);

            if (context is ISinglePaneFragmentNavigation navigation)
            {
                _navigationService = navigation;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this Android never calls OnCreateOptionsMenu, and the Done item never
            // appears in the toolbar.
            HasOptionsMenu = true;

            _fabricationNumber = Arguments?.GetString(FabricationNumberParameter);
            // Falls back to Create both when the key is missing and when there are no arguments at
            // all.
            _layoutOption = (RinsePlanViewOptions)(Arguments?.GetInt("AutostartRinsePlanLayoutOptionParameter", (int)RinsePlanViewOptions.Create) ?? (int)RinsePlanViewOptions.Create);
            // An index written as "2" becomes 2. A missing or non-numeric string leaves
            // _selectedPlanIndex null, and the saved state is tried below.
            if (Int32.TryParse(Arguments?.GetString("AutostartSelectedRinsePlanIndexParameter"), out var selectedPlanIndex))
            {
                _selectedPlanIndex = selectedPlanIndex;
            }

            // Arguments take precedence and the saved state is only the fallback. A fabrication
            // number missing from both stops creation with an exception, since the loads in
            // OnResume need it.
            if (String.IsNullOrWhiteSpace(_fabricationNumber))
            {
                _fabricationNumber = savedInstanceState?.GetString(FabricationNumberParameter);
                if (String.IsNullOrWhiteSpace(_fabricationNumber))
                {
                    throw new InvalidOperationException($"{FabricationNumberParameter} must be set in the bundle arguments.");
                }
            }

            // Same fallback for the plan index, except that a missing index is allowed and simply
            // stays null.
            if (_selectedPlanIndex == null)
            {
                if (Int32.TryParse(savedInstanceState?.GetString("AutostartSelectedRinsePlanIndexParameter"),
                    out var selectedPlan))
                {
                    _selectedPlanIndex = selectedPlan;
                }
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.devicedetails_g7000_new_rinse_plan, container, false);
            var contentContainer = view.FindViewById<FrameLayout>(Resource.Id.new__rinse_plan_content);

            // On a landscape tablet the content is inset on both sides and pushed down by one
            // action-bar height, as measured by GetActionBarHeight.
            if (LayoutHelper.IsTabletAndLandscape)
            {
                contentContainer.SetPadding(PADDING_LANDSCAPE, GetActionBarHeight(), PADDING_LANDSCAPE, 0);
            }

            ScrollViewContainer = view.FindViewById<ScrollView>(Resource.Id.new_rinse_plan_container);
            LoadingIndicator = view.FindViewById<LoadingView>(Resource.Id.new_rinse_plan_loading_view);

            Toolbar = view.FindViewById<Toolbar>(Resource.Id.new_rinse_plan_toolbar);
            // Create gets its own title; View and Edit share the other one.
            Toolbar.Title = _layoutOption == RinsePlanViewOptions.Create ? ViewModel.PageTitle : ViewModel.PageTitleViewAndEdit;
            Toolbar.NavigationIcon = Android.Support.V4.Content.ContextCompat.GetDrawable(Context, Resource.Drawable.ic_basic_close_white);

            ((AppCompatActivity)Activity).SetSupportActionBar(Toolbar);

            _programHeader = view.FindViewById<HeaderView>(Resource.Id.dishwasher_prog_header);
            _programSelection = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_selection);
            _optionSelection = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_options);

            _delayHeader = view.FindViewById<HeaderView>(Resource.Id.dishwasher_time_header);
            _timeSelection = view.FindViewById<TimesView>(Resource.Id.dishwasher_time_selection);

            _programDuration = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_duration);
            _programRepetition = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_repetition);

            _deleteRinsePlanButton = view.FindViewById<Button>(Resource.Id.delete_rinse_plan_button);

            _optionsHeader = view.FindViewById<HeaderView>(Resource.Id.dishwasher_options_header);
            _notifications = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_notifications);
            _notificationsDescription = view.FindViewById<TextView>(Resource.Id.dishwasher_notification_decription);

            _programHeader.SetHeader(ViewModel.SectionHeaderProgram);
            _delayHeader.SetHeader(ViewModel.DelayStartHeaderText);
            _optionsHeader.SetHeader(ViewModel.SectionHeaderOption);

            _programSelection.SetKey(ViewModel.SectionHeaderProgram);
            _optionSelection.SetKey(ViewModel.FurtherOptionsTitle);
            _optionSelection.SetValue(ViewModel.DefaultOption);

            _programDuration.SetKey(ViewModel.DurationTitle);
            _programRepetition.SetKey(ViewModel.RepetitionTitle);
            _notifications.SetKey(ViewModel.NotificationText);

            _timeSelection.SetHeader1(ViewModel.StartTimeTitle);
            _timeSelection.SetHeader2(ViewModel.EndTimeTitle);

            _notificationsDescription.Text = ViewModel.NotificationInfo;

            // Edit has no case here, so in Edit mode the fields are filled only by the view model
            // updates in ViewModel_PropertyChanged. View locks every field first and then fills
            // them from ViewModel.SelectedRinsePlan.
            switch (_layoutOption)
            {
                case RinsePlanViewOptions.Create:
                    SetDefaultValuesForCreateView();
                    break;

                case RinsePlanViewOptions.View:
                    DisableAllEditableFields();
                    SetValuesForSelectedRinsePlan();
                    break;
            }

            return view;
        }

        /// <summary>
        /// Runs on every resume, so coming back to this fragment loads again. Program names are
        /// requested before the plan is loaded or created. The result of the awaited load is not
        /// used here; the screen picks up the data through ViewModel_PropertyChanged.
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();
            ViewModel.LoadProgramNames(_fabricationNumber);
            await ViewModel.LoadOrCreateRinsePlan(_fabricationNumber, _selectedPlanIndex);
        }

        public override void OnPrepareOptionsMenu(IMenu menu)
        {
            // Only Create sets the done icon; in View and Edit the item keeps whatever its menu
            // resource defines.
            if (_layoutOption == RinsePlanViewOptions.Create)
            {
                // The using releases only the managed wrapper of the menu item; the item itself
                // stays in the menu.
                using (var doneButton = menu.FindItem(Resource.Id.menu_custom_autostart_done))
                {
                    doneButton.SetIcon(Resource.Drawable.ic_basic_done);
                }
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            inflater.Inflate(Resource.Menu.g7000_auto_start_new_rinse_plan_menu, menu);
            menu.FindItem(Resource.Id.menu_custom_autostart_done);

            base.OnCreateOptionsMenu(menu, inflater);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Done saves only in Create. The outcome comes back through
            // RinsePlanSavedSuccessfully, which closes the screen, or through SaveRinsePlanFailed.
            if (_layoutOption == RinsePlanViewOptions.Create && item.ItemId == Resource.Id.menu_custom_autostart_done)
            {
                ViewModel.SaveRinsePlan();
            }

            // Home is the toolbar's close icon and acts as a back press. Both cases still fall
            // through to the base handler for the return value.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                Activity.OnBackPressed();
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Create and Edit get the editing handlers; Edit and View get deletion. In Create the
        /// delete button is hidden by SetDefaultValuesForCreateView, and no delete handler is
        /// attached.
        /// </summary>
        protected override void SubscribeCallbacks()
        {
            base.SubscribeCallbacks();
            if (_layoutOption == RinsePlanViewOptions.Create || _layoutOption == RinsePlanViewOptions.Edit)
            {
                _timeSelection.Time1Layout.Click += TimePickerStart;
                _timeSelection.Time2Layout.Click += TimePickerEnd;
                this.ViewModel.RinsePlanSavedSuccessfully += ViewModel_RinsePlanSavedSuccessfully;
                this.ViewModel.SaveRinsePlanFailed += ViewModel_SaveRinsePlanFailed;

                _notifications.Click += NotificationClickEvent;
                _programSelection.Click += _programView_Click;
                _optionSelection.Click += _optionsView_Click;
                _programRepetition.Click += RepetitionClickEvent;

                if (_layoutOption == RinsePlanViewOptions.Edit)
                {
                    _deleteRinsePlanButton.Click += DeleteRinsePlanClickEvent;
                    this.ViewModel.DeleteRinsePlanFailed += DeleteRinsePlanFailed;
                    this.ViewModel.DeleteRinsePlanSucceeded += DeleteRinsePlanSucceeded;
                }
            }
            else
            {
                _deleteRinsePlanButton.Click += DeleteRinsePlanClickEvent;
                this.ViewModel.DeleteRinsePlanFailed += DeleteRinsePlanFailed;
                this.ViewModel.DeleteRinsePlanSucceeded += DeleteRinsePlanSucceeded;
            }
        }

        protected override void UnSubscribeCallbacks()
        {
            base.UnSubscribeCallbacks();
            // This must mirror SubscribeCallbacks branch for branch. It keys on the same
            // layout option, which therefore must not change between the two calls.
            if (_layoutOption == RinsePlanViewOptions.Create || _layoutOption == RinsePlanViewOptions.Edit)
            {
                _timeSelection.Time1Layout.Click -= TimePickerStart;
                _timeSelection.Time2Layout.Click -= TimePickerEnd;
                this.ViewModel.RinsePlanSavedSuccessfully -= ViewModel_RinsePlanSavedSuccessfully;
                this.ViewModel.SaveRinsePlanFailed -= ViewModel_SaveRinsePlanFailed;

                _programSelection.Click -= _programView_Click;
                _optionSelection.Click -= _optionsView_Click;
                _notifications.Click -= NotificationClickEvent;
                _programRepetition.Click -= RepetitionClickEvent;

                if (_layoutOption == RinsePlanViewOptions.Edit)
                {
                    _deleteRinsePlanButton.Click -= DeleteRinsePlanClickEvent;
                    this.ViewModel.DeleteRinsePlanFailed -= DeleteRinsePlanFailed;
                    this.ViewModel.DeleteRinsePlanSucceeded -= DeleteRinsePlanSucceeded;
                }
            }
            else
            {
                _deleteRinsePlanButton.Click -= DeleteRinsePlanClickEvent;
                this.ViewModel.DeleteRinsePlanFailed -= DeleteRinsePlanFailed;
                this.ViewModel.DeleteRinsePlanSucceeded -= DeleteRinsePlanSucceeded;
            }
        }

        /// <summary>
        /// Dropping the navigation reference keeps the retained fragment from holding on to an
        /// activity it is no longer attached to.
        /// </summary>
        public override void OnDetach()
        {
            base.OnDetach();
            _navigationService = null;
        }

        /// <summary>
        /// Fills the Create screen from the view model's current choices. Repetition shows the
        /// formatted days, or the default select text when the day list is null or empty.
        /// </summary>
        private void SetDefaultValuesForCreateView()
        {
            _notifications.SetValue(ViewModel.GetNotificationString(ViewModel.NotificationSelectedValue));
            _notifications.SetIsEditable(true);

            _optionSelection.SetValue(ViewModel.DefaultOption);

            _programRepetition.SetValue((ViewModel.RepetitionDays != null && ViewModel.RepetitionDays.Count != 0) ? ViewModel.GetRepetitionString(ViewModel.RepetitionDays) : ViewModel.DefaultSelectText);
            _programRepetition.SetIsEditable(true);

            _deleteRinsePlanButton.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Used only for View. The time pickers and the program popup also check EditableFields
        /// themselves, but in View their click handlers are not even subscribed.
        /// </summary>
        private void DisableAllEditableFields()
        {
            _notifications.SetIsEditable(false);
            _programSelection.SetIsEditable(false);
            _optionSelection.SetIsEditable(false);
            _programRepetition.SetIsEditable(false);
            _timeSelection.SetIsEditable(false);
        }

        /// <summary>
        /// Fills every view from ViewModel.SelectedRinsePlan. It runs in OnCreateView and again in
        /// View mode whenever SelectedRinsePlan or Extras change, and each call overwrites all the
        /// values.
        /// </summary>
        private void SetValuesForSelectedRinsePlan()
        {
            RinsePlan rinsePlan = ViewModel.SelectedRinsePlan;

            _notifications.SetValue(ViewModel.GetNotificationString(rinsePlan.StartDelay));

            _programSelection.SetValue(ViewModel.GetProgramName(rinsePlan.ProgramId));

            // A plan without extras hides the option row entirely instead of showing an empty
            // value.
            if (rinsePlan.Extras == null)
            {
                _optionSelection.Visibility = ViewStates.Gone;
            }
            else
            {
                _optionSelection.Visibility = ViewStates.Visible;
                // The plan's extras that are on, named as the extras popup names them; none on
                // leaves the value empty.
                var extras = rinsePlan.Extras;
                var on = new[] { (extras.Express, G7000DishWasherExtrasType.ExtraExpress), (extras.HotZone, G7000DishWasherExtrasType.ExtraHotZone),
                    (extras.Clean, G7000DishWasherExtrasType.ExtraClean), (extras.Dry, G7000DishWasherExtrasType.ExtraDry) }.Where(extra => extra.Item1).Select(extra => extra.Item2);
                // Titles follow the order of ViewModel.Extras, not the order above. With Express
                // and Dry on, the value is the titles of the ExtraExpress and ExtraDry entries
                // joined by a comma and a space. While ViewModel.Extras is null the value stays
                // empty until an Extras change calls this method again.
                _optionSelection.SetValue(string.Join(", ", ViewModel.Extras?.Where(extra => on.Contains(extra.ExtrasType)).Select(extra => extra.Title) ?? Enumerable.Empty<string>()));
            }
            _optionSelection.SetIsEditable(false);

            // Unlike Create, an empty or missing day list shows nothing here rather than the
            // default select text.
            _programRepetition.SetValue((rinsePlan.Days != null && rinsePlan.Days.Count != 0) ? ViewModel.GetRepetitionString(rinsePlan.Days) : string.Empty);

            _timeSelection.SetTime1(ViewModel.GetStartTimeFormated(rinsePlan.Start));
            // The end time is computed from the plan's start plus its duration; the same duration
            // is also shown formatted in the duration row.
            _timeSelection.SetTime2(ViewModel.GetEndTimeFormated(rinsePlan.Start, rinsePlan.Duration));
            
            _programDuration.SetValue(rinsePlan.Duration.Format());

            _deleteRinsePlanButton.Visibility = ViewStates.Visible;
            _deleteRinsePlanButton.Text = ViewModel.DeleteButtonText;
        }

        /// <summary>
        /// Asks for confirmation before deleting. Cancel does nothing, and OK deletes the plan at
        /// _selectedPlanIndex. The result arrives through DeleteRinsePlanSucceeded or
        /// DeleteRinsePlanFailed.
        /// </summary>
        private void DeleteRinsePlanClickEvent(object sender, EventArgs e)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(CurrentActivityHelper.CurrentActivity);
            builder.SetTitle(ViewModel.DeleteRinsePlanConfirmationTitle);
            builder.SetMessage(ViewModel.DeleteRinseMessage);
            builder.SetNegativeButton(ViewModel.CancelButtonText, (s, ev) => { });
            builder.SetPositiveButton(ViewModel.OkButtonText, async (s, ev) => { await ViewModel.DeleteRinsePlan(_selectedPlanIndex); });
            var dialog = builder.Create();
            dialog.Show();
        }

        private void DeleteRinsePlanFailed(object sender, string e)
        {
        }

        /// <summary>
        /// Leaves the screen once the plan is gone, by the same back press the close icon uses.
        /// </summary>
        private void DeleteRinsePlanSucceeded(object sender, EventArgs e)
        {
            Activity.OnBackPressed();
        }

        /// <summary>
        /// Opens the day selection with the current days. The lambda writes the chosen days
        /// straight into ViewModel.RepetitionDays whenever the child fragment raises
        /// AutostartRepetitionSelected, and SetDefaultValuesForCreateView reads that property when
        /// the Create view is built.
        /// </summary>
        private void RepetitionClickEvent(object sender, EventArgs e)
        {
            var repetitionFragment = G7000RepetitionFragment.CreateInstance(ViewModel.RepetitionDays);

            repetitionFragment.AutostartRepetitionSelected += (s, ev) =>
            {
                ViewModel.RepetitionDays = ev;
            };

            _navigationService.ReplaceFragment(repetitionFragment);
        }

        /// <summary>
        /// Resolves the theme's actionBarSize attribute and converts its complex dimension to
        /// pixels for the current display. Returns 0 when the theme doesn't resolve the attribute.
        /// </summary>
        private int GetActionBarHeight()
        {
            var tv = new TypedValue();
            if (!Activity.Theme.ResolveAttribute(Resource.Attribute.actionBarSize, tv, true))
            {
                return 0;
            }
            return TypedValue.ComplexToDimensionPixelSize(tv.Data, Resources.DisplayMetrics);
        }

        /// <summary>
        /// The dialog is created once and reshown while it exists. It can't be dismissed by
        /// touching outside, but cancelling it, for example with back, also leaves the screen
        /// through the CancelEvent handler.
        /// </summary>
        private void ShowLoadingDialog()
        {
            if (_progress == null)
            {
                _progress = new ProgressDialog(Context);
                _progress.SetCanceledOnTouchOutside(false);

                _progress.CancelEvent += (sender, e) =>
                {
                    Activity?.OnBackPressed();
                };
            }

            _progress.Show();
        }

        /// <summary>
        /// Only a showing dialog is dismissed and thrown away. One that exists but isn't showing is
        /// kept and reused by the next ShowLoadingDialog.
        /// </summary>
        private void DismissLoadingDialog()
        {
            if (_progress != null && _progress.IsShowing)
            {
                _progress.Dismiss();
                _progress.Dispose();
                _progress = null;
            }
        }

        /// <summary>
        /// Opens only while start-time selection is editable. Once the user has set a time, the
        /// picker starts from the absolute start time; before that it starts from
        /// ViewModel.StartTime.
        /// </summary>
        private void TimePickerStart(object sender, EventArgs e)
        {
            if (ViewModel.EditableFields.Contains(Field.SelectStartTime))
            {
                var dialog = ViewModel.WasDelayTimePickerDragged ?
                    new DelayStartTimePicker(Context, HandleStartTimeSet, ViewModel.AbsoluteStartTime.Hours, ViewModel.AbsoluteStartTime.Minutes, "APP__TIMEPICKER_DIALOG_START_TIME")
                    : new DelayStartTimePicker(Context, HandleStartTimeSet, ViewModel.StartTime.Hours, ViewModel.StartTime.Minutes, "APP__TIMEPICKER_DIALOG_START_TIME");
                dialog.Show();

            }
        }

        /// <summary>
        /// Uses the same editability check as the start picker, Field.SelectStartTime, and the same
        /// choice between the absolute and the plain end time.
        /// </summary>
        private void TimePickerEnd(object sender, EventArgs e)
        {
            if (ViewModel.EditableFields.Contains(Field.SelectStartTime))
            {
                var dialog = ViewModel.WasDelayTimePickerDragged ?
                    new DelayStartTimePicker(Context, HandleStopTimeSet, ViewModel.AbsoluteEndTime.Hours, ViewModel.AbsoluteEndTime.Minutes, "APP__TIMEPICKER_DIALOG_END_TIME")
                    : new DelayStartTimePicker(Context, HandleStopTimeSet, ViewModel.EndTime.Hours, ViewModel.EndTime.Minutes, "APP__TIMEPICKER_DIALOG_END_TIME");
                dialog.Show();
            }
        }

        /// <summary>
        /// The picker yields only hour and minute, so picking 7:30 gives a TimeSpan of 7 h 30 min 0
        /// s. The flag is set before SelectStartTime, so any _update_Time run afterwards reads the
        /// absolute times rather than the plain ones.
        /// </summary>
        private void HandleStartTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            var selectedTime = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.WasDelayTimePickerDragged = true;
            ViewModel.SelectStartTime(selectedTime);
        }

        /// <summary>
        /// Same conversion and flag as HandleStartTimeSet, but it passes the time to SelectEndTime.
        /// </summary>
        private void HandleStopTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            var selectedTime = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.WasDelayTimePickerDragged = true;
            ViewModel.SelectEndTime(selectedTime);
        }

        /// <summary>
        /// A saved plan closes the screen with a back press.
        /// </summary>
        void ViewModel_RinsePlanSavedSuccessfully(object sender, EventArgs e)
        {
            Activity.OnBackPressed();
        }

        void ViewModel_SaveRinsePlanFailed(object sender, string e)
        {
        }

        /// <summary>
        /// Opens notification selection with the current value. The chosen value goes into
        /// NotificationSelectedValue, which SetDefaultValuesForCreateView shows when the Create
        /// view is built.
        /// </summary>
        private void NotificationClickEvent(object sender, EventArgs e)
        {
            var notificationFragment = G7000NotificationSelectionFragment.CreateInstance(ViewModel.NotificationSelectedValue);

            notificationFragment.NotificationValueSelected += (s, ev) =>
            {
                ViewModel.NotificationSelectedValue = ev;
            };

            _navigationService.ReplaceFragment(notificationFragment);
        }

        /// <summary>
        /// The program popup opens only while program selection is editable. The options click
        /// below opens its popup without checking EditableFields; both pass the same key and id
        /// constants to ShowProgrammIntent.
        /// </summary>
        private void _programView_Click(object sender, EventArgs e)
        {
            if (ViewModel.EditableFields.Contains(Field.SelectingProgram))
            {
                var viewModel = ViewModel.GetProgramSelectionViewModel();
                ShowProgrammIntent(viewModel, typeof(G7000ProgramSelectionPopUp), ProgrammSelectionVMKey, ProgrammSelectionVMId);
            }
        }

        private void _optionsView_Click(object sender, EventArgs e)
        {
            var viewModel = ViewModel.GetUpdatedOptionsViewModel();
            ShowProgrammIntent(viewModel, typeof(G7000OptionsSelectionPopUp), ProgrammSelectionVMKey, ProgrammSelectionVMId);
        }

        /// <summary>
        /// An empty property name means everything changed and goes to _update_all, which acts only
        /// in Create and Edit, so in View such a change leaves the screen as it is. Create and Edit
        /// map named properties to targeted updates, and unknown names also go to _update_all. View
        /// reacts only to the plan, the extras and the loading state.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (String.IsNullOrEmpty(e.PropertyName))
            {
                _update_all();
                return;
            }

            if (_layoutOption == RinsePlanViewOptions.Create || _layoutOption == RinsePlanViewOptions.Edit)
            {
                switch (e.PropertyName)
                {
                    case nameof(ViewModelBase.IsDataLoading):
                        _update_IsDataLoading();
                        break;

                    case nameof(BaseMobileControlDeviceViewModel.Device):
                        _update_Device();
                        break;

                    case nameof(BaseMobileControlDeviceViewModel.EditableFields):
                    case nameof(BaseMobileControlDeviceViewModel.IsEditable):
                        _update_IsEditable();
                        break;

                    case nameof(BaseMobileControlDeviceViewModel.StartTime):
                    case nameof(BaseMobileControlDeviceViewModel.EndTime):
                        _update_Time();
                        break;

                    case nameof(BaseMobileControlDeviceViewModel.VisibleSections):
                    case nameof(BaseMobileControlDeviceViewModel.VisibleFields):
                        _update_IsEditable();
                        _update_Visibility();
                        break;

                    // Each of the three program properties refreshes both the program name and the
                    // duration, since the duration shown depends on the program.
                    case nameof(BaseRemoteStatusDeviceViewModel.ProgrammSelection):
                    case nameof(BaseRemoteStatusDeviceViewModel.SelectedProgramm):
                    case nameof(BaseRemoteStatusDeviceViewModel.ProgramId):
                        _update_SelectedProgram();
                        break;

                    case nameof(ViewModel.Extras):
                    case nameof(ViewModel.SelectedExtras):
                        _update_Extras();
                        break;

                    default:
                        _update_all();
                        break;
                }
            }

            if (_layoutOption == RinsePlanViewOptions.View)
            {
                switch (e.PropertyName)
                {
                    case "SelectedRinsePlan":
                    // The names of the plan's extras come with the appliance's extras, which may be
                    // read after the plan.
                    case nameof(ViewModel.Extras):
                        SetValuesForSelectedRinsePlan();
                        break;
                    case "IsDataLoading":
                        _update_IsDataLoading();
                        break;
                }
            }
        }

        /// <summary>
        /// After the user has set a time, both times come from the absolute values and the duration
        /// row is left as it is. Before that, start and end follow the view model's plain times,
        /// and the duration is refreshed too.
        /// </summary>
        private void _update_Time()
        {
            if (ViewModel.WasDelayTimePickerDragged)
            {
                _timeSelection.SetTime1(ViewModel.AbsoluteStartTime.FormatToNow());
                _timeSelection.SetTime2(ViewModel.AbsoluteEndTime.Format());
            }
            else
            { 
                _timeSelection.SetTime1(ViewModel.StartTime.FormatToNow());
                _timeSelection.SetTime2(ViewModel.EndTime.Format());
                _programDuration.SetValue(ViewModel.DurationLocalized);
            }
        }

        /// <summary>
        /// Runs from the loading state through editability and visibility to the values. View
        /// relies on SetValuesForSelectedRinsePlan instead and gets nothing here.
        /// </summary>
        protected override void _update_all()
        {
            if (_layoutOption == RinsePlanViewOptions.Create || _layoutOption == RinsePlanViewOptions.Edit)
            {
                _update_IsDataLoading();
                _update_IsEditable();
                _update_Visibility();
                _update_Time();
                _update_SelectedProgram();
                _update_Extras();
            }
        }

        private void _update_IsDataLoading()
        {
            if (ViewModel.IsDataLoading)
            {
                ShowLoadingDialog();
            }
            else
            {
                DismissLoadingDialog();
            }
        }

        void _update_SelectedProgram()
        {
            _programSelection.SetValue(ViewModel.SelectedProgramm);
            _programDuration.SetValue(ViewModel.DurationLocalized);
        }

        protected override void _update_Device()
        {
            _update_all();
        }

        /// <summary>
        /// The times stay editable when editing of either the start time or the next end time is
        /// allowed.
        /// </summary>
        private void _update_IsEditable()
        {
            _programSelection.SetIsEditable(ViewModel.EditableFields.Contains(Field.SelectingProgram));
            _optionSelection.SetIsEditable(ViewModel.EditableFields.Contains(Field.Extras));
            _timeSelection.SetIsEditable(ViewModel.EditableFields.Contains(Field.SelectStartTime) || ViewModel.EditableFields.Contains(Field.ProgNextTimeEnd));
        }

        void _update_Extras()
        {
            _optionSelection.SetValue(ViewModel.SelectedExtras);
        }

        /// <summary>
        /// Only the options row depends on field visibility. Visibility changes also re-run
        /// _update_IsEditable in ViewModel_PropertyChanged.
        /// </summary>
        protected override void _update_Visibility()
        {
            _optionSelection.Visibility = GetVisibilityForField(Field.Extras);
        }
    }
}

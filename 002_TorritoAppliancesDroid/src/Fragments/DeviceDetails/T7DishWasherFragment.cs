/*
 * Shows one dishwasher's details and lets the user act on it. OnCreateView inflates the layout,
 * looks up every child view and fills in the labels that stay fixed. SubscribeCallbacks and
 * UnSubscribeCallbacks attach and detach the same set of UI handlers. ViewModel_PropertyChanged
 * sends each view model change to a matching _update_ method, and _update_all runs them all for a
 * full refresh. User actions either call the view model, open a picker, popup or confirmation
 * dialog, or move to the order screen for a consumable.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.Droid.Enums;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.T7Dishwasher;
using Torrito.Appliances.Droid.Fragments.FinishOrder;
using Torrito.Appliances.Enums;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.Tx;
using Torrito.Application.Base;
using Torrito.Application.Base.Formatter;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.BaseViews;
using Torrito.Application.Droid.Base.Views;
using Torrito.Core.Common.Collections;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using System;
using System.ComponentModel;
using System.Linq;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// Screen for one dishwasher, bound to a T7DishWasherViewModel through the DeviceFragment base
    /// class, which also provides the property-change hook, the helpers for visibility and
    /// sections, and the navigation helpers used below.
    /// </summary>
    public class T7DishWasherFragment : DeviceFragment<T7DishWasherViewModel>, IDeviceDetailsView
    {
        /// <summary>
        /// Shows the view model's signal info lines, joined with a newline between entries.
        /// </summary>
        private SignalInfoView _signalInfo;
        private HeaderView _headerView;
        private HorizontalTitleValueView _programmView;
        private LinearLayout _programSection;
        private HeaderView _timeheaderView;
        private TimesView _timesView;
        private HorizontalTitleSwitchView _ecostartView;
        private HorizontalTitleValueView _durationView;
        private HorizontalTitleValueView _dosageView;
        private LinearLayout _timeSection;
        /// <summary>
        /// Container that holds exactly one of the two option views below at a time; _update_Extras
        /// decides which one.
        /// </summary>
        private LinearLayout _optionsView;
        /// <summary>
        /// Not part of the inflated layout; it is built in code in OnCreateView and only shows once
        /// _update_Extras adds it to _optionsView.
        /// </summary>
        private HorizontalTitleValueView _optionsViewHorizontal;
        private VerticalTitleValueView _optionsViewVertical;


        private HeaderView _furtherProgrammInfoHeader;
        private RatingView _energyRatingView;
        private RatingView _waterRatingView;
        private HorizontalTitleValueView _energyRatingLastProgView;
        private HorizontalTitleValueView _waterRatingLastProgView;

        private Button _startButton;
        private Button _stopButton;
        private Button _changeProgrammButton;
        private Button _openDoorButton;
        private HeaderView _detergentsHeader;
        /// <summary>
        /// Salt and rinse aid levels are shown read-only, while the tabs level can be edited
        /// through TabsCountDialogFragment.
        /// </summary>
        private FillLevelView _fillLevelsSalt;
        private FillLevelView _fillLevelsRinseAid;
        private FillLevelView _fillLevelsTabs;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the view is returned to the fragment system, which
            // attaches it to the container itself.
            View view = inflater.Inflate(Resource.Layout.devicedetails_extended_t7_dishwasher, container, false);

            _signalInfo = view.FindViewById<SignalInfoView>(Resource.Id.dishwasher_signalinfo);
            // ScrollViewContainer and LoadingIndicator belong to the base class and are assigned
            // here so the base can use them.
            ScrollViewContainer = view.FindViewById<ScrollView>(Resource.Id.dishwasher_main_view);
            LoadingIndicator = view.FindViewById<Torrito.Application.Droid.Base.LoadingView>(Resource.Id.loading_view);

            _programSection = view.FindViewById<LinearLayout>(Resource.Id.program_section_container);
            _headerView = view.FindViewById<HeaderView>(Resource.Id.dishwasher_prog_header);
            _programmView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_prog_selection);
            _optionsView = view.FindViewById<LinearLayout>(Resource.Id.dishwasher_options_selection);
            // Both option views get the fragment's Context and stay alive for the fragment's
            // lifetime, so they can be swapped in and out of _optionsView without being rebuilt.
            _optionsViewHorizontal = new HorizontalTitleValueView(Context);
            _optionsViewVertical = new VerticalTitleValueView(Context);
            _dosageView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_dosage);

            _timeSection = view.FindViewById<LinearLayout>(Resource.Id.time_section_container);
            _timeheaderView = view.FindViewById<HeaderView>(Resource.Id.dishwasher_time_header);
            _timesView = view.FindViewById<TimesView>(Resource.Id.dishwasher_time_selection);
            _durationView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_detail_durationview);
            _ecostartView = view.FindViewById<HorizontalTitleSwitchView>(Resource.Id.dishwasher_detail_ecostartview);


            _furtherProgrammInfoHeader = view.FindViewById<HeaderView>(Resource.Id.dishwasher_further_programminfo_header);
            _energyRatingView = view.FindViewById<RatingView>(Resource.Id.dishwasher_engergyfeedback);
            _waterRatingView = view.FindViewById<RatingView>(Resource.Id.dishwasher_waterfeedback);
            _energyRatingLastProgView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_engergyfeedback_lastprog);
            _waterRatingLastProgView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.dishwasher_waterfeedback_lastprog);


            _detergentsHeader = view.FindViewById<HeaderView>(Resource.Id.dishwasher_filllevels_header);
            _fillLevelsTabs = view.FindViewById<FillLevelView>(Resource.Id.dishwasher_filllevels_tabs);
            _fillLevelsRinseAid = view.FindViewById<FillLevelView>(Resource.Id.dishwasher_filllevels_rinseaid);
            _fillLevelsSalt = view.FindViewById<FillLevelView>(Resource.Id.dishwasher_filllevels_salt);


            _startButton = view.FindViewById<Button>(Resource.Id.dishwasher_split_startbutton);
            _stopButton = view.FindViewById<Button>(Resource.Id.dishwasher_split_stopbutton);
            _changeProgrammButton = view.FindViewById<Button>(Resource.Id.dishwasher_split_changeprogrambutton);
            _openDoorButton = view.FindViewById<Button>(Resource.Id.dishwasher_dooraction);

            // These headers and keys are set once. The ecostart key and the time headers are set
            // again in _update_DishWasherDetails, because their text follows the current details.
            _timeheaderView.SetHeader(ViewModel.SectionHeaderTime);
            _headerView.SetHeader(ViewModel.SectionHeaderProgram);
            _furtherProgrammInfoHeader.SetHeader(ViewModel.SectionHeaderFurtherProgrammeInfo);

            _programmView.SetKey(ViewModel.ProgramTitle);
            _timesView.SetHeader1(ViewModel.StartTimeTitle);
            _timesView.SetHeader2(ViewModel.EndTimeTitle);
            _durationView.SetKey(ViewModel.DurationTitle);
            _optionsViewHorizontal.SetKey(ViewModel.FurtherOptionsTitle);
            _optionsViewVertical.SetKey(ViewModel.FurtherOptionsTitle);
            _energyRatingView.SetKey(ViewModel.EnergyTitle);
            _waterRatingView.SetKey(ViewModel.WaterTitle);
            _energyRatingLastProgView.SetKey(ViewModel.EnergyTitle);
            _waterRatingLastProgView.SetKey(ViewModel.WaterTitle);
            _ecostartView.SetKey(ViewModel.AvailableProgramOptionTranslation);
            _detergentsHeader.SetHeader(ViewModel.FillLevelsHeader);


            // Each fill level view records its ProductType. The order button handlers later read
            // that value back, so the type set here decides which product gets ordered.
            _fillLevelsSalt.SetHeader(ViewModel.SaltTitle)
                .SetResource(Resource.Drawable.ic_consumables_salt_00)
                .SetProductType(ProductType.Salt)
                .SetIsEditable(false);
            _fillLevelsRinseAid.SetHeader(ViewModel.RinseAidTitle)
                .SetResource(Resource.Drawable.ic_consumables_rinseaid_00)
                .SetProductType(ProductType.RinseAid)
                .SetIsEditable(false);
            _fillLevelsTabs.SetHeader(ViewModel.TabsTitle)
                .SetResource(Resource.Drawable.ic_consumables_tabs)
                .SetProductType(ProductType.Detergent)
                .SetIsEditable(true);

            // The feedback value is cast to float before the division, so 75 becomes 0.75 and is
            // not cut to 0 as integer division would do.
            _energyRatingView.SetRating((float)ViewModel.EcoFeedbackEnergy / 100);
            _waterRatingView.SetRating((float)ViewModel.EcoFeedbackWater / 100);

            _startButton.Text = ViewModel.StartLabel;
            _stopButton.Text = ViewModel.StopLabel;
            _changeProgrammButton.Text = ViewModel.ChangeProgramLabel;
            _openDoorButton.Text = ViewModel.OpenDoorLabel;

            return view;
        }

        /// <summary>
        /// Every += here has a matching -= in UnSubscribeCallbacks. A handler added in only one of
        /// the two would fire twice after the next subscribe or would stay attached to detached
        /// views.
        /// </summary>
        protected override void SubscribeCallbacks()
        {
            _openDoorButton.Click += OpenDoorClick;
            _programmView.Click += ProgrammView_Click;
            // The click handlers go on the two inner time layouts, so the start and end times open
            // separate pickers.
            _timesView.Time1Layout.Click += startTime_Click;
            _timesView.Time2Layout.Click += endTime_Click;
            _ecostartView.SwitchValueChanged += _ecoStartView_SwitchView_CheckedChange;
            // Both option views share one handler because only one of them is in the layout at a
            // time.
            _optionsViewHorizontal.Click += _optionView_Click;
            _optionsViewVertical.Click += _optionView_Click;

            _fillLevelsTabs.OpenEditFillLevelValue += fillLevelTabsOverflow_Click;
            _fillLevelsSalt.OrderButtonPressed += _fillLevelsSalt_OrderButtonPressed;
            _fillLevelsRinseAid.OrderButtonPressed += _fillLevelsRinseAid_OrderButtonPressed;
            _fillLevelsTabs.OrderButtonPressed += _fillLevelsTabs_OrderButtonPressed;

            _startButton.Click += _startButton_Click;
            _stopButton.Click += _stopButton_Click;
            _changeProgrammButton.Click += _changeProgramButton_Click;
        }

        /// <summary>
        /// Mirrors SubscribeCallbacks one for one, using the same handler methods, so each -=
        /// removes the delegate that was added.
        /// </summary>
        protected override void UnSubscribeCallbacks()
        {
            _openDoorButton.Click -= OpenDoorClick;
            _programmView.Click -= ProgrammView_Click;
            _timesView.Time1Layout.Click -= startTime_Click;
            _timesView.Time2Layout.Click -= endTime_Click;
            _ecostartView.SwitchValueChanged -= _ecoStartView_SwitchView_CheckedChange;
            _optionsViewHorizontal.Click -= _optionView_Click;
            _optionsViewVertical.Click -= _optionView_Click;

            _fillLevelsTabs.OpenEditFillLevelValue -= fillLevelTabsOverflow_Click;
            _fillLevelsSalt.OrderButtonPressed -= _fillLevelsSalt_OrderButtonPressed;
            _fillLevelsRinseAid.OrderButtonPressed -= _fillLevelsRinseAid_OrderButtonPressed;
            _fillLevelsTabs.OrderButtonPressed -= _fillLevelsTabs_OrderButtonPressed;

            _startButton.Click -= _startButton_Click;
            _stopButton.Click -= _stopButton_Click;
            _changeProgrammButton.Click -= _changeProgramButton_Click;
        }

        /// <summary>
        /// The base handler runs first. Then the property name picks the narrowest refresh; names
        /// not listed here get no extra work in this fragment.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                // Visibility and editability are refreshed together, because hiding or showing
                // fields changes which time controls should be editable.
                case nameof(T7DishWasherViewModel.VisibleSections):
                case nameof(T7DishWasherViewModel.VisibleFields):
                    _update_Visibility();
                    _update_IsEditable();
                    break;
                // Any change to the details object, or to the device as a whole, triggers a full
                // refresh.
                case nameof(T7DishWasherViewModel.DishWasherDetails):
                case nameof(T7DishWasherViewModel.DeviceDetails):
                    _update_all();
                    break;
                case nameof(T7DishWasherViewModel.EditableFields):
                case nameof(T7DishWasherViewModel.IsEditable):
                    _update_IsEditable();
                    break;
                case nameof(T7DishWasherViewModel.StartTime):
                case nameof(T7DishWasherViewModel.EndTime):
                    _update_time();
                    break;
                case nameof(T7DishWasherViewModel.Extras):
                case nameof(T7DishWasherViewModel.SelectedExtras):
                    _update_Extras();
                    break;
                case nameof(T7DishWasherViewModel.TabCount):
                    _update_tabCount();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// _optionsView is emptied before a child is added, because Android throws when a view that
        /// already has a parent is added again. A vertical layout is used when extras are selected
        /// and a horizontal one otherwise. Both views get the value, so whichever one is swapped in
        /// later already shows the current text.
        /// </summary>
        private void _update_Extras()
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
            _optionsViewVertical.SetValue(ViewModel.SelectedExtras);
            _optionsViewHorizontal.SetValue(ViewModel.SelectedExtras);
        }

        /// <summary>
        /// The start time is formatted relative to now, while the end time uses the plain format.
        /// </summary>
        private void _update_time()
        {
            _timesView.SetTime1(ViewModel.StartTime.FormatToNow());
            _timesView.SetTime2(ViewModel.EndTime.Format());
        }

        protected override void _update_Visibility()
        {
            // The program and time sections are laid out as visible only while the device is
            // waiting to start or running.
            var visibleSection = ViewModel.DeviceIsWaitingToStart || ViewModel.DeviceIsRunning ;
            UpdateSectionsLayout(visibleSection, _programSection, _timeSection);

            SetVisibility(_headerView, ProgramSectionVisible());
            _signalInfo.Visibility = GetVisibilityForField(Field.SignalInfo);
            _programmView.Visibility = GetVisibilityForField(Field.Program);
            // Options need two things to show: the Options field must be visible and
            // IsExtraVisibleByState must be true. If either is false, the options are gone.
            _optionsView.Visibility = (!ViewModel.VisibleFields.Contains(Field.Options) || !ViewModel.IsExtraVisibleByState()) ? ViewStates.Gone : ViewStates.Visible;
            // Dosage depends only on HasExternalDetergent, not on VisibleFields.
            _dosageView.Visibility = (ViewModel.HasExternalDetergent) ? ViewStates.Visible : ViewStates.Gone;

            SetVisibility(_timeheaderView, TimingSectionVisible());
            _durationView.Visibility = GetVisibilityForField(Field.Duration);
            _timesView.Visibility = GetVisibilityForField(Field.StartEndTime);
            // The ecostart switch is gone whenever the timing section is hidden, even when
            // StartOptions is a visible field.
            _ecostartView.Visibility = TimingSectionVisible() ? GetVisibilityForField(Field.StartOptions) : ViewStates.Gone;

            SetVisibility(_furtherProgrammInfoHeader, ProgramInfoSectionVisible());
            _waterRatingView.Visibility = GetVisibilityForField(Field.EnergyWaterEstimated);
            _energyRatingView.Visibility = GetVisibilityForField(Field.EnergyWaterEstimated);
            // The water and energy values of the last programme show when either the current
            // consumption field or the last-programme field is visible.
            _waterRatingLastProgView.Visibility = (
                ViewModel.VisibleFields.Contains(Field.EnergyWaterConsumptionCurrent) ||
                ViewModel.VisibleFields.Contains(Field.EnergyWaterLastProg)
                ) ? ViewStates.Visible : ViewStates.Gone;
            _energyRatingLastProgView.Visibility = (
                ViewModel.VisibleFields.Contains(Field.EnergyWaterConsumptionCurrent) ||
                ViewModel.VisibleFields.Contains(Field.EnergyWaterLastProg)
                ) ? ViewStates.Visible : ViewStates.Gone;

            SetVisibility(_detergentsHeader, ConsumablesVisible());
            _fillLevelsSalt.Visibility = GetVisibilityForField(Field.ConsumablesSalt);
            _fillLevelsRinseAid.Visibility = GetVisibilityForField(Field.ConsumablesRinseAid);
            _fillLevelsTabs.Visibility = GetVisibilityForField(Field.ConsumablesTabs);

            _startButton.Visibility = GetVisibilityForField(Field.StartButton);
            _stopButton.Visibility = GetVisibilityForField(Field.StopButton);
            _changeProgrammButton.Visibility = GetVisibilityForField(Field.ChangeProgramButton);
            _openDoorButton.Visibility = GetVisibilityForField(Field.OpenDoorButton);
            // Editability is applied again after visibility, so fields that have just appeared
            // also get the right editable state.
            _update_IsEditable();
        }

        /// <summary>
        /// Refreshes both eco ratings (value / 100, as in OnCreateView) and the consumption of the
        /// last programme.
        /// </summary>
        private void _update_protocolDishwasher()
        {
            _waterRatingView.SetRating((float)ViewModel.EcoFeedbackWater / 100);
            _energyRatingView.SetRating((float)ViewModel.EcoFeedbackEnergy / 100);

            _waterRatingLastProgView.SetValue(ViewModel.WaterConsumptionLastProg);
            _energyRatingLastProgView.SetValue(ViewModel.EnergyConsumptionLastProg);
        }

        private void _update_tabCount()
        {
            _fillLevelsTabs.SetValue(ViewModel.TabCount);
        }

        /// <summary>
        /// Picks the home or the pro product access type for each consumable from
        /// GlobalAppConfiguration.IsHome. An order button is enabled only if the device's
        /// ProductList has an entry with that access type.
        /// </summary>
        private void _update_AddToBasket()
        {
            var saltType = GlobalAppConfiguration.IsHome ? ShopProductAccessTypeEnum.DishwasherSaltHome : ShopProductAccessTypeEnum.DishWasherSaltPro61;
            var rinseAidType = GlobalAppConfiguration.IsHome ? ShopProductAccessTypeEnum.DishwasherRinseAidHome : ShopProductAccessTypeEnum.DishWasherRinseAidPro40;
            var tabsType = GlobalAppConfiguration.IsHome ? ShopProductAccessTypeEnum.DishwasherTabsHome : ShopProductAccessTypeEnum.DishWasherTabsPro12;

            // The null-conditional chain with ?? false disables all three order buttons when the
            // view model, the device or its product list is null.
            var saltPresents = ViewModel?.Device?.ProductList?.Any(d => d.AccessType == saltType) ?? false;
            var rinseAidPresents = ViewModel?.Device?.ProductList?.Any(d => d.AccessType == rinseAidType) ?? false;
            var tabsPresents = ViewModel?.Device?.ProductList?.Any(d => d.AccessType == tabsType) ?? false;


            _fillLevelsSalt.SetOrderButtonIsEnabled(saltPresents);
            _fillLevelsRinseAid.SetOrderButtonIsEnabled(rinseAidPresents);
            _fillLevelsTabs.SetOrderButtonIsEnabled(tabsPresents);
        }

        /// <summary>
        /// The program, option and ecostart controls follow EditableFields directly. The time
        /// controls follow a chain where the first match wins. If ecostart is on, only the end time
        /// is editable. Otherwise, StartEndTime makes both editable. Otherwise, RemainingStartTime
        /// unlocks the left time and ProgramElapsedTime the right one. With none of these, both are
        /// locked. For example, with only RemainingStartTime listed and ecostart off, the left time
        /// is editable and the right one is not.
        /// </summary>
        private void _update_IsEditable()
        {
            _programmView.SetIsEditable(ViewModel.EditableFields.Contains(Field.Program));
            _optionsViewHorizontal.SetIsEditable(ViewModel.EditableFields.Contains(Field.Options));
            _optionsViewVertical.SetIsEditable(ViewModel.EditableFields.Contains(Field.Options));
            _ecostartView.SetIsEditable(ViewModel.EditableFields.Contains(Field.StartOptions));

            if (_timesView != null && _ecostartView.IsChecked)
            {
                _timesView.SetEditableLeft(false);
                _timesView.SetEditableRight(true);
            }
            else if (ViewModel.EditableFields.Contains(Field.StartEndTime))
            {
                _timesView.SetIsEditable(true);
            }
            else if (ViewModel.EditableFields.Contains(Field.ProgramElapsedTime) ||    //endtime
                     ViewModel.EditableFields.Contains(Field.RemainingStartTime))  //starttime
            {
                _timesView.SetEditableLeft(ViewModel.EditableFields.Contains(Field.RemainingStartTime));
                _timesView.SetEditableRight(ViewModel.EditableFields.Contains(Field.ProgramElapsedTime));
            }
            else
            {
                _timesView.SetIsEditable(false);
            }
        }

        private void _update_device()
        {
            _update_all();
        }

        private void _update_DishWasherDetails()
        {
            // Each entry of SignalInfoText gets its own line in the signal view.
            _signalInfo.SignalInfoText = string.Join("\n", ViewModel.SignalInfoText);
            _ecostartView.SetKey(ViewModel.AvailableProgramOptionTranslation);
            _programmView.SetValue(ViewModel.SelectedProgramm);
            _timesView.SetHeader1(ViewModel.StartTimeTitle);
            _timesView.SetHeader2(ViewModel.EndTimeTitle);
            // Uses the same formatting as _update_time, so both paths show the times the same way.
            _timesView.SetTime1(ViewModel.StartTime.FormatToNow());
            _timesView.SetTime2(ViewModel.EndTime.Format());



            _energyRatingView.SetRating((float)ViewModel.EcoFeedbackEnergy / 100);
            _waterRatingView.SetRating((float)ViewModel.EcoFeedbackWater / 100);
            // Rinse aid, salt and tabs levels are all refreshed here. TabCount alone is refreshed
            // again by _update_tabCount.
            _fillLevelsRinseAid.SetValue(ViewModel.RinseAidLevel);
            _fillLevelsSalt.SetValue(ViewModel.SaltLevel);
            _fillLevelsTabs.SetValue(ViewModel.TabCount);
            _optionsViewHorizontal.SetValue(ViewModel.SelectedExtras);
            _optionsViewVertical.SetValue(ViewModel.SelectedExtras);
            _waterRatingLastProgView.SetValue(ViewModel.WaterConsumptionLastProg);
            _energyRatingLastProgView.SetValue(ViewModel.EnergyConsumptionLastProg);

            // Duration uses the localized text from the view model, not a value formatted here.
            _durationView.SetValue(ViewModel.DurationLocalized);
            // Runs last, so _optionsView holds the right option view for the SelectedExtras just
            // set.
            _update_Extras();
        }

        /// <summary>
        /// Start and stop both go through the confirmation dialog; the flag tells it which action
        /// to run.
        /// </summary>
        private void _startButton_Click(object sender, EventArgs e)
        {
            ShowAlert(true);
        }

        private void _stopButton_Click(object sender, EventArgs e)
        {
            ShowAlert(false);
        }

        /// <summary>
        /// This button calls DelayedStartAbort on the view model without asking for confirmation.
        /// </summary>
        private void _changeProgramButton_Click(object sender, EventArgs e)
        {
            ViewModel.DelayedStartAbort();
        }

        /// <summary>
        /// The confirmation dialog gets its texts from localization keys. The positive button
        /// starts or stops the programme depending on startClicked. The negative button has an
        /// empty handler, so it only closes the dialog.
        /// </summary>
        private void ShowAlert(bool startClicked)
        {
            var supportBuilder = new Torrito.Application.Droid.Base.Views.SupportAlertDialog(Activity);
            supportBuilder.SetMessage("APP__ACTIONCONFIRMATION_ALERT_DESCRIPTION__INFO".Localize());
            supportBuilder.SetPositiveButton("APP__ACTIONCONFIRMATION_BUTTON_GRANT2__INFO".Localize(), async (sender2, e2) => {
                if (startClicked)
                {
                    ViewModel.StartProgramm();
                }
                else
                {
                    ViewModel.StopProgramm();
                }
            });
            supportBuilder.SetNegativeButton("APP__ACTIONCONFIRMATION_BUTTON_CANCEL2__INFO".Localize(), (sender2, e2) => { });
            supportBuilder.Show();
        }

        /// <summary>
        /// Builds the options view model and opens T7OptionsSelectionPopUp. It passes the same key
        /// names that the program selection uses.
        /// </summary>
        private void _optionView_Click(object sender, EventArgs e)
        {
            var vm = ViewModel.GetUpdatedOptionsViewModel();

            ShowProgrammIntent(vm, typeof(T7OptionsSelectionPopUp), "ProgrammSelectionVMKey", "ProgrammSelectionVMId");
        }

        /// <summary>
        /// async void because it is an event handler. It awaits the door opening call on the view
        /// model.
        /// </summary>
        private async void OpenDoorClick(object sender, EventArgs e)
        {
            await ViewModel.OpenDoorAsync();
        }

        private void ProgrammView_Click(object sender, EventArgs e)
        {
            // The program selection view model uses Int64 values.
            ProgrammSelectionViewModel<Int64> vm = ViewModel.GetProgramSelectionViewModel();

            ShowProgrammIntent(vm, typeof(T7ProgrammSelectionPopUp), "ProgrammSelectionVMKey", "ProgrammSelectionVMId");
        }

        /// <summary>
        /// Opens a dialog bound to the whole view model, with the tag "TabCount". If the dialog
        /// changes TabCount, the TabCount case in ViewModel_PropertyChanged refreshes the tabs
        /// view.
        /// </summary>
        private void fillLevelTabsOverflow_Click(object sender, EventArgs e)
        {
            var fragment = new TabsCountDialogFragment(ViewModel);
            fragment.Show(FragmentManager, nameof(ViewModel.TabCount));
        }

        /// <summary>
        /// Each order button sends the ProductType that was set on its view in OnCreateView.
        /// </summary>
        private void _fillLevelsTabs_OrderButtonPressed(object sender, EventArgs e)
        {
            NavigateToFinishOrderFragment(_fillLevelsTabs.ProductType);
        }

        private void _fillLevelsSalt_OrderButtonPressed(object sender, EventArgs e)
        {
            NavigateToFinishOrderFragment(_fillLevelsSalt.ProductType);
        }

        private void _fillLevelsRinseAid_OrderButtonPressed(object sender, EventArgs e)
        {
            NavigateToFinishOrderFragment(_fillLevelsRinseAid.ProductType);
        }

        /// <summary>
        /// The picker starts at the current start time's hours and minutes. The chosen time goes to
        /// HandleStartTimeSet.
        /// </summary>
        private void startTime_Click(object sender, EventArgs e)
        {
            var dpg = new DelayStartTimePicker(Context, HandleStartTimeSet, ViewModel.StartTime.Hours, ViewModel.StartTime.Minutes, "APP__TIMEPICKER_DIALOG_START_TIME");
            dpg.Show();
        }

        /// <summary>
        /// Same as startTime_Click but seeded from EndTime, with the result going to
        /// HandleEndTimeSet.
        /// </summary>
        private void endTime_Click(object sender, EventArgs e)
        {
            var dpg = new DelayStartTimePicker(Context, HandleEndTimeSet, ViewModel.EndTime.Hours, ViewModel.EndTime.Minutes, "APP__TIMEPICKER_DIALOG_START_TIME");
            dpg.Show();
        }

        /// <summary>
        /// Seconds are set to zero, so picking 21:30 gives a TimeSpan of 21:30:00 for
        /// SelectStartTime.
        /// </summary>
        private void HandleStartTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            TimeSpan start = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.SelectStartTime(start);
        }

        private void HandleEndTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Same building step as for the start time; picking 06:05 gives 06:05:00 for
            // SelectEndTime.
            TimeSpan end = new TimeSpan(e.HourOfDay, e.Minute, 0);
            ViewModel.SelectEndTime(end);
        }

        /// <summary>
        /// The new switch state is not passed on. The handler sends AvailableProgramOption to
        /// SetStartOption whichever way the switch moved.
        /// </summary>
        private void _ecoStartView_SwitchView_CheckedChange(object sender, bool switchStateOn)
        {
            ViewModel.SetStartOption(ViewModel.AvailableProgramOption);
        }

        /// <summary>
        /// Runs in this order: values first, then the tab count, then visibility (which also
        /// applies editability), then the eco ratings, and last the order button states taken from
        /// the device's product list.
        /// </summary>
        protected override void _update_all()
        {
            _update_DishWasherDetails();
            _update_tabCount();
            _update_Visibility();
            _update_protocolDishwasher();
            _update_AddToBasket();
        }

        /// <summary>
        /// Refreshing the device does the same full refresh as _update_all.
        /// </summary>
        protected override void _update_Device()
        {
            _update_all();
        }

        /// <summary>
        /// Creates the order screen for this device's FabricationNumber and the chosen product
        /// type, and hands it to the hosting activity as an IDetailsNavigator.
        /// </summary>
        private void NavigateToFinishOrderFragment(ProductType productType)
        {
            var fragment = FinishOrderFragment.CreateInstance(FabricationNumber,productType);

            var navigator = Activity as IDetailsNavigator;
            if (Activity != null)
            {
                navigator.NavigateToDetailFragment(fragment, false);
            }
        }
    }
}

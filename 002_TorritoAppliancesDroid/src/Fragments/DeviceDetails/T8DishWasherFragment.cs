/*
 * Displays and controls one dishwasher's details screen, bound to a dishwasher view model.
 * OnCreateView finds the child views, fills their titles once from the view model and picks the
 * layout of the options row. SubscribeCallbacks and UnSubscribeCallbacks attach and detach the
 * same set of handlers. ViewModel_PropertyChanged sends each change notification, by property
 * name, to one of the _update_ helpers; _update_all chains values, tab count, visibility and order
 * buttons. User actions either call the view model directly, open a confirmation dialog, a time
 * picker or a popup, or navigate to ordering, with the route depending on the session locale.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.T8Dishwasher;
using Torrito.Appliances.Droid.Fragments.FinishOrder;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.Tx;
using Torrito.Application.Base;
using Torrito.Application.Base.Formatter;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Application.Droid.Base.Views;
using Torrito.Core.Model;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.BaseViews;
namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// The helpers called here but not declared in this class, such as SetVisibility,
    /// GetVisibilityForField, ShowProgrammIntent, FabricationNumber and the section-visibility
    /// queries, are members inherited from DeviceFragment.
    /// </summary>
    public class T8DishWasherFragment : DeviceFragment<T8DishWasherViewModel>, IDeviceDetailsView
    {
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            // Passing false for attachToRoot means the container only supplies layout parameters;
            // the returned view is attached by the fragment machinery, not by Inflate.
            var view = inflater.Inflate(Resource.Layout.devicedetails_extended_t8_dishwasher, container, false);

            // Hands the scroll container and loading view to properties the fragment inherits
            // rather than to fields of this class.
            this.ScrollViewContainer = view.FindViewById<ScrollView>(Resource.Id.dishwasher_main_view);
            this.LoadingIndicator = view.FindViewById<LoadingView>(Resource.Id.loading_view);

            _programSection = view.FindViewById<LinearLayout>(Resource.Id.program_section_container);
            _headerView = view.FindViewById<Torrito.Application.Droid.BaseViews.HeaderView>(Resource.Id.dishwasher_prog_header);
            _programmView = view.FindViewById<Torrito.Application.Droid.BaseViews.HorizontalTitleValueView>(Resource.Id.dishwasher_prog_selection);
            _optionsView = view.FindViewById<LinearLayout>(Resource.Id.dishwasher_options_selection);
            // These two options views are built in code, not found in the layout, because
            // _update_Extras places exactly one of them inside _optionsView; both must exist
            // before that call below.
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
            _fillLevelsDetergent = view.FindViewById<FillLevelView>(Resource.Id.dishwasher_filllevels_detergent);

            _startButton = view.FindViewById<Button>(Resource.Id.dishwasher_split_startbutton);
            _stopButton = view.FindViewById<Button>(Resource.Id.dishwasher_split_stopbutton);
            _changeProgrammButton = view.FindViewById<Button>(Resource.Id.dishwasher_split_changeprogrambutton);

            // Runs before any title is set so _optionsView already holds a child; it reads
            // HasSelectedExtras and SelectedExtras, so ViewModel must be usable at view creation.
            _update_Extras();

            // Titles are read from the view model only here, except the two time headers, which
            // _update_DishWasherDetails sets again.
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
            _ecostartView.SetKey(ViewModel.EcoStartText);
            _dosageView.SetKey(ViewModel.DosageOptionsTitle);

            _detergentsHeader.SetHeader(ViewModel.FillLevelsHeader);
            // The ProductType set in each chain is what the order-button handlers read back later.
            // Only tabs and detergent are made editable, matching the two OpenEditFillLevelValue
            // subscriptions.
            _fillLevelsSalt.SetHeader(ViewModel.SaltTitle).SetResource(Resource.Drawable.ic_consumables_salt_00).SetProductType(ProductType.Salt).SetIsEditable(false);
            _fillLevelsRinseAid.SetHeader(ViewModel.RinseAidTitle).SetResource(Resource.Drawable.ic_consumables_rinseaid_00).SetProductType(ProductType.RinseAid).SetIsEditable(false);
            _fillLevelsTabs.SetHeader(ViewModel.TabsTitle).SetResource(Resource.Drawable.ic_consumables_tabs).SetProductType(ProductType.Tabs).SetIsEditable(true);
            _fillLevelsDetergent.SetHeader(ViewModel.DetergentTitle).SetResource(Resource.Drawable.devicedetails_detergent).SetProductType(ProductType.Detergent).SetIsEditable(true);

            // Ratings are filled here and in _update_DishWasherDetails, but _update_Visibility
            // sets both rating views to Gone.
            _energyRatingView.SetRating(ViewModel.EcoFeedbackEnergy);
            _waterRatingView.SetRating(ViewModel.EcoFeedbackWater);
            _startButton.Text = ViewModel.StartLabel;
            _stopButton.Text = ViewModel.StopLabel;
            _changeProgrammButton.Text = ViewModel.ChangeProgramLabel;
            // The eco start row is hidden here and no code in this class makes it visible again.
            _ecostartView.Visibility = ViewStates.Gone;

            return view;
        }

        /// <summary>
        /// Every handler added here is removed in UnSubscribeCallbacks; keep both lists in step,
        /// because a C# event handler added twice is invoked twice.
        /// </summary>
        protected override void SubscribeCallbacks()
        {
            _programmView.Click += _programmView_Click;
            _timesView.Time1Layout.Click += startTime_Click;
            _timesView.Time2Layout.Click += endTime_Click;
            // Both options views share one handler since only one of them is in the layout at any
            // time.
            _optionsViewHorizontal.Click += _optionView_Click;
            _optionsViewVertical.Click += _optionView_Click;
            // Tabs and detergent also raise OpenEditFillLevelValue; salt and rinse aid wire only
            // their order buttons.
            _fillLevelsTabs.OpenEditFillLevelValue += fillLevelTabsOverflow_Click;
            _fillLevelsTabs.OrderButtonPressed += _fillLevelsTabs_OrderButtonPressed;
            _fillLevelsSalt.OrderButtonPressed += _fillLevelsSalt_OrderButtonPressed;
            _fillLevelsRinseAid.OrderButtonPressed += _fillLevelsRinseAid_OrderButtonPressed;
            _fillLevelsDetergent.OrderButtonPressed += _fillLevelsDetergent_OrderButtonPressed;
            _fillLevelsDetergent.OpenEditFillLevelValue += detergentLevelView_Click;
            _startButton.Click += _startButton_Click;
            _stopButton.Click += _stopButton_Click;
            _changeProgrammButton.Click += _changeProgramButton_Click;
        }

        /// <summary>
        /// Each -= removes one matching subscription, so removal order is irrelevant; only the set
        /// must match SubscribeCallbacks.
        /// </summary>
        protected override void UnSubscribeCallbacks()
        {
            _programmView.Click -= _programmView_Click;
            _timesView.Time1Layout.Click -= startTime_Click;
            _timesView.Time2Layout.Click -= endTime_Click;
            _optionsViewHorizontal.Click -= _optionView_Click;
            _optionsViewVertical.Click -= _optionView_Click;
            _fillLevelsTabs.OpenEditFillLevelValue -= fillLevelTabsOverflow_Click;
            _fillLevelsSalt.OrderButtonPressed -= _fillLevelsSalt_OrderButtonPressed;
            _fillLevelsRinseAid.OrderButtonPressed -= _fillLevelsRinseAid_OrderButtonPressed;
            _fillLevelsTabs.OrderButtonPressed -= _fillLevelsTabs_OrderButtonPressed;
            _fillLevelsDetergent.OrderButtonPressed -= _fillLevelsDetergent_OrderButtonPressed;
            _fillLevelsDetergent.OpenEditFillLevelValue -= detergentLevelView_Click;
            _startButton.Click -= _startButton_Click;
            _stopButton.Click -= _stopButton_Click;
            _changeProgrammButton.Click -= _changeProgramButton_Click;
        }

        /// <summary>
        /// The base handler runs first, then the property name is matched against string literals;
        /// a name not listed causes no update here. Example: "StartTime" changes only the two time
        /// labels through _update_time, while "DeviceDetails" or "DishWasherDetails" redraws
        /// everything through _update_all.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                case "DeviceDetails":
                    {
                        _update_all();
                        break;
                    }
                case "VisibleFields":
                case "VisibleSections":
                    {
                        // A change in shown fields can change which ones are interactive, so
                        // editability is refreshed as well.
                        _update_Visibility();
                        _update_IsEditable();
                        break;
                    }
                case "EditableFields":
                case "IsEditable":
                    {
                        _update_IsEditable();
                        break;
                    }
                case "StartTime":
                case "EndTime":
                    {
                        _update_time();
                        break;
                    }
                case "DishWasherDetails":
                    {
                        _update_all();
                        break;
                    }
                // "TabCount" and "Extras" are handled identically: only the tabs fill level is
                // refreshed.
                case "TabCount":
                    {
                        _update_tabcount();

                        break;
                    }
                case "Extras":
                    {
                        _update_tabcount();

                        break;
                    }
            }
        }

        /// <summary>
        /// Chooses the vertical options view when extras are selected and the horizontal one
        /// otherwise. RemoveAllViews comes first because Android throws when a view that already
        /// has a parent is added again, and it keeps the container from holding both views.
        /// </summary>
        private void _update_Extras()
        {
            _optionsView.RemoveAllViews();
            if (ViewModel.HasSelectedExtras)
            {
                _optionsView.AddView(_optionsViewVertical);
            }

            else {
                _optionsView.AddView(_optionsViewHorizontal);
            }


            // Both views receive the value, so whichever is swapped in on a later call is already
            // current.
            _optionsViewVertical.SetValue(ViewModel.SelectedExtras);
            _optionsViewHorizontal.SetValue(ViewModel.SelectedExtras);

            _optionsView.Invalidate();
        }

        /// <summary>
        /// Uses the same formatting pair as _update_DishWasherDetails: FormatToNow for start,
        /// Format for end, so both paths show the times alike.
        /// </summary>
        private void _update_time()
        {
            _timesView.SetTime1(ViewModel.StartTime.FormatToNow());
            _timesView.SetTime2(ViewModel.EndTime.Format());
        }

        /// <summary>
        /// Sets visibility per section header and field. Headers follow the section queries; most
        /// fields follow GetVisibilityForField; detergent-related rows follow HasExternalDetergent.
        /// </summary>
        protected override void _update_Visibility()
        {
            SetVisibility(_headerView, ProgramSectionVisible());
            // The options row is hidden when Options is not in VisibleFields or when
            // IsExtraVisibleByState returns false; both must hold to show it.
            _optionsView.Visibility = (!this.ViewModel.VisibleFields.Contains(Field.Options) || !this.ViewModel.IsExtraVisibleByState()) ? ViewStates.Gone : ViewStates.Visible;
            _dosageView.Visibility = this.ViewModel.HasExternalDetergent ? ViewStates.Visible : ViewStates.Gone;

            SetVisibility(_timeheaderView, TimingSectionVisible());
            _timesView.Visibility = GetVisibilityForField(Field.StartEndTime);
            _durationView.Visibility = GetVisibilityForField(Field.Duration);

            SetVisibility(_furtherProgrammInfoHeader, ProgramInfoSectionVisible());
            // All four rating views are hidden unconditionally, independent of the section header
            // decided just above.
            _waterRatingView.Visibility = ViewStates.Gone;
            _energyRatingView.Visibility = ViewStates.Gone;
            _waterRatingLastProgView.Visibility = ViewStates.Gone;
            _energyRatingLastProgView.Visibility = ViewStates.Gone;

            // Tabs and detergent are opposites, so one of them is always Visible. Example: with
            // external detergent on a tablet, detergent is Visible and tabs Invisible, keeping its
            // space; on a phone tabs becomes Gone and takes no space.
            var fillLevelVisibility = LayoutHelper.IsTablet ? ViewStates.Invisible : ViewStates.Gone;
            _fillLevelsDetergent.Visibility = this.ViewModel.HasExternalDetergent ? ViewStates.Visible : fillLevelVisibility;
            _fillLevelsTabs.Visibility = !this.ViewModel.HasExternalDetergent ? ViewStates.Visible : fillLevelVisibility;

            _startButton.Visibility = GetVisibilityForField(Field.StartButton);
            _stopButton.Visibility = GetVisibilityForField(Field.StopButton);
            _changeProgrammButton.Visibility = GetVisibilityForField(Field.ChangeProgramButton);

            // Ends by syncing editability so interactivity matches the fields just shown or
            // hidden.
            _update_IsEditable();
        }

        private void _update_tabcount()
        { 
           
            // Called for TabCount and Extras changes and from _update_all.
            _fillLevelsTabs.SetValue(ViewModel.TabCount);


        }

        /// <summary>
        /// For each group, SetIsEditable and Clickable come from the same EditableFields membership
        /// test, so appearance and click delivery agree; Android dispatches click events only to
        /// clickable views.
        /// </summary>
        private void _update_IsEditable()
        {
            _programmView.SetIsEditable(this.ViewModel.EditableFields.Contains(Field.Program));
            _programmView.Clickable = this.ViewModel.EditableFields.Contains(Field.Program);
            _optionsViewHorizontal.SetIsEditable(this.ViewModel.EditableFields.Contains(Field.Options));
            _optionsViewVertical.SetIsEditable(this.ViewModel.EditableFields.Contains(Field.Options));
            _optionsView.Clickable = this.ViewModel.EditableFields.Contains(Field.Options);
            _timesView.SetIsEditable(this.ViewModel.EditableFields.Contains(Field.StartEndTime));
            // Start and end time rows share the single StartEndTime field, so they are always
            // enabled or disabled together.
            _timesView.Time1Layout.Clickable = this.ViewModel.EditableFields.Contains(Field.StartEndTime);
            _timesView.Time2Layout.Clickable = this.ViewModel.EditableFields.Contains(Field.StartEndTime);
        }

        /// <summary>
        /// Pushes every value-bearing view from the view model and ends with _update_Extras so the
        /// options layout matches HasSelectedExtras.
        /// </summary>
        private void _update_DishWasherDetails()
        {
            _programmView.SetValue(ViewModel.SelectedProgramm);
            _timesView.SetTime1(ViewModel.StartTime.FormatToNow());
            _timesView.SetTime2(ViewModel.EndTime.Format());
            _timesView.SetHeader1(ViewModel.StartTimeTitle);
            _timesView.SetHeader2(ViewModel.EndTimeTitle);
            _energyRatingView.SetRating(ViewModel.EcoFeedbackEnergy);
            _waterRatingView.SetRating(ViewModel.EcoFeedbackWater);

            _fillLevelsRinseAid.SetValue(ViewModel.RinseAidLevel);
            _fillLevelsSalt.SetValue(ViewModel.SaltLevel);
            _fillLevelsTabs.SetValue(ViewModel.TabCount);

            _optionsViewHorizontal.SetValue(ViewModel.SelectedExtras);
            _optionsViewVertical.SetValue(ViewModel.SelectedExtras);
            _durationView.SetValue(ViewModel.DurationLocalized);
            // This sets detergent visibility without the tablet rule; inside _update_all,
            // _update_Visibility runs afterwards and its result is the one left in effect.
            _fillLevelsDetergent.Visibility = !this.ViewModel.HasExternalDetergent ? ViewStates.Gone : ViewStates.Visible;
            _fillLevelsDetergent.SetValue(ViewModel.ExternalFillLevel);
            _dosageView.SetValue(ViewModel.ExternalInternalDetergent);

            _update_Extras();
        }

        /// <summary>
        /// Start and stop share ShowAlert; the flag selects which view model call runs after
        /// confirmation.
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
        /// Unlike start and stop, changing the program calls the view model directly with no
        /// confirmation dialog.
        /// </summary>
        private void _changeProgramButton_Click(object sender, EventArgs e)
        {
            this.ViewModel.DelayedStartAbort();
        }

        /// <summary>
        /// Builds a confirmation dialog from localized keys. The lambda captures startClicked, so
        /// the positive button calls StartProgramm for true and StopProgramm for false.
        /// </summary>
        private void ShowAlert(bool startClicked)
        {
            var ad = new SupportAlertDialog(Activity);
            ad.SetMessage("APP__ACTIONCONFIRMATION_ALERT_DESCRIPTION__INFO".Localize());
            ad.SetPositiveButton("APP__ACTIONCONFIRMATION_BUTTON_GRANT2__INFO".Localize(), async (sender, e) =>
            {
                if (startClicked) {
                    this.ViewModel.StartProgramm();
                }
                else {
                    this.ViewModel.StopProgramm();
                }

            });
            // The negative handler is empty, so cancelling makes no view model call.
            ad.SetNegativeButton("APP__ACTIONCONFIRMATION_BUTTON_CANCEL2__INFO".Localize(), (sender, e) =>
            {
            });
            ad.Show();
        }

        private void _optionView_Click(object sender, EventArgs e)
        {
            // The options popup gets a view model from GetUpdatedOptionsViewModel and is passed
            // under the same two keys as the program-selection popup.
            var updatedVM = ViewModel.GetUpdatedOptionsViewModel();

            ShowProgrammIntent(updatedVM, typeof(T8OptionsSelectionPopUp), "ProgrammSelectionVMKey", "ProgrammSelectionVMId");
        }

        private void _programmView_Click(object sender, EventArgs e)
        {
            var vm = ViewModel.GetProgramSelectionViewModel();

            // An InvalidOperationException while opening the program popup is caught and ignored,
            // leaving the screen unchanged.
            try
            {
                ShowProgrammIntent(vm, typeof(T8ProgrammSelectionPopUp), "ProgrammSelectionVMKey", "ProgrammSelectionVMId");
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void fillLevelTabsOverflow_Click(object sender, EventArgs e)
        {
            // The dialog receives the whole view model, and "TabCount" is the tag the fragment
            // manager records it under.
            TabsCountDialogFragment dialog = new TabsCountDialogFragment(ViewModel);
            dialog.Show(base.FragmentManager, "TabCount");
        }

        /// <summary>
        /// The four order handlers differ only in which row's ProductType they pass, as set in
        /// OnCreateView.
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

        private void _fillLevelsDetergent_OrderButtonPressed(object sender, EventArgs e)
        {
            NavigateToFinishOrderFragment(_fillLevelsDetergent.ProductType);
        }

        private void startTime_Click(object sender, EventArgs e)
        {
            // The picker opens at the current start time's hours and minutes; the chosen time
            // comes back through HandleStartTimeSet.
            var timePicker = new DelayStartTimePicker(this.Context, HandleStartTimeSet, ViewModel.StartTime.Hours, ViewModel.StartTime.Minutes, "APP__TIMEPICKER_DIALOG_START_TIME");
            timePicker.Show();
        }

        private void endTime_Click(object sender, EventArgs e)
        {
            // Same as the start picker, but seeded from EndTime and returning through
            // HandleEndTimeSet.
            var timePicker = new DelayStartTimePicker(this.Context, HandleEndTimeSet, ViewModel.EndTime.Hours, ViewModel.EndTime.Minutes, "APP__TIMEPICKER_DIALOG_START_TIME");
            timePicker.Show();
        }

        private void detergentLevelView_Click(object sender, EventArgs e)
        {
            // The detergent popup receives this fragment's own view model under keys defined by
            // DWDetergentPopUp.
            ShowProgrammIntent(ViewModel, typeof(DWDetergentPopUp), DWDetergentPopUp.ViewModelKey, DWDetergentPopUp.ViewModelId);
        }

        async void HandleStartTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Seconds are fixed at zero; a pick of 7 and 30 becomes 07:30:00. Any StartTime
            // notification the view model then raises is shown by _update_time.
            var time = new TimeSpan(e.HourOfDay, e.Minute, 0);
            this.ViewModel.SelectStartTime(time);
        }

        async void HandleEndTimeSet(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Same conversion as the start handler, forwarded to SelectEndTime.
            var time = new TimeSpan(e.HourOfDay, e.Minute, 0);
            this.ViewModel.SelectEndTime(time);
        }

        void SwitchView_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
        }

        /// <summary>
        /// Order matters: values first, then tab count, then visibility, which overrides detergent
        /// visibility set by the details step and finishes with editability, then order-button
        /// states.
        /// </summary>
        protected override void _update_all()
        {
            _update_DishWasherDetails();
            _update_tabcount();
            _update_Visibility();
            _update_AddToBasket();
        }



        /// <summary>
        /// Returning false hides the further-programme-info header in _update_Visibility.
        /// </summary>
        public override bool ProgramInfoSectionVisible()
        {

            return false;
        }

        /// <summary>
        /// A device change triggers the same full refresh as a details change.
        /// </summary>
        protected override void _update_Device()
        {
            _update_all();
        }

        /// <summary>
        /// Picks Home or Pro shop access types from GlobalAppConfiguration.IsHome. The
        /// null-conditional chain with ?? false counts a missing view model, device or product list
        /// as not available. Only under the "de-sx" locale do the salt, rinse aid and tabs buttons
        /// depend on the list. Example: IsHome true and a list holding only DishwasherSaltHome
        /// enables salt and disables rinse aid and tabs.
        /// </summary>
        private void _update_AddToBasket()
        {
            var saltType = GlobalAppConfiguration.IsHome ? ShopProductAccessTypeEnum.DishwasherSaltHome : ShopProductAccessTypeEnum.DishWasherSaltPro61;
            var rinseAidType = GlobalAppConfiguration.IsHome ? ShopProductAccessTypeEnum.DishwasherRinseAidHome : ShopProductAccessTypeEnum.DishWasherRinseAidPro40;
            var tabsType = GlobalAppConfiguration.IsHome ? ShopProductAccessTypeEnum.DishwasherTabsHome : ShopProductAccessTypeEnum.DishWasherTabsPro12;

            var saltVisible = ViewModel?.Device?.ProductList?.Any(d => d.AccessType == saltType) ?? false;
            var rinseAidVisible = ViewModel?.Device?.ProductList?.Any(d => d.AccessType == rinseAidType) ?? false;
            var tabsVisible = ViewModel?.Device?.ProductList?.Any(d => d.AccessType == tabsType) ?? false;

            if (GlobalAppContext.Instance.SessionStore.Locale.Equals("de-sx"))
            {
                _fillLevelsSalt.SetOrderButtonIsEnabled(saltVisible);
                _fillLevelsRinseAid.SetOrderButtonIsEnabled(rinseAidVisible);
                _fillLevelsTabs.SetOrderButtonIsEnabled(tabsVisible);
                // Detergent ordering is enabled in both branches regardless of the product list.
                _fillLevelsDetergent.SetOrderButtonIsEnabled(true);
            }
            else
            {
                _fillLevelsSalt.SetOrderButtonIsEnabled(true);
                _fillLevelsRinseAid.SetOrderButtonIsEnabled(true);
                _fillLevelsTabs.SetOrderButtonIsEnabled(true);
                _fillLevelsDetergent.SetOrderButtonIsEnabled(true);
            }
        }
        
        /// <summary>
        /// Under the "de-sx" locale, builds a FinishOrderFragment for this device's
        /// FabricationNumber and the product type and shows it through the hosting activity as
        /// IDetailsNavigator. Other locales hand off to AppCallbackService.ShowConsumables with
        /// this fragment and two null arguments.
        /// </summary>
        private void NavigateToFinishOrderFragment(ProductType productType)
        {
            if (GlobalAppContext.Instance.SessionStore.Locale.Equals("de-sx"))
            {
                var fragment = FinishOrderFragment.CreateInstance(FabricationNumber, productType);
                var detailsNavigator = Activity as IDetailsNavigator;

                if (Activity != null)
                {
                    detailsNavigator.NavigateToDetailFragment(fragment);
                }
            }
            else
            {
                GlobalAppContext.Instance.AppCallbackService.ShowConsumables(this, null, null);
            }

        }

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
        /// Container that holds exactly one of the two options views below, swapped by
        /// _update_Extras.
        /// </summary>
        private LinearLayout _optionsView;
        /// <summary>
        /// Horizontal and vertical variants of the options row; both always carry the same value.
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

        private HeaderView _detergentsHeader;
        /// <summary>
        /// Fill-level rows; tabs and detergent are shown as alternatives depending on
        /// HasExternalDetergent, salt and rinse aid are read-only.
        /// </summary>
        private FillLevelView _fillLevelsDetergent;
        private FillLevelView _fillLevelsSalt;
        private FillLevelView _fillLevelsRinseAid;
        private FillLevelView _fillLevelsTabs;
    }
}

/*
 * Shows the dishwasher's autostart screen: a weekly overview entry, an automatic dosing switch,
 * and a frame that holds either an empty-state layout or a list of rinse plans with an all-plans
 * switch. OnCreateView inflates the main layout and both alternative frame layouts once.
 * SubscribeCallbacks then wires view model events and widget events, so it needs those view fields
 * already set. OnResume asks the view model to load data, and the RefreshRinsePlans event swaps
 * the frame between the two layouts; each swap to the list builds a new adapter over the view
 * model's RinsePlans. Property changes go to small _update_ methods that copy view model values
 * into the widgets, and taps on the button or the weekly overview start separate activities keyed
 * by the fabrication number.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.AutostartRinsePlansList;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Application.Static.Converter;
using Torrito.Core.Model.Devices;
using Torrito.Application.Droid.BaseViews;
using Torrito.Application.Droid.Base.Dialogs;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Core.CloudConnection.Services;
using Torrito.Appliances.Droid.Activities;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Core.Model.Enums;
using static Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.G7000AutostartViewModel;
using VM = Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.G7000AutostartViewModel;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Tabs.Autostart;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.AutoStartCalendarViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher.Autostart.ProgramSchedulerViewModels;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// Implements the schreeen of Autostart.
    /// </summary>
    public class G7000AutoStartFragment : BaseGen7000DeviceDetailsFragment<VM>
    {
        /// <summary>
        /// Saved in OnCreateView and used there to inflate the two alternative frame contents
        /// against the same parent.
        /// </summary>
        private LayoutInflater _inflater;
        private ViewGroup _container;
        /// <summary>
        /// Holds one child at a time: either _emptyRinsePlansListLayout or _rinsePlansListLayout.
        /// </summary>
        private FrameLayout _rinsePlanFrame;
        private LinearLayout _weekplanLinearLayout;
        private Button _addScheduleButton;
        /// <summary>
        /// This field and _autodosSwitch are both looked up by dishwasher_autodos_switch, so they
        /// refer to the same view.
        /// </summary>
        private HorizontalTitleSwitchView _autoDosHorizontalTitleSwitch;
        private RelativeLayout _autodosSection;
        private HorizontalTitleSwitchView _autodosSwitch;
        private HorizontalTitleSwitchView _allRinsePlansSwitch;
        private LinearLayout _emptyRinsePlansListLayout;
        private LinearLayout _rinsePlansListLayout;
        /// <summary>
        /// Null until ShowRinsePlanLayout first runs, and replaced by a new instance on every swap
        /// to the list.
        /// </summary>
        private G7000AutoStartRinsePlansAdapter _rinsePlansAdapter;
        /// <summary>
        /// Initializes a new Instance of G7000AutoStartFragment
        /// </summary>
        public G7000AutoStartFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService)
        {
        }
        /// <summary>
        /// Creates New Instance of the fragment
        /// </summary>
        /// <param name="fabricationNumber"></param>
        /// <returns></returns>
        public static G7000AutoStartFragment CreateInstance(string fabricationNumber)
        {
            // Looks up the managed device so its device type and protocol version can be stored as
            // integers next to the fabrication number, under the base class's parameter keys.
            var device = GlobalAppContext.Instance.DeviceRepository.GetManagedDevice(fabricationNumber);
            var arguments = new Bundle();
            arguments.PutString(FabricationNumberParameter, fabricationNumber);
            arguments.PutInt(DeviceTypeParameter, (int)device?.Device.DeviceIdentification.DeviceType);
            arguments.PutInt(DeviceProtocolTypeParameter, (int)device?.Device.DeviceIdentification.ProtocolVersion);

            // RetainInstance keeps this fragment object, with its fields and view model, when the
            // activity is recreated, for example on rotation.
            return new G7000AutoStartFragment
            {
                Arguments = arguments,
                RetainInstance = true
            };
        }

        /// <summary>
        /// OnCreate of G7000AutoStartFragment
        /// </summary>
        /// <param name="savedInstanceState"></param>
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Tell the fragment that we want to participate in populating the options menu by receiving a call to OnCreateOptionsMenu.
            HasOptionsMenu = true;
        }

        /// <summary>
        /// OnCreateView of G7000AutoStartFragment
        /// </summary>
        /// <param name="inflater"></param>
        /// <param name="container"></param>
        /// <param name="savedInstanceState"></param>
        /// <returns></returns>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflated with attachToRoot false, because the framework attaches the returned view
            // itself.
            var returnView = inflater.Inflate(Resource.Layout.devicedetails_g7000_autostart_fragment, container, false);
            _inflater = inflater;
            _container = container;
            _rinsePlanFrame = returnView.FindViewById<FrameLayout>(Resource.Id.g7000_autostart_rinseplans_view);
            _weekplanLinearLayout = returnView.FindViewById<LinearLayout>(Resource.Id.g7000_autostart_weekley_overview_layout);
            // These static texts are set once here; later updates through the _update_ methods
            // only touch switch states, editability and visibility.
            returnView.FindViewById<TextView>(Resource.Id.g7000_autostart_weekley_overview_text_view).Text = ViewModel.WeeklyOverviewText;
            returnView.FindViewById<TextView>(Resource.Id.g7000_autostart_subtitle).Text = ViewModel.WeeklyOverviewSubtitleText;
            returnView.FindViewById<TextView>(Resource.Id.dishwasher_autodos_description).Text = ViewModel.AutoDosInfoText;

            // The empty-state and list layouts are inflated once and left unattached, so the two
            // Show methods can move them in and out of _rinsePlanFrame without inflating again.
            _emptyRinsePlansListLayout = (LinearLayout)_inflater.Inflate(Resource.Layout.devicedetails_g7000_autostart_empty_calendar_layout, _container, false);
            _emptyRinsePlansListLayout.FindViewById<TextView>(Resource.Id.g7000_autostart_empty_calendar_title).Text = ViewModel.NoScheduledText;
            _emptyRinsePlansListLayout.FindViewById<TextView>(Resource.Id.g7000_autostart_empty_calendar_subtitle).Text = ViewModel.NoScheduledInfoText;

            _rinsePlansListLayout = (LinearLayout)_inflater.Inflate(Resource.Layout.devicedetails_g7000_autostart_rinse_plans_layout, _container, false);
            var header = _rinsePlansListLayout.FindViewById<HeaderView>(Resource.Id.g7000_autostart_rinse_plans_header);
            header.SetHeader(ViewModel.YourEntriesTitle);
            _allRinsePlansSwitch = _rinsePlansListLayout.FindViewById<HorizontalTitleSwitchView>(Resource.Id.g7000_autostart_rinse_plans_all);
            _allRinsePlansSwitch.SetKey(ViewModel.AllEntriesTitle);

            _autodosSection = returnView.FindViewById<RelativeLayout>(Resource.Id.dishwasher_autodos_section);
            _autodosSwitch = returnView.FindViewById<HorizontalTitleSwitchView>(Resource.Id.dishwasher_autodos_switch);
            _addScheduleButton = returnView.FindViewById<Button>(Resource.Id.dishwasher_start_button);
            _autoDosHorizontalTitleSwitch = returnView.FindViewById<HorizontalTitleSwitchView>(Resource.Id.dishwasher_autodos_switch);
            // The frame starts in the empty state, with the add button visible, until
            // RefreshRinsePlans reports plans.
            ShowEmptyRinsePlanLayout();
            _addScheduleButton.Text = ViewModel.AddNewSchedulerButtonText;
            _autoDosHorizontalTitleSwitch.SetKey(ViewModel.AutoDosText);
            // At first editability depends only on power; later updates also require
            // IsAutoDosEnabled.
            _autoDosHorizontalTitleSwitch.SetIsEditable(ViewModel.IsPowerOn);
            return returnView;
        }

        /// <summary>
        /// OnOptionsItemSelected of G7000AutoStartFragment
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Home is the toolbar's up arrow and is handled as a back press, but the base method's
            // result is still returned.
            if (item.ItemId == global::Android.Resource.Id.Home)
            {
                Activity.OnBackPressed();
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// OnResume of G7000AutoStartFragment
        /// </summary>
        public override async void OnResume()
        {
            base.OnResume();
            // The lifecycle call returns to the framework at this await, and the rest of the load
            // finishes later.
            await ViewModel.LoadDataAsync();
        }

        /// <summary>
        /// SubscribeCallbacks
        /// </summary>
        protected override void SubscribeCallbacks()
        {
            // Every handler added here is removed in UnSubscribeCallbacks; one left subscribed
            // would keep the view model holding a reference to this fragment.
            base.SubscribeCallbacks();
            ViewModel.RefreshRinsePlans += ViewModel_UpdateRinsePlans;
            ViewModel.DeleteRinsePlanFailed += ViewModel_DeleteRinsePlanFailed;
            ViewModel.DeleteRinsePlanSucceeded += ViewModel_DeleteRinsePlanSucceeded;
            ViewModel.RefreshRinsePlansActiveStatus +=ViewModel_RefreshRinsePlansActiveStatus;
            _addScheduleButton.Click += OpenNewRinsePlan;
            _weekplanLinearLayout.Click += HandleWeekPlanClick;
            _autoDosHorizontalTitleSwitch.SwitchValueChanged += AutodosSwitchCheckedChange;
            _allRinsePlansSwitch.SwitchValueChanged += ActivateAllRinsePlansSwitches;
        }

        /// <summary>
        /// UnSubscribeCallbacks
        /// </summary>
        protected override void UnSubscribeCallbacks()
        {
            base.UnSubscribeCallbacks();
            ViewModel.RefreshRinsePlans -= ViewModel_UpdateRinsePlans;
            ViewModel.DeleteRinsePlanFailed -= ViewModel_DeleteRinsePlanFailed;
            ViewModel.DeleteRinsePlanSucceeded -= ViewModel_DeleteRinsePlanSucceeded;
            ViewModel.RefreshRinsePlansActiveStatus -= ViewModel_RefreshRinsePlansActiveStatus;
            _addScheduleButton.Click -= OpenNewRinsePlan;
            _weekplanLinearLayout.Click -= HandleWeekPlanClick;
            _autoDosHorizontalTitleSwitch.SwitchValueChanged -= AutodosSwitchCheckedChange;
            _allRinsePlansSwitch.SwitchValueChanged -= ActivateAllRinsePlansSwitches;
        }

        /// <summary>
        /// Redraws the rows, which read IsActive again from RinsePlans when they rebind. It needs
        /// _rinsePlansAdapter, which exists only after the list has been shown once.
        /// </summary>
        void ViewModel_RefreshRinsePlansActiveStatus(object sender, EventArgs e)
        {
            _rinsePlansAdapter.NotifyDataSetChanged();
        }

        /// <summary>
        /// UseAutoDos is stored before SwitchAutoDos is called, so that call sees the state the
        /// user chose.
        /// </summary>
        private void AutodosSwitchCheckedChange(object sender, bool switchStateOn)
        {
            ViewModel.UseAutoDos = switchStateOn;
            ViewModel.SwitchAutoDos();
        }

        /// <summary>
        /// Passes the all-plans switch's new state to the view model, which applies it to the
        /// plans.
        /// </summary>
        private async void ActivateAllRinsePlansSwitches(object sender, bool e)
        {
            await ViewModel.ActivateAllRinsePlansSwitchSectionViewValueChanged(e);
        }

        /// <summary>
        /// Picks the frame content from the current count. A refresh with 0 plans brings back the
        /// empty layout and the add button; a refresh with 3 plans shows the list with a fresh
        /// adapter.
        /// </summary>
        private void ViewModel_UpdateRinsePlans(object sender, EventArgs e)
        {
            if (ViewModel.RinsePlans.Count == 0)
            {
                ShowEmptyRinsePlanLayout();
            }
            else
            {
                ShowRinsePlanLayout();
            }
        }

        private void ViewModel_DeleteRinsePlanFailed(object sender, string e)
        {
        }

        /// <summary>
        /// e is the removed plan's position, so only that row is animated away instead of the whole
        /// list being rebound.
        /// </summary>
        private void ViewModel_DeleteRinsePlanSucceeded(object sender, int e)
        {
            _rinsePlansAdapter.NotifyItemRemoved(e);
        }

        /// <summary>
        /// RemoveAllViews comes first because a view can have only one parent, and adding a layout
        /// that is still attached would throw.
        /// </summary>
        private void ShowEmptyRinsePlanLayout()
        {
            _rinsePlanFrame.RemoveAllViews();
            _rinsePlanFrame.AddView(_emptyRinsePlansListLayout);
            _addScheduleButton.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// Each call builds a new adapter, so nothing held by the previous adapter carries over;
        /// the add button is hidden while the list is shown.
        /// </summary>
        private void ShowRinsePlanLayout()
        {
            _rinsePlanFrame.RemoveAllViews();
            _rinsePlanFrame.AddView(_rinsePlansListLayout);
            _addScheduleButton.Visibility = ViewStates.Gone;
            var rinsePlanList = _rinsePlansListLayout.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.g7000_autostart_rinse_plan_list);
            _rinsePlansAdapter = new G7000AutoStartRinsePlansAdapter(ViewModel);
            rinsePlanList.SetAdapter(_rinsePlansAdapter);
            rinsePlanList.SetLayoutManager(new LinearLayoutManager(Context));
        }

        /// <summary>
        /// Passes only the fabrication number, without the view option and plan index that the
        /// adapter adds when a row is tapped.
        /// </summary>
        void OpenNewRinsePlan(object sender, EventArgs e)
        {
            Bundle parameters = new Bundle();
            parameters.PutString(FabricationNumberParameter, FabricationNumber);
            var intent = new Android.Content.Intent(Context, typeof(G7000CreateNewRinsePlanActivity));
            intent.PutExtras(parameters);
            Context.StartActivity(intent);
        }

        /// <summary>
        /// Starts the calendar activity from the fragment itself, passing the fabrication number as
        /// one extra under the same key.
        /// </summary>
        void HandleWeekPlanClick(object sender, EventArgs e)
        {
            var intent = new Android.Content.Intent(Context, typeof(G7000AutoStartCalendarActivity));
            intent.PutExtra(FabricationNumberParameter, FabricationNumber);
            StartActivity(intent);
        }

        /// <summary>
        /// OnSaveInstanceState
        /// </summary>
        /// <param name="outState"></param>
        public override void OnSaveInstanceState(Bundle outState)
        {
            // Writes the fabrication number under the same key that CreateInstance uses in the
            // arguments.
            base.OnSaveInstanceState(outState);
            outState.PutString(FabricationNumberParameter, FabricationNumber);
        }

        /// <summary>
        /// ViewModel_PropertyChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Each known property refreshes only its own widget. Any other name, including a null
            // or empty one, falls through to _update_all and refreshes everything.
            switch (e.PropertyName)
            {
                case nameof(ViewModel.UseAutoDos):
                    _update_AutodosSwitchState();
                    break;
                case nameof(ViewModel.IsPowerOn):
                    _update_AutodosIsEditable();
                    break;
                case nameof(ViewModel.VisibleFields):
                    _update_Visibility();
                    break;
                case nameof(ViewModel.AreAllRinsePlansActivated):
                    _update_AllRinsePlansActivated();
                    break;
                case nameof(ViewModel.IsAutoDosEnabled):
                    _update_AutoDos();
                    break;
                default:
                    _update_all();
                    break;
            }
        }

        /// <summary>
        /// Updates the display for all publicly visible properties in the ViewModel.
        /// </summary>
        protected override void _update_all()
        {
            _update_AutodosSwitchState();
            _update_AutodosIsEditable();
            _update_AllRinsePlansActivated();
            _update_Visibility();
            _update_AutoDos();
        }

        private void _update_AutodosSwitchState()
        {
            _autoDosHorizontalTitleSwitch.SetValue(ViewModel.UseAutoDos);
        }

        private void _update_AutodosIsEditable()
        {
            // The switch is editable only when the device is powered and auto dosing is enabled;
            // with power on and IsAutoDosEnabled false it stays locked.
            _autoDosHorizontalTitleSwitch.SetIsEditable(ViewModel.IsPowerOn && ViewModel.IsAutoDosEnabled);
        }

        private void _update_AllRinsePlansActivated()
        {
            _allRinsePlansSwitch.SetValue(ViewModel.AreAllRinsePlansActivated);
        }

        /// <summary>
        /// Updates the display for all Device parameters in the ViewModel.
        /// </summary>
        protected override void _update_Device() { }
        /// <summary>
        ///  Updates the display for all the visibilities of the fields that could be show on the 
        ///  device.
        /// </summary>
        protected override void _update_Visibility()
        {
            _autodosSection.Visibility = GetVisibilityForField(Field.AutoDos);
            // The add button's visibility is also set by the two Show methods, so whichever of
            // these runs last decides it.
            _addScheduleButton.Visibility = GetVisibilityForField(Field.SelectingProgram);
        }

        private void _update_AutoDos()
        {
            // Applies the same rule to the same view as _update_AutodosIsEditable, because
            // _autodosSwitch shares its id.
            _autodosSwitch.SetIsEditable(ViewModel.IsPowerOn && ViewModel.IsAutoDosEnabled);
        }
    }
}

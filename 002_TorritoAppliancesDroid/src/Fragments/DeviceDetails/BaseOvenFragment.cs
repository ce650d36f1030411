/*
 * Shows an oven's detail screen: program, microwave power and grill step, start/end times and
 * duration, oven and core temperatures, a signal info block and a stop button. OnCreateView
 * inflates LayoutId, SetupViews looks up the child views into protected properties, and
 * _update_all then fills values, labels, visibility and the read-only state. Subclasses change the
 * layout by overriding LayoutId and add views by overriding SetupViews and the _update_ methods,
 * calling base first. View model property changes refresh only the affected parts, and the stop
 * button asks for confirmation before calling StopProgrammAsync.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Views;
using Torrito.Application.Droid.BaseViews;
using System;
using System.ComponentModel;
using System.Linq;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{

    /// <summary>
    /// The factory uses this class directly for several oven types, changing only the view model
    /// type, and subclasses it where extra views are needed.
    /// </summary>
    public class BaseOvenFragment<TViewModel> : DeviceFragment<TViewModel> where TViewModel : OvenBaseViewModel
    {
        /// <summary>
        /// Protected so subclasses can reach the shared views; all of them are set only by
        /// SetupViews.
        /// </summary>
        protected HeaderView ProgramHeader { get; set; }
        protected HorizontalTitleValueView ProgramView { get; set; }
        protected HorizontalTitleValueView MicrowavePowerView { get; set; }
        protected HorizontalTitleValueView GrillStepView { get; set; }
        protected HeaderView TimeHeader { get; set; }
        protected TimesView TimesView { get; set; }
        protected HorizontalTitleValueView DurationView { get; set; }
        protected HeaderView OvenTemperatureHeader { get; set; }
        protected TemperatureZoneView OvenTemperatureView { get; set; }
        protected HeaderView CoreTemperatureHeader { get; set; }
        protected TemperatureZoneView CoreTemperatureView { get; set; }
        protected Button StopButton { get; set; }

        private SignalInfoView _signalInfo;
        
        public BaseOvenFragment()
        {

        }

        public BaseOvenFragment(IViewModelLocatorService VMLocator) : base(VMLocator)
        {

        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Overridden by subclasses whose layout adds views; that layout must still contain every
        /// id SetupViews looks up, or FindViewById returns null and the updates throw.
        /// </summary>
        protected virtual int LayoutId => Resource.Layout.devicedetails_extended_baseoven;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // SetupViews must run before _update_all because the updates dereference the
            // properties it sets.
            var view = inflater.Inflate(LayoutId, container, false);
            SetupViews(view);
            _update_all();
            return view;
        }

        /// <summary>
        /// Overrides should call this first so the shared views exist before their own lookups.
        /// </summary>
        public virtual void SetupViews(View view)
        {
            LoadingIndicator = view.FindViewById<LoadingView>(Resource.Id.loading_view);
            ScrollViewContainer = view.FindViewById<ScrollView>(Resource.Id.oven_main_scroll_view);
            
            _signalInfo = view.FindViewById<SignalInfoView>(Resource.Id.oven_signalinfo);
            ProgramHeader = view.FindViewById<HeaderView>(Resource.Id.oven_prog_header);
            ProgramView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.oven_prog_selection);
            MicrowavePowerView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.oven_microwavepower);
            GrillStepView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.oven_grillstep);

            TimeHeader = view.FindViewById<HeaderView>(Resource.Id.oven_time_header);
            TimesView = view.FindViewById<TimesView>(Resource.Id.oven_time_selection);
            DurationView = view.FindViewById<HorizontalTitleValueView>(Resource.Id.oven_duration);

            OvenTemperatureHeader = view.FindViewById<HeaderView>(Resource.Id.oven_temperature_header);
            OvenTemperatureView = view.FindViewById<TemperatureZoneView>(Resource.Id.oven_temperature_view);

            CoreTemperatureHeader = view.FindViewById<HeaderView>(Resource.Id.oven_core_temperature_header);
            CoreTemperatureView = view.FindViewById<TemperatureZoneView>(Resource.Id.oven_core_temperature_view);

            StopButton = view.FindViewById<Button>(Resource.Id.oven_stopbutton);
        }

        protected override void SubscribeCallbacks()
        {
            StopButton.Click += _stopButton_Click;
        }

        protected override void UnSubscribeCallbacks()
        {
            StopButton.Click -= _stopButton_Click;
        }

        private void _stopButton_Click(object sender, EventArgs e)
        {
            var dialog = new SupportAlertDialog(Activity);
            dialog.SetMessage("APP__ACTIONCONFIRMATION_ALERT_DESCRIPTION__INFO".Localize());
            // StopProgrammAsync runs only after the user confirms; the async lambda awaits it
            // inside the button callback.
            dialog.SetPositiveButton("APP__ACTIONCONFIRMATION_BUTTON_GRANT2__INFO".Localize(), async (sender2, e2) =>
            {
                await ViewModel.StopProgrammAsync();
            });
            // Cancel sends nothing to the device.
            dialog.SetNegativeButton("APP__ACTIONCONFIRMATION_BUTTON_CANCEL2__INFO".Localize(), (sender2, e2) => { });
            dialog.Show();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                case nameof(ViewModel.Device):
                case nameof(ViewModel.DeviceDetails):
                    {

                        // New device data can change the values, the set of shown fields and
                        // editability, so all three are refreshed in this order.
                        _update_Device();
                        _update_Visibility();
                        _update_IsEditable();
                        break;
                    }
                case nameof(ViewModel.IsEditable):
                    {
                        _update_IsEditable();
                        break;
                    }
                case nameof(ViewModel.VisibleSections):
                case nameof(ViewModel.VisibleFields):
                    {
                        _update_Visibility();
                        break;
                    }
                default: break;
            }
        }

        protected override void _update_all()
        {
            // Values come before the static labels, so the two TimesView headers set in
            // _update_Device are set again below with the same titles.
            _update_Device();
            _update_static_texts();

            _update_Visibility();
            _update_IsEditable();
        }

        protected override void _update_Device()
        {
            // Entries are joined one per line: entries a and b become "a\nb"; an empty list gives
            // an empty string, and _update_Visibility then hides the block.
            _signalInfo.SignalInfoText = string.Join("\n",ViewModel.SignalInfoText);
            ProgramView.SetValue(ViewModel.SelectedProgramm);
            MicrowavePowerView.SetValue(ViewModel.MicrowavePowerLevel);
            GrillStepView.SetValue(ViewModel.GrillStep);
            
            TimesView.SetHeader1(ViewModel.StartTimeTitle);
            TimesView.SetHeader2(ViewModel.EndTimeTitle);
            TimesView.SetTime1(ViewModel.StartTimeLocalized);
            TimesView.SetTime2(ViewModel.EndTimeLocalized);
            DurationView.SetValue(ViewModel.DurationLocalized);

            // Each temperature zone view gets a target and a current value: the oven zone from
            // TargetTemperature and CurrentTemperature, the core zone from TargetCoreTemperature
            // and CoreTemperature.
            OvenTemperatureView.SetTargetTemperature(ViewModel.TargetTemperature);
            OvenTemperatureView.SetCurrentTemperature(ViewModel.CurrentTemperature);
            CoreTemperatureView.SetTargetTemperature(ViewModel.TargetCoreTemperature);
            CoreTemperatureView.SetCurrentTemperature(ViewModel.CoreTemperature);
        }

        /// <summary>
        /// Labels are written only from _update_all, never on property changes; both temperature
        /// zones reuse the same target and current header texts.
        /// </summary>
        private void _update_static_texts()
        {
            ProgramHeader.SetHeader(ViewModel.ProgramHeader);
            ProgramView.SetKey(ViewModel.ProgramTitle);
            MicrowavePowerView.SetKey(ViewModel.MicrowavePowerTitle);
            GrillStepView.SetKey(ViewModel.GrillStepTitle);

            TimeHeader.SetHeader(ViewModel.TimeHeader);
            TimesView.SetHeader1(ViewModel.StartTimeTitle);
            TimesView.SetHeader2(ViewModel.EndTimeTitle);
            DurationView.SetKey(ViewModel.DurationTitle);

            OvenTemperatureHeader.SetHeader(ViewModel.TemperatureSectionHeader);
            OvenTemperatureView.SetLeftHeader(ViewModel.TargetTemperatureHeader);
            OvenTemperatureView.SetRightHeader(ViewModel.CurrentTemperatureHeader);

            CoreTemperatureHeader.SetHeader(ViewModel.CoreTemperatureHeader);
            CoreTemperatureView.SetLeftHeader(ViewModel.TargetTemperatureHeader);
            CoreTemperatureView.SetRightHeader(ViewModel.CurrentTemperatureHeader);

            StopButton.Text = ViewModel.StopButtonTitle;
        }

        /// <summary>
        /// Every row is forced read-only whatever ViewModel.IsEditable holds; the method is public
        /// and virtual so subclasses add their own views after calling base.
        /// </summary>
        public virtual void _update_IsEditable()
        {
            ProgramView.SetIsEditable(false);
            MicrowavePowerView.SetIsEditable(false);
            GrillStepView.SetIsEditable(false);

            TimesView.SetIsEditable(false);
            DurationView.SetIsEditable(false);

            OvenTemperatureView.SetIsEditable(false, false);
            CoreTemperatureView.SetIsEditable(false, false);
        }

        protected override void _update_Visibility()
        {
            // The signal block needs both its section visible and at least one entry in
            // SignalInfoText.
            SetVisibility(_signalInfo, SignalInfoVisible() && ViewModel.SignalInfoText.Any());

            // Section headers follow section checks while each row follows its own field, so a
            // header can stay visible with some of its rows hidden.
            SetVisibility(ProgramHeader, ProgramSectionVisible());
            ProgramView.Visibility = GetVisibilityForField(Core.Model.Devices.Field.Program);
            MicrowavePowerView.Visibility = GetVisibilityForField(Core.Model.Devices.Field.MicroWavePowerLevel);
            GrillStepView.Visibility = GetVisibilityForField(Core.Model.Devices.Field.GrillStep);

            SetVisibility(TimeHeader, TimingSectionVisible());
            TimesView.Visibility = GetVisibilityForField(Core.Model.Devices.Field.StartEndTime);
            DurationView.Visibility = GetVisibilityForField(Core.Model.Devices.Field.Duration);
            
            // Header and zone view follow CurrentTemperatureVisible(); inside the zone, the
            // right-hand temperature is hidden when Field.Temperature is not among the visible
            // fields.
            SetVisibility(OvenTemperatureHeader, CurrentTemperatureVisible());
            SetVisibility(OvenTemperatureView, CurrentTemperatureVisible());
            OvenTemperatureView.ShouldHideRightTemperature(!ViewModel.VisibleFields.Contains(Core.Model.Devices.Field.Temperature));

            // The core zone follows the view model's CoreTemperatureVisible property, and its
            // right-hand value is hidden unless Field.CoreTemperature is visible.
            SetVisibility(CoreTemperatureHeader, ViewModel.CoreTemperatureVisible);
            SetVisibility(CoreTemperatureView, ViewModel.CoreTemperatureVisible);
            CoreTemperatureView.ShouldHideRightTemperature(!ViewModel.VisibleFields.Contains(Core.Model.Devices.Field.CoreTemperature));

            SetVisibility(StopButton, StartStopSectionVisible());
        }
    }
}

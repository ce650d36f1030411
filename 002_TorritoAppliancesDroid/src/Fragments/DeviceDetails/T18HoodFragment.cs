/*
 * Builds the detail screen for a hood device. OnCreateView inflates the layout, looks up every
 * control and fills in the fixed labels and icons from the view model. SubscribeCallbacks,
 * UnSubscribeCallbacks and the _update_ methods override hooks of DeviceFragment. Control events
 * send new settings through async view-model calls. ViewModel_PropertyChanged sends change
 * notifications on to _update_Device, _update_Visibility and _update_AddToBasket, which redraw
 * values, show or hide sections and enable filter ordering. The fragment also keeps a little state
 * of its own: the chosen follow-up time index and the two height-movement flags.
 */
using Android.App;
using Android.OS;
using Android.Views;
using System;
using System.ComponentModel;
using System.Linq;
using Torrito.Appliances.Droid.Fragments.FinishOrder;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Application.Droid.BaseViews;
using Torrito.Application.Base.Services;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Core.Model;
using Torrito.Core.Model.Devices;
using Torrito.Application.Base.StringLocalizationExtensions;
using Android.Widget;
using Android.Views.Animations;
using Torrito.Logging;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails
{
    /// <summary>
    /// The controls are kept in fields so that the update and event methods can reach them after
    /// OnCreateView. They stay null until the view has been created.
    /// </summary>
    public class T18HoodFragment : DeviceFragment<T18HoodViewModel>
    {
        public T18HoodFragment(IViewModelLocatorService VMLocator) : base(VMLocator) { }
        /// <summary>
        /// Android recreates fragments through a public parameterless constructor, so this one is
        /// kept next to the locator-taking one.
        /// </summary>
        public T18HoodFragment() { }

        HeaderView _mainHeader;
        PowerLevelView _powerLevel;
        HorizontalTitleValueView _runOnTime;
        HorizontalTitleValueView _duration;

        HeaderView _heightAdjustmentHeader;
        ImageButton _heightAdjustmentDownButton;
        ImageButton _heightAdjustmentUpButton;

        HeaderView _firstLightHeader;
        HorizontalSliderView _firstDimmingLightSlider;
        HorizontalSliderView _secondDimmingLightSlider;

        HeaderView _additionalHeader;
        HorizontalTitleSwitchView _lightSwitch;

        HeaderView _consumablesHeader;
        FillLevelView _filllevel1;
        FillLevelView _filllevel2;

        Button _stopButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the returned view is handed back to the fragment
            // machinery rather than added to container here.
            var view = inflater.Inflate(Resource.Layout.devicedetails_extended_t18_hood, container, false);

            _mainHeader = view.FindViewById<HeaderView>(Resource.Id.hood_main_header);
            _mainHeader.SetHeader(ViewModel.ProgramHeader);

            _powerLevel = view.FindViewById<PowerLevelView>(Resource.Id.hood_powerlevel);

            _runOnTime = view.FindViewById<HorizontalTitleValueView>(Resource.Id.hood_runontime);
            _runOnTime.SetKey(ViewModel.FollowUpTimeHeader);

            _duration = view.FindViewById<HorizontalTitleValueView>(Resource.Id.hood_duration);
            _duration.SetKey(ViewModel.DurationTitle);

            _heightAdjustmentHeader = view.FindViewById<HeaderView>(Resource.Id.hood_height_adjustment_header);
            _heightAdjustmentHeader.SetHeader(ViewModel.HeightAdjustmentHeader);

            _heightAdjustmentUpButton = view.FindViewById<ImageButton>(Resource.Id.heightAdjustmentUpButton);

            _heightAdjustmentDownButton = view.FindViewById<ImageButton>(Resource.Id.heightAdjustmentDownButton);

            _firstLightHeader = view.FindViewById<HeaderView>(Resource.Id.hood_first_light_section_header);
            _firstLightHeader.SetHeader(ViewModel.LightningHeader);

            _firstDimmingLightSlider = view.FindViewById<HorizontalSliderView>(Resource.Id.hood_first_light_slider);
            _firstDimmingLightSlider.SetLeftImageResource(Resource.Drawable.ic_light_bulb_small);
            _firstDimmingLightSlider.SetRightImageResource(Resource.Drawable.ic_light_bulb_fill);

            _secondDimmingLightSlider = view.FindViewById<HorizontalSliderView>(Resource.Id.hood_second_light_slider);
            _secondDimmingLightSlider.SetLeftImageResource(Resource.Drawable.ic_cold_light);
            _secondDimmingLightSlider.SetRightImageResource(Resource.Drawable.ic_warm_light);

            _additionalHeader = view.FindViewById<HeaderView>(Resource.Id.hood_additional_header);
            _additionalHeader.SetHeader(ViewModel.LightningCooktopHeader);

            _lightSwitch = view.FindViewById<HorizontalTitleSwitchView>(Resource.Id.hood_light_switch);
            _lightSwitch.SetKey(ViewModel.LightHeader);

            _consumablesHeader = view.FindViewById<HeaderView>(Resource.Id.hood_consumables_header);
            _consumablesHeader.SetHeader(ViewModel.ConsumablesHeader);

            _filllevel1 = view.FindViewById<FillLevelView>(Resource.Id.hood_filllevel_1);
            // Sets the grease filter title, icon and product type in one chain. The order button
            // starts disabled and is only enabled later by _update_AddToBasket, while the product
            // type is read back when the order button is pressed.
            _filllevel1.SetHeader(ViewModel.GreaseFilterHeader).SetResource(Resource.Drawable.ic_consumables_greasefilter).SetOrderButtonIsEnabled(false).SetProductType(ProductType.GreaseFilter);
            _filllevel2 = view.FindViewById<FillLevelView>(Resource.Id.hood_filllevel_2);
            _filllevel2.SetHeader(ViewModel.CoalFilterHeader).SetResource(Resource.Drawable.ic_consumables_coalfilter).SetOrderButtonIsEnabled(false).SetProductType(ProductType.CoalFilter);

            _stopButton = view.FindViewById<Button>(Resource.Id.hood_stopbutton);
            _stopButton.Text = ViewModel.StopButtonTitle;

            return view;
        }

        protected override void SubscribeCallbacks()
        {
            // Removing first means a repeated call to SubscribeCallbacks does not attach any
            // handler a second time, so one tap never fires two writes.
            UnSubscribeCallbacks();

            // All five power-level buttons share one handler, which tells them apart by view id.
            _powerLevel.ButtonOff.Click += PowerLevelButtonClicked;
            _powerLevel.Button1.Click += PowerLevelButtonClicked;
            _powerLevel.Button2.Click += PowerLevelButtonClicked;
            _powerLevel.Button3.Click += PowerLevelButtonClicked;
            _powerLevel.ButtonBulb.Click += PowerLevelButtonClicked;

            _runOnTime.Click += _runOnTime_Click;

            _heightAdjustmentUpButton.Click += _heightAdjustmentButton_Click;
            _heightAdjustmentDownButton.Click += _heightAdjustmentButton_Click;

            _firstDimmingLightSlider.SeekbarValueChanged += SeekbarValueChanged;
            _secondDimmingLightSlider.SeekbarValueChanged += SeekbarValueChanged;

            _lightSwitch.SwitchValueChanged += SwitchView_CheckedChange;

            _stopButton.Click += _stopButton_Click;

            _filllevel1.OrderButtonPressed += _fillLevel1_OrderButtonPressed;
            _filllevel2.OrderButtonPressed += _fillLevel2_OrderButtonPressed;
        }

        protected override void UnSubscribeCallbacks()
        {
            _powerLevel.ButtonOff.Click -= PowerLevelButtonClicked;
            _powerLevel.Button1.Click -= PowerLevelButtonClicked;
            _powerLevel.Button2.Click -= PowerLevelButtonClicked;
            _powerLevel.Button3.Click -= PowerLevelButtonClicked;
            _powerLevel.ButtonBulb.Click -= PowerLevelButtonClicked;

            _runOnTime.Click -= _runOnTime_Click;

            _heightAdjustmentUpButton.Click -= _heightAdjustmentButton_Click;
            _heightAdjustmentDownButton.Click -= _heightAdjustmentButton_Click;

            _firstDimmingLightSlider.SeekbarValueChanged -= SeekbarValueChanged;
            _secondDimmingLightSlider.SeekbarValueChanged -= SeekbarValueChanged;

            _lightSwitch.SwitchValueChanged -= SwitchView_CheckedChange;

            _stopButton.Click -= _stopButton_Click;

            _filllevel1.OrderButtonPressed -= _fillLevel1_OrderButtonPressed;
            _filllevel2.OrderButtonPressed -= _fillLevel2_OrderButtonPressed;
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base handler runs first, and then only the notifications this screen cares about
            // are routed to its redraw methods. Any other name falls through to default and is
            // ignored.
            base.ViewModel_PropertyChanged(sender, e);
            switch (e.PropertyName)
            {
                case nameof(T18HoodViewModel.VisibleSections):
                case nameof(T18HoodViewModel.VisibleFields):
                    _update_Visibility();
                    break;
                // A new Device can change values, visible sections and shop products, so all three
                // refreshes run, just as in _update_all.
                case nameof(ViewModel.Device):
                    _update_AddToBasket();
                    _update_Device();
                    _update_Visibility();
                    break;
                case nameof(ViewModel.DeviceDetails):
                    _update_Device();
                    _update_Visibility();
                    break;
                // nameof keeps only the last segment, so this case matches a notification named
                // "ProductList" and refreshes only the order buttons.
                case nameof(ViewModel.Device.ProductList):
                    _update_AddToBasket();
                    break;
                default: break;
            }
        }

        protected override void _update_all()
        {
            _update_Device();
            _update_Visibility();
            _update_AddToBasket();
        }

        protected override void _update_Device()
        {
            _powerLevel.HighlightPowerLevel(ViewModel.VentilationStep);

            // The index of the current follow-up time is stored so that the picker in
            // _runOnTime_Click opens on the current choice, and it is also used to fetch the
            // localized text shown here.
            _selectedFollowUpTimeIndex = ViewModel.PossibleFollowUpTimes.IndexOf(ViewModel.FollowUpTime);
            _runOnTime.SetValue(ViewModel.GetLocalizedFollowUpTime(_selectedFollowUpTimeIndex));

            _duration.SetValue(ViewModel.DurationLocalized);

            // The dimming values are cast to int because the sliders take whole numbers.
            _firstDimmingLightSlider.SetValue((int)ViewModel.DimmingLight1);
            _secondDimmingLightSlider.SetValue((int)ViewModel.DimmingLight2);

            _lightSwitch.SetValue(ViewModel.IsLightOn);

            _filllevel1.SetValue(ViewModel.GreaseFilterLevel);
            _filllevel2.SetValue(ViewModel.CoalFilterLevel);
        }

        protected override void _update_Visibility()
        {
            SetVisibility(_mainHeader, ViewModel.VentilationStepSectionVisible);
            SetVisibility(_powerLevel, ViewModel.VentilationStepSectionVisible);

            SetVisibility(_runOnTime, ViewModel.FollowUpTimeSectionVisible);
            SetVisibility(_duration, ViewModel.FollowUpTimeSectionVisible);

            SetVisibility(_heightAdjustmentHeader, ViewModel.HeightAdjustmentSectionVisible);
            SetVisibility(_heightAdjustmentUpButton, ViewModel.HeightAdjustmentSectionVisible);
            SetVisibility(_heightAdjustmentDownButton, ViewModel.HeightAdjustmentSectionVisible);

            SetVisibility(_firstLightHeader, ViewModel.FirstLightSourceSectionViewVisible);
            // A slider is shown only when its section is visible and its field is listed. For
            // example, with the section visible but DimmingLight2 missing from VisibleFields, the
            // header and first slider show and the second slider is hidden.
            SetVisibility(_firstDimmingLightSlider, ViewModel.FirstLightSourceSectionViewVisible && ViewModel.VisibleFields.Contains(Field.DimmingLight1));
            SetVisibility(_secondDimmingLightSlider, ViewModel.FirstLightSourceSectionViewVisible && ViewModel.VisibleFields.Contains(Field.DimmingLight2));

            SetVisibility(_additionalHeader, ViewModel.SecondLightSourceSectionViewVisible);
            SetVisibility(_lightSwitch, ViewModel.SecondLightSourceSectionViewVisible);

            SetVisibility(_consumablesHeader, ViewModel.ConsumablesVisible);
            SetVisibility(_filllevel1, ViewModel.ConsumablesVisible && ViewModel.VisibleFields.Contains(Field.GreaseFilter));
            SetVisibility(_filllevel2, ViewModel.ConsumablesVisible && ViewModel.VisibleFields.Contains(Field.CoalFilter));

            // Unlike the other controls, the stop button depends only on the field list and has no
            // section flag.
            SetVisibility(_stopButton, ViewModel.VisibleFields.Contains(Field.StopButton));
        }

        void _update_AddToBasket()
        {
            // Each order button follows shop availability for its own filter type, replacing the
            // disabled state set in OnCreateView.
            _filllevel1.SetOrderButtonIsEnabled(ViewModel.GreaseFilterIsAvailableInShop());
            _filllevel2.SetOrderButtonIsEnabled(ViewModel.CoalFilterIsAvailableInShop());
        }

        /// <summary>
        /// Maps the tapped button's id to a ventilation step: button_on gives 0, button_1 to
        /// button_3 give 1 to 3, and button_b gives 4. An id that matches none of them writes
        /// nothing.
        /// </summary>
        async void PowerLevelButtonClicked(object sender, EventArgs e)
        {
            var view = (View)sender;
            if (view.Id == Resource.Id.button_on)
            {
                await ViewModel.WriteVentilationStep(0);

            }
            else if (view.Id == Resource.Id.button_1)
            {
                await ViewModel.WriteVentilationStep(1);

            }
            else if (view.Id == Resource.Id.button_2)
            {
                await ViewModel.WriteVentilationStep(2);

            }
            else if (view.Id == Resource.Id.button_3)
            {
                await ViewModel.WriteVentilationStep(3);

            }
            else if (view.Id == Resource.Id.button_b)
            {
                await ViewModel.WriteVentilationStep(4);
            }
        }

        async void SeekbarValueChanged(object sender, int value)
        {
            // Senders that are not Views, or whose id matches neither slider, are ignored. The
            // value is passed through unchanged to the matching dimming write.
            if (sender is View view && view.Id == Resource.Id.hood_first_light_slider)
            {
                await ViewModel.WriteDimmingLight1(value);
            }
            else if (sender is View view1 && view1.Id == Resource.Id.hood_second_light_slider)
            {
                await ViewModel.WriteDimmingLight2(value);
            }
        }

        async void SwitchView_CheckedChange(object sender, bool switchStateOn)
        {
            if (switchStateOn)
            {
                await ViewModel.TurnLightOn();
            }
            else
            {
                await ViewModel.TurnLightOff();
            }
        }

        /// <summary>
        /// These flags record the last direction started from this screen, so that a press on the
        /// opposite button is treated as a stop.
        /// </summary>
        bool _isMovingUp;
        bool _isMovingDown;
        /// <summary>
        /// Pressing up starts an upward move and sets _isMovingUp. Pressing down after that clears
        /// the flag and stops the movement instead of reversing. Only a second down press then
        /// moves down and sets _isMovingDown, and the same mirror logic applies to the up button.
        /// </summary>
        async void _heightAdjustmentButton_Click(object sender, EventArgs e)
        {
            var view = sender as View;
            if (view.Id == Resource.Id.heightAdjustmentUpButton)
            {
                if (_isMovingDown == true)
                {
                    _isMovingDown = false;
                    await ViewModel.HeightAdjustmentStop();
                }
                else
                {
                    _isMovingUp = true;
                    await ViewModel.HeightAdjustmentUp();
                }
            }
            else if (view.Id == Resource.Id.heightAdjustmentDownButton)
            {
                if (_isMovingUp == true)
                {
                    _isMovingUp = false;
                    await ViewModel.HeightAdjustmentStop();
                }
                else
                {
                    _isMovingDown = true;
                    await ViewModel.HeightAdjustmentDown();
                }
            }
        }

        async void _stopButton_Click(object sender, EventArgs e)
        {
            await ViewModel.StopProgrammAsync();
        }

        /// <summary>
        /// Index into PossibleFollowUpTimes, shared between _update_Device and the picker below. It
        /// starts at 0 before the first update.
        /// </summary>
        int _selectedFollowUpTimeIndex = 0;
        void _runOnTime_Click(object sender, EventArgs e)
        {
            // With no localized options there is nothing to pick, so no dialog opens.
            if (ViewModel.PossibleLocalizedFollowUpTimes.Any())
            {
                var productlistPopup =
                    new PickerDialog(Context, ViewModel.PossibleLocalizedFollowUpTimes.ToArray(), _selectedFollowUpTimeIndex);

                // The selection index is used for both the localized list and
                // PossibleFollowUpTimes, so the two lists must keep the same order. For example,
                // picking entry 2 writes PossibleFollowUpTimes[2].
                productlistPopup.PickerSelected += async (s, args) =>
                {
                    _selectedFollowUpTimeIndex = args.Selection;
                    await ViewModel.WriteFollowUpTimeAsync(ViewModel.PossibleFollowUpTimes[_selectedFollowUpTimeIndex]);
                };

                productlistPopup.Show();
            }
        }

        void _fillLevel1_OrderButtonPressed(object sender, EventArgs e)
        {
            NavigateToFinishOrderFragment(_filllevel1.ProductType);
        }

        void _fillLevel2_OrderButtonPressed(object sender, EventArgs e)
        {
            NavigateToFinishOrderFragment(_filllevel2.ProductType);
        }

        void NavigateToFinishOrderFragment(ProductType productType)
        {
            // The order screen is created for this device's FabricationNumber and the filter type
            // set on the pressed fill-level view. Navigation happens only while the fragment is
            // attached to an Activity.
            var finishorderFragment = FinishOrderFragment.CreateInstance(FabricationNumber, productType);
            var deviceDetailNavigator = Activity as IDetailsNavigator;
            if (Activity != null) deviceDetailNavigator.NavigateToDetailFragment(finishorderFragment, false);
        }
    }
}

/*
 * Adds two segmented controls to the drink dialog, one for the number of cups and one for
 * strength, inflated into the base class's ContentControlView. A control stays hidden when the
 * view model reports its feature as unsupported. On each device status change, each visible
 * control shows the view model's current value and is enabled only while the device waits to
 * start. A tap sets the control's state, redraws its icons and passes the state to the view model
 * as a number.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp;
using Resource = Torrito.Appliances.Droid.Resource;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp
{
    public class CM7DrinkPopUpCoffeeFragment : BaseCM7DrinkPopUpFragment<CM7DrinkPopUpCoffeeViewModel>
    {
        CM7DrinkPopUpSegmentedControl _cupsControl;
        CM7DrinkPopUpSegmentedControl _strengthControl;

        public CM7DrinkPopUpCoffeeFragment() : base()
        {
        }

        protected override void SetupViews(View result, Bundle savedInstanceState = null)
        {
            base.SetupViews(result, savedInstanceState);
            
            // Clears the container before inflating, so a repeated SetupViews doesn't stack a
            // second coffee layout inside it.
            ContentControlView.RemoveAllViews();
            // The layout is attached to ContentControlView, which lies inside result, so the
            // buttons below can be found from result.
            View contentControlSubview = this.Activity.LayoutInflater.Inflate(Resource.Layout.cm7_drinkpopup_coffee, ContentControlView, true);
            
            _cupsControl = new CM7DrinkPopUpSegmentedControl();
            _cupsControl.LeftButton = result.FindViewById<ImageButton>(Resource.Id.segmented_control_cups_left);
            _cupsControl.RightButton = result.FindViewById<ImageButton>(Resource.Id.segmented_control_cups_right);
            _cupsControl.ChangeStyle(CM7DrinkPopUpSegmentedControl.SegmentedControlStyle.COFFEE);

            _strengthControl = new CM7DrinkPopUpSegmentedControl();
            _strengthControl.LeftButton = result.FindViewById<ImageButton>(Resource.Id.segmented_control_strength_left);
            _strengthControl.RightButton = result.FindViewById<ImageButton>(Resource.Id.segmented_control_strength_right);
            _strengthControl.ChangeStyle(CM7DrinkPopUpSegmentedControl.SegmentedControlStyle.STRENGTH);

            // Hidden controls stay Invisible, and from then on HandleStateChanged skips them.
            if (!ViewModel.SupportsDoubleShot)
            {
                _strengthControl.LeftButton.Visibility = ViewStates.Invisible;
                _strengthControl.RightButton.Visibility = ViewStates.Invisible;
            }

            if (!ViewModel.SupportsOneTouchForTwo)
            {
                _cupsControl.LeftButton.Visibility = ViewStates.Invisible;
                _cupsControl.RightButton.Visibility = ViewStates.Invisible;
            }

            // Draws the controls once right after setup; later refreshes come through view model
            // property changes.
            DeviceStatusChanged();
        }

        protected override void DeviceStatusChanged()
        {
            base.DeviceStatusChanged();
            // The controls can be used only while the device waits to start.
            var isEnabled = ViewModel.DeviceIsWaitingToStart;
            HandleStateChanged(isEnabled);
        }

        void HandleStateChanged(bool isEnabled)
        {
            // Skips a control that hasn't been created yet or was hidden as unsupported.
            if (_cupsControl != null && _cupsControl.LeftButton.Visibility != ViewStates.Invisible && _cupsControl.RightButton.Visibility != ViewStates.Invisible)
            {
                // The number maps to the enum by position: 0 is ONE and 1 is TWO; ChangeState
                // draws any other value like TWO.
                _cupsControl.State = (CM7DrinkPopUpSegmentedControl.SegmentedControlState)ViewModel.Cups;
                _cupsControl.IsEnabled = isEnabled;
                _cupsControl.ChangeState();
                _cupsControl.LeftButton.Enabled = isEnabled;
                _cupsControl.RightButton.Enabled = isEnabled;
            }
            if (_strengthControl != null && _strengthControl.LeftButton.Visibility != ViewStates.Invisible && _strengthControl.RightButton.Visibility != ViewStates.Invisible)
            {
                _strengthControl.State = (CM7DrinkPopUpSegmentedControl.SegmentedControlState)ViewModel.Strength;
                _strengthControl.IsEnabled = isEnabled;
                _strengthControl.ChangeState();
                _strengthControl.LeftButton.Enabled = isEnabled;
                _strengthControl.RightButton.Enabled = isEnabled;
            }
        }

        /// <summary>
        /// Both controls must already exist, so this relies on SetupViews having run.
        /// </summary>
        public override void RegisterEvents()
        {
            base.RegisterEvents();
            if (_cupsControl.LeftButton != null)
            {
                _cupsControl.LeftButton.Click += OnOneCupsChanged;
            }
            if (_cupsControl.RightButton != null)
            {
                _cupsControl.RightButton.Click += OnTwoCupsChanged;
            }
            if (_strengthControl.LeftButton != null)
            {
                _strengthControl.LeftButton.Click += OnOneStrengthChanged;
            }
            if (_strengthControl.RightButton != null)
            {
                _strengthControl.RightButton.Click += OnTwoStrengthChanged;
            }
        }

        public override void UnregisterEvents()
        {
            base.UnregisterEvents();
            if (_cupsControl.LeftButton != null)
            {
                _cupsControl.LeftButton.Click -= OnOneCupsChanged;
            }
            if (_cupsControl.RightButton != null)
            {
                _cupsControl.RightButton.Click -= OnTwoCupsChanged;
            }
            if (_strengthControl.LeftButton != null)
            {
                _strengthControl.LeftButton.Click -= OnOneStrengthChanged;
            }
            if (_strengthControl.RightButton != null)
            {
                _strengthControl.RightButton.Click -= OnTwoStrengthChanged;
            }
        }

        void OnOneCupsChanged(object sender, EventArgs e)
        {
            _cupsControl.State = CM7DrinkPopUpSegmentedControl.SegmentedControlState.ONE;
            OnCupsChanged();
        }

        void OnTwoCupsChanged(object sender, EventArgs e)
        {
            _cupsControl.State = CM7DrinkPopUpSegmentedControl.SegmentedControlState.TWO;
            OnCupsChanged();
        }

        void OnCupsChanged()
        {
            _cupsControl.ChangeState();
            // Sends the state as its enum number, ONE as 0 and TWO as 1, which matches the cast
            // used when reading ViewModel.Cups.
            ViewModel.OnCupsChanged(((uint)_cupsControl.State));
        }

        void OnOneStrengthChanged(object sender, EventArgs e)
        {
            _strengthControl.State = CM7DrinkPopUpSegmentedControl.SegmentedControlState.ONE;
            OnStrengthChanged();
        }

        void OnTwoStrengthChanged(object sender, EventArgs e)
        {
            _strengthControl.State = CM7DrinkPopUpSegmentedControl.SegmentedControlState.TWO;
            OnStrengthChanged();
        }

        void OnStrengthChanged()
        {
            _strengthControl.ChangeState();
            // Uses the same numbering as for cups: ONE as 0, TWO as 1.
            ViewModel.OnStrengthChanged((uint)_strengthControl.State);
        }

        protected override void Dispose(bool disposing)
        {
            // Each control disposes its own two buttons.
            base.Dispose(disposing);
            if (disposing)
            {
                _cupsControl?.Dispose();
                _cupsControl = null;
                _strengthControl?.Dispose();
                _strengthControl = null;
            }
        }
    }
}

/*
 * Shows the tea settings of the drink pop-up. It swaps the base content area for the tea layout
 * and mirrors the view model's timer flag and minutes/seconds into a switch and a duration button.
 * Both controls are enabled only while the device is waiting to start. User input flows back to
 * the same view model: the switch reports its checked state, and the button opens the timer dialog
 * on that view model. The button text is refreshed from the SelectedMinutes/SelectedSeconds
 * notifications. Handlers are attached in RegisterEvents and detached in UnregisterEvents and on
 * disposal.
 */
using System;
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp;
using Torrito.Application.Droid.Base.Extensions;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp
{
    public class CM7DrinkPopUpTeaFragment : BaseCM7DrinkPopUpFragment<CM7DrinkPopUpTeaViewModel>
    {
        private Switch _timerToggle;
        private Button _timerButton;
        private TextView _timerTitleText;

        #region -- Constructors --

        public CM7DrinkPopUpTeaFragment()
        {
        }

        #endregion

        #region -- View Handling --

        protected override void SetupViews(View result, Bundle savedInstanceState = null)
        {
            base.SetupViews(result, savedInstanceState);

            // Clears whatever the base placed in the container before inflating the tea layout
            // into it with attachToRoot true, so running setup again does not stack a second copy.
            this.ContentControlView.RemoveAllViews();
            LayoutInflater.From(this.ContentControlView.Context).Inflate(Resource.Layout.cm7_drinkpopup_tea, this.ContentControlView, true);

            // The lookups go through result rather than ContentControlView, which finds the tea
            // controls as long as the content container lies inside result.
            _timerToggle = result.FindViewById<Switch>(Resource.Id.cm7_drinkpopup_teatimer_switch);
            _timerButton = result.FindViewById<Button>(Resource.Id.cm7_drinkpopup_teatimer_duration);
            _timerTitleText = result.FindViewById<TextView>(Resource.Id.cm7_drinkpopup_teatimer_title);

            if (this.ViewModel != null)
            {
                _timerToggle.Checked = this.ViewModel.TimerActive;
                // D2 pads each part to two digits, e.g. 3 minutes and 5 seconds show as "03:05".
                _timerButton.Text = $"{this.ViewModel.SelectedMinutes:D2}:{this.ViewModel.SelectedSeconds:D2}";
            }
            _timerTitleText.Text = this.ViewModel.LocalizedTeaTimerTitle;

            // Applies the enabled/disabled state once at setup so the controls match the device
            // before any status change arrives.
            DeviceStatusChanged();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            switch (e.PropertyName)
            {
                // A change to either part reformats the whole text from both current values.
                case (nameof(ViewModel.SelectedMinutes)):
                case (nameof(ViewModel.SelectedSeconds)):
                    UpdateTimerButtonText(this.ViewModel.SelectedMinutes, this.ViewModel.SelectedSeconds);
                    break;
            }
        }

        protected override void _update_all()
        {
        }

        protected override void DeviceStatusChanged()
        {
            base.DeviceStatusChanged();

            // The timer can be edited only while the device is waiting to start.
            var isWaitingToStart = this.ViewModel.DeviceIsWaitingToStart;

            HandleStateChanged(isWaitingToStart);
        }

        private void HandleStateChanged(bool isEnabled)
        {
            _timerButton.Enabled = isEnabled;
            // When enabled, the title uses the normal text color and the button the accent color;
            // when disabled, both use the disabled accent color.
            _timerTitleText.SetTextColor(isEnabled ? TextColor : AccentDisabledTextColor);
            _timerButton.SetTextColor(isEnabled ? AccentEnabledTextColor : AccentDisabledTextColor);
            _timerToggle.Enabled = isEnabled;
        }

        private void UpdateTimerButtonText(int minutes, int seconds)
        {
            _timerButton.Text = $"{minutes:D2}:{seconds:D2}";
        }

        #endregion

        #region

        private void Toggle_ValueChanged(object sender, EventArgs e)
        {
            this.ViewModel.OnTimerToggleChanged(_timerToggle.Checked);
        }

        private void TimerButton_Clicked(object sender, EventArgs e)
        {
            // The dialog gets this fragment's view model, so its applied selection lands in the
            // same object whose notifications update this button.
            var dialog = CM7DrinkPopUpTeaTimerDialogFragment.CreateInstance(ViewModel);
            // Shown through the child fragment manager under the tag "TeaTimer", which ties the
            // dialog to this fragment's lifetime.
            dialog.Show(this.ChildFragmentManager, "TeaTimer");
        }

        #endregion

        #region -- Life Cycle --

        public override void RegisterEvents()
        {
            base.RegisterEvents();

            // The null checks allow registration before SetupViews has looked up the views.
            if (_timerButton != null) _timerButton.Click += TimerButton_Clicked;
            if (_timerToggle != null) _timerToggle.CheckedChange += Toggle_ValueChanged;
        }

        public override void UnregisterEvents()
        {
            base.UnregisterEvents();

            if (_timerButton != null) _timerButton.Click -= TimerButton_Clicked;
            if (_timerToggle != null) _timerToggle.CheckedChange -= Toggle_ValueChanged;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // On the finalizer path only the base cleanup runs; the view wrappers are released
            // only on explicit disposal.
            if (disposing == false) return;

            // Handlers are detached before the view wrappers are disposed and the fields cleared.
            this.UnregisterEvents();

            _timerToggle?.Dispose();
            _timerToggle = null;
            _timerButton?.Dispose();
            _timerButton = null;
            _timerTitleText?.Dispose();
            _timerTitleText = null;
        }
        #endregion
    }
}

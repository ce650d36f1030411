/*
 * Lets the user pick a tea timer duration with two number pickers, minutes and seconds, working on
 * the tea pop-up's view model. Each picker shows the view model's Minutes or Seconds list with a
 * localized unit appended. Its position is an index into that list: on first creation it comes
 * from the view model's selection index, and after recreation from the index saved in the instance
 * state. The view model changes only when the apply button is pressed; that writes both indices
 * back and dismisses the dialog. The button handler is attached in OnResume and detached in
 * OnPause and on disposal.
 */
using System.Linq;
using System.Text;
using Android.OS;
using Android.Support.Constraints;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Fragments;
using Android.Runtime;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Controls.DatePickers;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp
{
    public class CM7DrinkPopUpTeaTimerDialogFragment : BaseDialogFragment<CM7DrinkPopUpTeaViewModel>
    {
        private ConstraintLayout _numberPicker;
        private NumberPicker _numberPickerMinutes;
        private NumberPicker _numberPickerSeconds;
        private Button _numberPickerButton;

        private const string MinutesKey = "cm7drinkpopup_timer_minutes";
        private const string SecondsKey = "cm7drinkpopup_timer_seconds";

        #region -- Constructors --

        /// <summary>
        /// When the system recreates the fragment it uses this constructor, which gets the view
        /// model from the appliances module's view model locator instead of from a caller.
        /// </summary>
        public CM7DrinkPopUpTeaTimerDialogFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService)
        {
        }

        public CM7DrinkPopUpTeaTimerDialogFragment(CM7DrinkPopUpTeaViewModel viewModel) : base(viewModel)
        {
            // RetainInstance keeps this instance, and with it the view model passed in, across
            // configuration changes.
            this.RetainInstance = true;
        }

        public static CM7DrinkPopUpTeaTimerDialogFragment CreateInstance(CM7DrinkPopUpTeaViewModel viewModel)
        {
            var fragment = new CM7DrinkPopUpTeaTimerDialogFragment(viewModel);
            return fragment;
        }
        #endregion

        #region -- Views --
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Inflates with a null parent, so the dialog layout is not measured against a
            // container at inflation time.
            var result = inflater.Inflate(Resource.Layout.cm7_drinkpopup_tea_timer, null);

            SetupViews(result, savedInstanceState);

            return result;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);

            // Stores the picker indices, not the minute or second values, as strings;
            // InitDefaultValues reads them back with int.Parse.
            outState.PutString(MinutesKey, _numberPickerMinutes.Value.ToString());
            outState.PutString(SecondsKey, _numberPickerSeconds.Value.ToString());
        }

        protected virtual void SetupViews(View result, Bundle savedInstanceState = null)
        {
            _numberPicker = result.FindViewById<ConstraintLayout>(Resource.Id.number_picker_popup);
            _numberPickerMinutes = result.FindViewById<NumberPicker>(Resource.Id.number_picker_minutes);
            _numberPickerSeconds = result.FindViewById<NumberPicker>(Resource.Id.number_picker_seconds);
            _numberPickerButton = result.FindViewById<Button>(Resource.Id.number_picker_button);
            _numberPickerButton.Text = this.ViewModel.LocalizedApplyTitle;

            InitDefaultValues(savedInstanceState);
        }

        private void InitDefaultValues(Bundle savedInstanceState = null)
        {
            // Each entry becomes a padded value plus the localized unit, e.g. 5 with a title "min"
            // gives "05 min"; the array order defines what each picker index means.
            var minutesArray = (from s in ViewModel.Minutes select $"{s:D2} {ViewModel.LocalizedMinuteTitle}").ToArray();
            if (savedInstanceState == null)
            {
                InitNumberPicker(minutesArray, ViewModel.SelectionIndexForMinutes, _numberPickerMinutes);
            }
            else
            {
                // A saved index wins over the view model's selection, so a scroll that was never
                // applied survives recreation.
                InitNumberPicker(minutesArray, int.Parse(savedInstanceState.GetString(MinutesKey)), _numberPickerMinutes);
            }

            var secondsArray = (from s in ViewModel.Seconds select $"{s:D2} {ViewModel.LocalizedSecondTitle}").ToArray();
            if (savedInstanceState == null)
            {
                InitNumberPicker(secondsArray, ViewModel.SelectionIndexForSeconds, _numberPickerSeconds);
            }
            else
            {
                InitNumberPicker(secondsArray, int.Parse(savedInstanceState.GetString(SecondsKey)), _numberPickerSeconds);
            }
        }

        /// <summary>
        /// The picker value is an index into displayValues, so the range is 0 to Length - 1; a list
        /// of 60 entries gives 0 to 59.
        /// </summary>
        private void InitNumberPicker(string[] displayValues, int value, NumberPicker numberPicker)
        {
            numberPicker.SetDisplayedValues(displayValues);
            numberPicker.MinValue = 0;
            numberPicker.MaxValue = (displayValues.Length - 1);
            numberPicker.Value = value;
        }

        #endregion

        #region -- Events --
        /// <summary>
        /// Both indices are read when apply is tapped, and together they set the duration shown by
        /// the tea fragment.
        /// </summary>
        private void HandlePickerSelectionChange(object sender, System.EventArgs e)
        {
            ViewModel.SelectionIndexForMinutes = _numberPickerMinutes.Value;
            ViewModel.SelectionIndexForSeconds = _numberPickerSeconds.Value;

            this.Dismiss();
        }
        #endregion

        #region -- Life Cycle events --
        public override void OnResume()
        {
            base.OnResume();

            RegisterEvents();
        }

        public override void OnPause()
        {
            base.OnPause();

            UnregisterEvents();
        }

        public void RegisterEvents()
        {
            // Unsubscribing first means repeated calls leave a single handler, because removing a
            // handler that is not attached does nothing.
            UnregisterEvents();
            if (_numberPickerButton != null) _numberPickerButton.Click += HandlePickerSelectionChange;
        }

        public void UnregisterEvents()
        {
            if (_numberPickerButton != null) _numberPickerButton.Click -= HandlePickerSelectionChange;
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing == false) return;

            UnregisterEvents();

            _numberPickerMinutes?.Dispose();
            _numberPickerMinutes = null;
            _numberPickerSeconds?.Dispose();
            _numberPickerSeconds = null;
            _numberPicker?.Dispose();
            _numberPicker = null;
            _numberPickerButton?.Dispose();
            _numberPickerButton = null;
        }
        #endregion

        /// <summary>
        /// View model changes are ignored here; the pickers are set only when the view is created.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        protected override void _update_all()
        {
        }
	}
}

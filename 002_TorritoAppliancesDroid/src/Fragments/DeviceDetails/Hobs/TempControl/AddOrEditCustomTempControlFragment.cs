using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.Views.Base;
using Torrito.Appliances.Services;
using Torrito.Appliances.ViewModels.DeviceDetails.Hobs.Items;
using Torrito.Appliances.ViewModels.TempControl;
using Torrito.Appliances.ViewModels.TempControl.Items;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Core.Objects;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl
{
    /// <summary>
    /// Dialog fragment to add or edit a custom TempControl entry.
    /// </summary>
    public class AddOrEditCustomTempControlFragment : BaseDialogFragment<AddOrEditCustomTempControlViewModel>
    {
        #region --- Private members ---

        private EditText _editText;
        private Spinner _powerTempControl;
        private TextView _timerPicker;
        private View _timerView;

        TempControlCustomViewModel _fragmentViewModel;
        TempControlRecommendationItemViewModel _selectedItem;
        EventHandler<Android.Text.AfterTextChangedEventArgs> _editTextHandler;

        #endregion

        #region --- Constructors ---

        /// <summary>
        /// Private so that instances are made only through CreateInstance.
        /// </summary>
        AddOrEditCustomTempControlFragment(TempControlCustomViewModel viewModel, TempControlRecommendationItemViewModel selectedItem)
            : base(new ViewModelLocatorService())
        {
            _fragmentViewModel = viewModel;
            _selectedItem = selectedItem;
        }

        #endregion

        #region --- Public methods ---

        /// <summary>
        /// Create dialog.
        /// </summary>
        /// <param name="viewModel">The view model to reload after saving.</param>
        /// <param name="selectedItem">The item to edit, or null to add a new one.</param>
        /// <returns>The dialog fragment.</returns>
        public static AddOrEditCustomTempControlFragment CreateInstance(TempControlCustomViewModel viewModel, TempControlRecommendationItemViewModel selectedItem = null)
        {
            // Retaining the instance keeps the view model and the selected item, which are not
            // stored in arguments.
            var tempControlCustomFragment = new AddOrEditCustomTempControlFragment(viewModel, selectedItem)
            {
                RetainInstance = true
            };
            return tempControlCustomFragment;
        }

        /// <inheritdoc />
        public override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // A null selected item means add mode; otherwise the entry with the item's id is
            // loaded for editing.
            if (_selectedItem == null)
            {
                await ViewModel.InitItems(null);
            }
            else
            {
                await ViewModel.InitItems(_selectedItem.Id);
            }
        }

        /// <summary>
        /// [Add Command]Create Dialog
        /// Inflate the custom layout to show dialog 
        /// </summary>
        /// <returns>The create dialog.</returns>
        /// <param name="savedInstanceState">Saved instance state.</param>
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            //Inflate the add layout
            var view = Activity.LayoutInflater.Inflate(Resource.Layout.temp_control_add_view, null);
            _editText = view.FindViewById<EditText>(Resource.Id.add_temp_control_edit_text);
            _powerTempControl = view.FindViewById<Spinner>(Resource.Id.add_temp_control_power_spinner);
            _timerPicker = view.FindViewById<TextView>(Resource.Id.add_temp_control_timer_spinner);

            //Set the texts
            _editText.Hint = ViewModel.NameHint;
            // The timer field is a TextView that opens a picker dialog when tapped, so it only
            // shows a hint or a formatted time.
            _timerPicker.Hint = ViewModel.TimerHint;

            //Set the power adapter
            var powerItems = new List<PowerItem>();
            // All three entries share the same label and differ only by icon, and the list
            // position is the power value that gets saved.
            powerItems.Add(new PowerItem(ViewModel.PowerLevelText, Resource.Drawable.ic_tempcontrol_level_1));
            powerItems.Add(new PowerItem(ViewModel.PowerLevelText, Resource.Drawable.ic_tempcontrol_level_2));
            powerItems.Add(new PowerItem(ViewModel.PowerLevelText, Resource.Drawable.ic_tempcontrol_level_3));

            var powerSpinnerAdapter = new LevelSpinnerAdapter(Activity, Resource.Layout.item_temp_control_level, powerItems);
            _powerTempControl.Adapter = powerSpinnerAdapter;

            //Build the dialog
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity)
                        .SetView(view)
                        .SetTitle(ViewModel.Title)
                        .SetPositiveButton(ViewModel.AddIngredientText, AddIngredient)
                        .SetNegativeButton(ViewModel.CancelButtonText, (s, ev) => { return; });

            var dialog = builder.Create();
            dialog.Show();
            // The button can only be fetched after Show; it starts enabled when edit mode fills in a
            // name, as once a name is typed, and disabled for a new dish until a name is typed.
            dialog.GetButton((int)DialogButtonType.Positive).Enabled = !TextUtils.IsEmpty(_selectedItem?.Dish);
            
            _editTextHandler = (sender, e) => {
                //Disable OK button if the name is not set
                if (TextUtils.IsEmpty(e.Editable))
                {
                    dialog.GetButton((int)Android.Content.DialogButtonType.Positive).Enabled = false;
                    return;
                }
                dialog.GetButton((int)Android.Content.DialogButtonType.Positive).Enabled = true;
            };
                        
            if (_selectedItem != null)
            {
                _editText.Text = _selectedItem.Dish;
                _timerPicker.Text = _selectedItem.TimerTitle;
                // The stored cooking stage is used directly as a spinner position, so it must fall
                // within 0 to 2.
                _powerTempControl.SetSelection((int)_selectedItem.CookingStageSetting);
            }

            return dialog;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Handlers are attached in OnResume and detached in OnPause, so repeated resumes never
            // add duplicates.
            _timerPicker.Click += TimerPicker_Click;
            _editText.AfterTextChanged += _editTextHandler;

        }

        public override void OnPause()
        {
            base.OnPause();
            _timerPicker.Click -= TimerPicker_Click;
            _editText.AfterTextChanged -= _editTextHandler;
        }


        #endregion

        #region --- Private methods ---

        /// <summary>
        /// [Add Ingredient]OnClick
        /// Open the Timer dialog to be set the timer
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The argument.</param>
        void TimerPicker_Click(object sender, System.EventArgs e)
        {
            _timerView = Activity.LayoutInflater.Inflate(Resource.Layout.dialog_layout_timer_custom_temp_control, null);

            //Init Timer if we are on edit mode
            var item = ViewModel.Items[(int)AddCustomItemIndex.Timer] as TempControlTimerItemViewModel;
            // A zero value means no timer is set yet, and the pickers keep their defaults.
            if (item.Value != 0)
            {
                var hourPicker = _timerView.FindViewById<NumberPicker>(Resource.Id.temp_control_picker_hours);
                var minutePicker = _timerView.FindViewById<NumberPicker>(Resource.Id.temp_control_picker_minutes);
                var secondPicker = _timerView.FindViewById<NumberPicker>(Resource.Id.temp_control_picker_seconds);

                // The value is split into hours and minutes, for example 135 becomes 2 and 15; the
                // seconds picker is left untouched.
                hourPicker.Value = item.Value / 60;
                minutePicker.Value = item.Value % 60; 
            }

            //Create the Timer picker popup
            AlertDialog.Builder builder = new AlertDialog.Builder(Activity)
                        .SetView(_timerView)
                        .SetTitle(ViewModel.TimerHint)
                        .SetPositiveButton(ViewModel.SetTimer, SetTimer)
                        .SetNegativeButton(ViewModel.CancelButtonText, (s, ev) => { return; });

            var dialog = builder.Create();
            dialog.Show();
        }


        /// <summary>
        /// [TempControlTimerPopup]OnClick
        /// Set the time for the operator.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The argument.</param>
        void SetTimer(object sender, DialogClickEventArgs e)
        {
            //Get the time in the timerView
            var timerPicker = _timerView.FindViewById<AlarmTimePicker>(Resource.Id.custom_temp_control_timer_picker);

            //Save the time
            var item = ViewModel.Items[(int)AddCustomItemIndex.Timer] as TempControlTimerItemViewModel;
            // The value is read from the AlarmTimePicker in the inflated layout, not from the
            // number pickers set above.
            item.Value = timerPicker.SelectedTime;

            _timerPicker.Text = string.Format(ViewModel.CustomTimeMin, timerPicker.SelectedTime);
        }

        /// <summary>
        /// [Add Ingredient]OnClick
        /// Load all the variables to the Item, call the add in recipe service and refresh the recommended recipes
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        void AddIngredient(object sender, DialogClickEventArgs e)
        {
            var ingredient = ViewModel.Items[(int)AddCustomItemIndex.Name] as TempControlStringItemViewModel;
            ingredient.Value = _editText.Text;
            var power = ViewModel.Items[(int)AddCustomItemIndex.Power] as TempControlIntItemViewModel;
            // The spinner position, from 0 to 2, is stored as the power level.
            power.Value = _powerTempControl.SelectedItemPosition;
            var timer = ViewModel.Items[(int)AddCustomItemIndex.Timer] as TempControlTimerItemViewModel;

            if (ViewModel?.AddOrUpdateCommand?.CanExecute(null) == true)
            {
                ViewModel.AddOrUpdateCommand.Execute(null);
                // The reload happens only after a successful command, and its flag tells whether a
                // timer was set.
                _fragmentViewModel.TriggerReload(timer.Value != 0);
            }

        }

        #endregion

        #region --- ViewModel bindings ---

        /// <summary>
        /// Is called when the view model PropertyChanged event occurs.
        /// </summary>
        /// <param name="e">Event args.</param>
        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

        }

        /// <inheritdoc/>
        protected override void _update_all()
        {
        }

        #endregion
    }
}

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl
{
    /// <summary>
    /// Positions of the rows in AddOrEditCustomTempControlViewModel.Items: name, power level, timer.
    /// </summary>
    public enum AddCustomItemIndex
    {
        Name = 0,
        Power = 1,
        Timer = 2
    }
}

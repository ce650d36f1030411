/*
 * Popup screen for editing the liquid detergent fill level and capacity held by the dishwasher's
 * DetergentViewModel. A seek bar from 0 to 100 edits FillLevelPercentage as a fraction. Tapping
 * the capacity opens DetergentCapacitySelectionFragment in the same popup container, and the
 * chosen capacity comes back through its ItemSelected event. The save button awaits
 * SaveFillLevelAsync and closes the popup on success. View-model change notifications refresh the
 * two value labels, and all handlers are attached in SubscribeCallbacks and removed in
 * UnSubscribeCallbacks.
 */
using Android.OS;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Appliances.ViewModels;
using System;
using System.Linq;
using Android.Runtime;
using Torrito.Logging;
using System.ComponentModel;
using Torrito.Application.Droid.Base;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Application.Droid.Base.ViewModels;
using Torrito.Application.Droid.Base.Helpers;
using Android.Graphics;
using Android.Util;
using Android.App;
using Android.Views.InputMethods;
using Android.Support.V4.Content;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Torrito.Appliances.Droid
{
    public class DetergentLevelFragment : DeviceOptionsFragment<DetergentLevelFragment, T8DishWasherViewModel>
    {
        private TextView _fillLevelValue;
        private TextView _capacityValue;
        private ImageView _image;
        private SeekBar _seekBar;
        private Button _button;
        private Toolbar _toolbar;

        

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {

            View view = inflater.Inflate(Resource.Layout.devicedetails_detergent_level, container, false);

            
            view.FindViewById<TextView>(Resource.Id.detergent_title_text).Text = ViewModel.DetergentViewModel.Title;
            view.FindViewById<TextView>(Resource.Id.detergent_description_text).Text = ViewModel.DetergentViewModel.Description;
            view.FindViewById<TextView>(Resource.Id.detergent_options_title_text).Text = ViewModel.DetergentViewModel.CapacityTitle;

            _toolbar = view.FindViewById<Toolbar>(Resource.Id.detergent_toolbar);
            _toolbar.Title = ViewModel.DetergentViewModel.NavigationTitle;
            try
            {
                _toolbar.NavigationIcon = ContextCompat.GetDrawable(Context, Resource.Drawable.abc_ic_ab_back_material);
            }
            catch (Exception e)
            {
                LogFailure($"failed with exception {e}");
            }
            

            _capacityValue = view.FindViewById<TextView>(Resource.Id.detergent_options_value_text);
            _capacityValue.Text = ViewModel.DetergentViewModel.Capacity.DisplayText;

            _image = view.FindViewById<ImageView>(Resource.Id.detergent_set_filllevel_imageView);
            _image.SetImageResource(Resource.Drawable.devicedetails_detergent);
                
            _seekBar = view.FindViewById<SeekBar>(Resource.Id.detergent_set_filllevel_seekbar);
            // A maximum of 100 makes one seek bar step equal one percent of the stored fraction.
            _seekBar.Max = 100;
            _seekBar.Progress = ConvertFillLevelPercentage();

            _fillLevelValue = view.FindViewById<TextView>(Resource.Id.detergent_filllevel_value_text);
            _fillLevelValue.Text = ViewModel.DetergentViewModel.FillLevelPercentageText;
           
            _button = view.FindViewById<Button>(Resource.Id.detergent_set_filllevel_button);
            _button.Text = ViewModel.DetergentViewModel.SetFillLevelButtonTitle;

            return view;
        }

        private int ConvertFillLevelPercentage()
        {
            // Converts the fraction to a whole percent: 0.35 gives 35. Convert.ToInt32 rounds to
            // nearest with ties to even, so 0.125 gives 12.
            return System.Convert.ToInt32(ViewModel.DetergentViewModel.FillLevelPercentage * 100d);
        }

        /// <summary>
        /// Errors are caught inside because an exception escaping an async void handler cannot be
        /// awaited or caught by the caller.
        /// </summary>
        private async void _button_Click(object sender, EventArgs e)
        {
            try
            {
                await ViewModel.DetergentViewModel.SaveFillLevelAsync();
                // The popup closes only after the save completes; on failure the error is logged
                // and the screen stays open.
                CurrentActivityHelper.CurrentActivity.Finish();
            }
            catch (Exception ex)
            {
                LogFailure($"failed with exception {ex}");
            }
        }

        private void _optionsValue_Click(object sender, EventArgs e)               
        {
            // Each capacity is labelled by its own DisplayText, in PossibleCapacities order, which
            // the selection list reads as small, then large.
            var items = ViewModel.DetergentViewModel.PossibleCapacities.Select(c => (c.DisplayText, c));

            var detergentCapacitiesListViewModel = new DetergentCapacityViewModel(items);
            var detergentCapacityListFragment = DetergentCapacitySelectionFragment.CreateInstance();
            detergentCapacityListFragment.ItemSelected += Fragment_ItemSelected;
            // Cached under the fixed id that CreateInstance writes into the new fragment's
            // arguments, so that fragment's OnCreate can find it.
            ViewModelCache.Instance.Put(detergentCapacitiesListViewModel, DetergentCapacitySelectionFragment.ViewModelID);
            // The tag matches DWDetergentPopUp.DetergentCapacityFragmentTag, and AddToBackStack
            // lets both the list's back arrow and Fragment_ItemSelected pop back to this screen.
            CurrentActivityHelper.CurrentActivity.SupportFragmentManager.BeginTransaction().Replace(Resource.Id.popupcontainer, detergentCapacityListFragment, "DetergentCapacityFragment").AddToBackStack(null).Commit();
        }

        void _seekBar_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            // Converts progress back to a fraction, e.g. 35 gives 0.35; the label is refreshed
            // here as well as through any property notification.
            ViewModel.DetergentViewModel.FillLevelPercentage = _seekBar.Progress / 100d;
            _update_fillLevelPercentage();
        }

        private void Fragment_ItemSelected(object sender, T8LiquidDetergentViewModel.DetergentCapacity e)
        {
            ViewModel.DetergentViewModel.Capacity = e;
            // Re-reads the fill level after the capacity changes; if the progress value differs,
            // ProgressChanged fires and writes the rounded percentage back to the view model.
            _seekBar.Progress = ConvertFillLevelPercentage();
            CurrentActivityHelper.CurrentActivity.SupportFragmentManager.PopBackStack();
        }

        private void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e)
        {
            // Unlike the list's back arrow, this closes the whole popup activity without saving.
            Activity.Finish();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty or null property name means every property may have changed, so both labels
            // are refreshed.
            if (string.IsNullOrEmpty(e.PropertyName))
            {
                _update_all();
                return;
            }

            switch (e.PropertyName)
            {
                // nameof yields only the last identifier, so these cases match a
                // FillLevelPercentage or Capacity notification by name alone, whichever object
                // raised it.
                case nameof(ViewModel.DetergentViewModel.FillLevelPercentage):
                    _update_fillLevelPercentage();
                    break;
                case nameof(ViewModel.DetergentViewModel.Capacity):
                    _update_selectedCapacity();
                    break;
            }
        }

        protected override void _update_all()
        {
            _update_fillLevelPercentage();
            _update_selectedCapacity();
        }

        private void _update_fillLevelPercentage()
        {
            _fillLevelValue.Text = ViewModel.DetergentViewModel.FillLevelPercentageText;
        }

       

        private void _update_selectedCapacity()
        {
            _capacityValue.Text = ViewModel.DetergentViewModel.Capacity.DisplayText;
        }

        

        private void LogFailure(string errorMessage, [System.Runtime.CompilerServices.CallerMemberName] string callerName = null)
        {
            LogService.Instance.Error(GetType().FullName, $"{callerName}: {errorMessage}");
        }

        protected override void SubscribeCallbacks()
        {
            _capacityValue.Click += _optionsValue_Click;
            _button.Click += _button_Click;
            _seekBar.ProgressChanged += _seekBar_ProgressChanged;
            _toolbar.NavigationClick += _toolbar_NavigationClick;
        }

        protected override void UnSubscribeCallbacks()
        {
            _capacityValue.Click -= _optionsValue_Click;
            _button.Click -= _button_Click;
            _seekBar.ProgressChanged -= _seekBar_ProgressChanged;
            _toolbar.NavigationClick -= _toolbar_NavigationClick;
        }
    }
}

/*
 * Shows a screen for setting the fill levels of two TwinDos cartridges. Two vertical seek bars
 * each move in steps worth 10 units of fill level, and each step is mirrored in its container
 * graphic. The screen reads its texts, starting levels and enabled flags from a nested fill-level
 * view model. The confirm button is enabled only when a cartridge is plugged and a bar differs
 * from the stored level. On confirm, both levels are written back and sent through the view model,
 * and the hosting activity is closed. Seek bar positions survive recreation through the
 * saved-state bundle and two cached progress fields.
 */
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Droid.BaseView;
using Torrito.Appliances.Droid.Base.Dictionary;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Appliances.ViewModels;
using System;
using System.ComponentModel;
using Android.Support.Design.Widget;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Torrito.Appliances.Droid
{
    public class TwinDosFillLevelDialogFragment : DeviceOptionsFragment<TwinDosFillLevelDialogFragment, T1WashingMachineViewModel>
    {
        private Toolbar _toolbar;
        private TwinDosContainerView _container1View;
        private TwinDosContainerView _container2View;
        private VerticalSeekBar _seekBar1;
        private VerticalSeekBar _seekBar2;
        private Button _setFillingLevelButton;
        private TextView _headerText;
        private TextView _subHeaderText;
        private TextView _cart1DescrText;
        private TextView _cart2DescrText;
        private TextView _cart1DetergentText;
        private TextView _cart2DetergentText;

        /// <summary>
        /// Taken from the outer view model in OnCreate, which runs before OnCreateView, so the
        /// toolbar title can be read from it while the view is inflated.
        /// </summary>
        private TwinDosFillLevelViewModel _twinDosViewModel;
        /// <summary>
        /// Last known seek bar positions in steps, not fill level. They are filled from saved state
        /// or from progress events, and InitDefaultValues prefers them over the view model's
        /// levels.
        /// </summary>
        private int _seekbar1Progress;
        private int _seekbar2Progress;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            _twinDosViewModel = ViewModel.TwinDosFillLevelViewModel;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.twindos_set_filling, container, false);
            _toolbar = view.FindViewById<Toolbar>(Resource.Id.twindos_fill_toolbar);
            _toolbar.Title = _twinDosViewModel.NavigationTitle;
            _toolbar.NavigationIcon = ContextCompat.GetDrawable(Context, Resource.Drawable.abc_ic_ab_back_material);
            _toolbar.NavigationClick += _toolbar_NavigationClick;

            _container1View = view.FindViewById<TwinDosContainerView>(Resource.Id.twindos_container1);
            _container2View = view.FindViewById<TwinDosContainerView>(Resource.Id.twindos_container2);

            _seekBar1 = view.FindViewById<VerticalSeekBar>(Resource.Id.twindos_fill_level1seek);
            _seekBar2 = view.FindViewById<VerticalSeekBar>(Resource.Id.twindos_fill_level2seek);
            _setFillingLevelButton = view.FindViewById<Button>(Resource.Id.twindos_fill_setFilllevel);
            _headerText = view.FindViewById<TextView>(Resource.Id.twindos_fill_header);
            _subHeaderText = view.FindViewById<TextView>(Resource.Id.twindos_fill_sub_header);
            _cart1DescrText = view.FindViewById<TextView>(Resource.Id.twindos_fill_container1describtion);
            _cart2DescrText = view.FindViewById<TextView>(Resource.Id.twindos_fill_container2describtion);
            _cart1DetergentText = view.FindViewById<TextView>(Resource.Id.twindos_fill_container1detergent);
            _cart2DetergentText = view.FindViewById<TextView>(Resource.Id.twindos_fill_container2detergent);
            // Only the cached fields are restored here; the seek bars themselves are set later in
            // InitDefaultValues, after the view exists.
            if (savedInstanceState != null)
            {
                _seekbar1Progress = savedInstanceState.GetInt("_seekBar1");
                _seekbar2Progress = savedInstanceState.GetInt("_seekBar2");
            }
            return view;
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            // The live progress is saved rather than the cached fields, under the same keys
            // OnCreateView reads back.
            outState.PutInt("_seekBar1", _seekBar1.Progress);
            outState.PutInt("_seekBar2", _seekBar2.Progress);
            base.OnSaveInstanceState(outState);
        }

        /// <summary>
        /// Async void handler: errors thrown by SetFillLevel are caught here, because nothing else
        /// awaits this method.
        /// </summary>
        async void _setFillingLevelButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Steps are scaled back to fill level, e.g. progress 7 becomes 70.
                _twinDosViewModel.FillLevel1 = _seekBar1.Progress * 10;
                _twinDosViewModel.FillLevel2 = _seekBar2.Progress * 10;
                await _twinDosViewModel.SetFillLevel();
                // The activity closes only after SetFillLevel completes; on failure a short
                // snackbar appears and the screen stays open for another try.
                Activity.Finish();
            }
            catch (Exception)
            {
                Snackbar.Make(View, _twinDosViewModel.NetworkFailureText, Snackbar.LengthShort).Show();
            }          
        }

        private void _toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            Activity.Finish();
        }

        private void InitDefaultValues()
        {
            _headerText.Text = _twinDosViewModel.Header;
            _subHeaderText.Text = _twinDosViewModel.SubHeader;

            // When either cached progress is above zero, the cached steps win. When both are zero,
            // the values come from the view model instead.
            if (_seekbar1Progress > 0 || _seekbar2Progress > 0)
            {
                _seekBar1.Progress = _seekbar1Progress;
                _seekBar2.Progress = _seekbar2Progress;
                _container1View.SetValue(_seekbar1Progress * 10);
                _container2View.SetValue(_seekbar2Progress * 10);
            }
            else
            {
                // Integer division drops the remainder, e.g. FillLevel1 = 45 gives progress 4,
                // while the container below still shows 45.
                _seekBar1.Progress = _twinDosViewModel.FillLevel1 / 10;
                _seekBar2.Progress = _twinDosViewModel.FillLevel2 / 10;
                _container1View.SetValue(_twinDosViewModel.FillLevel1);
                _container2View.SetValue(_twinDosViewModel.FillLevel2);
            }


            _seekBar1.Enabled = _twinDosViewModel.EnableFill1;
            _seekBar2.Enabled = _twinDosViewModel.EnableFill2;
            _container1View.SetIsFillEnabled(_twinDosViewModel.EnableFill1);
            _container2View.SetIsFillEnabled(_twinDosViewModel.EnableFill2);

            _setFillingLevelButton.Text = _twinDosViewModel.SetFillLevelButtonText;

            // Runs after the seek bars are positioned, so the first enabled state compares the
            // restored positions with the stored levels.
            UpdateSetFillingLevelButtonState();

            // Clickable is copied from Enabled only here; the progress handlers later change
            // Enabled alone.
            _setFillingLevelButton.Clickable = _setFillingLevelButton.Enabled;
            _cart1DescrText.Text = _twinDosViewModel.CartridgeOneTitle;
            _cart2DescrText.Text = _twinDosViewModel.CartridgeTwoTitle;
            _cart1DetergentText.Text = _twinDosViewModel.Detergent1;
            _cart2DetergentText.Text = _twinDosViewModel.Detergent2;
        }

        private void _seekBar1_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            _container1View.SetValue(e.Progress * 10);
            // Keeping the cache in step lets a later InitDefaultValues reapply the user's position
            // instead of the stored level.
            _seekbar1Progress = e.Progress;
            UpdateSetFillingLevelButtonState();
        }

        private void _seekBar2_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            _container2View.SetValue(e.Progress * 10);
            _seekbar2Progress = e.Progress;
            UpdateSetFillingLevelButtonState();
         }

        /// <summary>
        /// View model change notifications are ignored here; the screen is filled only through
        /// _update_all.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void _update_all()
        {
            InitDefaultValues();
        }

        protected override void SubscribeCallbacks()
        {
            _seekBar1.ProgressChanged += _seekBar1_ProgressChanged;
            _seekBar2.ProgressChanged += _seekBar2_ProgressChanged;
            _setFillingLevelButton.Click += _setFillingLevelButton_Click;
        }

        protected override void UnSubscribeCallbacks()
        {
            _seekBar1.ProgressChanged -= _seekBar1_ProgressChanged;
            _seekBar2.ProgressChanged -= _seekBar2_ProgressChanged;
            _setFillingLevelButton.Click -= _setFillingLevelButton_Click;
        }

        private void UpdateSetFillingLevelButtonState()
        {
            // With no cartridge plugged, the button is always disabled. Otherwise it is enabled
            // when either bar differs from its stored level in steps. For example, with levels 50
            // and 30, bars at 5 and 3 disable it, and moving bar 1 to 6 enables it.
            _setFillingLevelButton.Enabled = (ViewModel.Cartridge1Plugged.Value || ViewModel.Cartridge2Plugged.Value)
                ? (_seekBar1.Progress != _twinDosViewModel.FillLevel1 / 10 || _seekBar2.Progress != _twinDosViewModel.FillLevel2 / 10)
                : false;
        }

    }
}

/*
 * Lets the user set the two TwinDos cartridge fill levels, each driven by a vertical seek bar
 * whose position times ten is the fill value. OnCreate takes the TwinDos sub-view-model from the
 * T24WasherDryerViewModel, OnCreateView finds the views and reads any saved bar positions, and
 * _update_all copies titles, texts, levels and enable flags into the views. Moving a bar redraws
 * its container view and re-evaluates whether the set button is enabled. Pressing the button
 * writes both levels back, awaits SetFillLevel and closes the activity, or shows a snackbar when
 * that fails.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base.ViewModels;
using Torrito.Appliances.Droid.BaseView;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Appliances.ViewModels;
using Torrito.Appliances.ViewModels.DeviceDetails.T24WasherDryer;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Torrito.Appliances.Droid
{
    public class T24WasherDryerTwinDosFillLevelDialogFragment : DeviceOptionsFragment<T24WasherDryerTwinDosFillLevelDialogFragment, T24WasherDryerViewModel>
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
        private TwinDosFillLevelViewModel _twinDosViewModel;

        /// <summary>
        /// Last known bar positions in steps of ten, filled from saved state or by the
        /// ProgressChanged handlers; InitDefaultValues prefers them over the view model's levels
        /// when either one is above zero.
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
            View view = inflater.Inflate(Resource.Layout.twindos_set_filling, container, false);

            _toolbar = view.FindViewById<Toolbar>(Resource.Id.twindos_fill_toolbar);
            _toolbar.NavigationIcon = Android.Support.V4.Content.ContextCompat.GetDrawable(Context, Resource.Drawable.abc_ic_ab_back_material);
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

            // The restored positions are only applied later in InitDefaultValues; the bars
            // themselves are not set here.
            if (savedInstanceState != null)
            {
                _seekbar1Progress = savedInstanceState.GetInt("_seekBar1");
                _seekbar2Progress = savedInstanceState.GetInt("_seekBar2");
            }

            return view;
        }

       
        public override void OnSaveInstanceState(Bundle outState)
        {
            // Saves the bars' live Progress rather than the cached progress fields.
            outState.PutInt("_seekBar1", _seekBar1.Progress);
            outState.PutInt("_seekBar2", _seekBar2.Progress);

            base.OnSaveInstanceState(outState);
        }


        private void InitDefaultValues()
        {
            _toolbar.Title = _twinDosViewModel.NavigationTitle;
            _headerText.Text = _twinDosViewModel.Header;
            _subHeaderText.Text = _twinDosViewModel.SubHeader;

            // Example: with no saved positions and FillLevel1 75, bar 1 gets 75 / 10 = 7 by
            // integer division while container 1 shows 75; restoring position 7 later shows 70.
            if (_seekbar1Progress > 0 || (_seekbar2Progress > 0))
            {
                _seekBar1.Progress = (_seekbar1Progress);
                _seekBar2.Progress = (_seekbar2Progress);

                _container1View.SetValue(_seekbar1Progress * 10);
                _container2View.SetValue(_seekbar2Progress * 10);
            }
            else
            {
                _seekBar1.Progress = (_twinDosViewModel.FillLevel1 / 10);
                _seekBar2.Progress = (_twinDosViewModel.FillLevel2 / 10);

                _container1View.SetValue(_twinDosViewModel.FillLevel1);
                _container2View.SetValue(_twinDosViewModel.FillLevel2);
            }

            // A disabled cartridge keeps its bar read-only and its container view drawn as not
            // fillable.
            _seekBar1.Enabled = _twinDosViewModel.EnableFill1;
            _seekBar2.Enabled = _twinDosViewModel.EnableFill2;

            _container1View.SetIsFillEnabled(_twinDosViewModel.EnableFill1);
            _container2View.SetIsFillEnabled(_twinDosViewModel.EnableFill2);

            _setFillingLevelButton.Text = _twinDosViewModel.SetFillLevelButtonText;

            UpdateSetFillingLevelButtonState();

            // Clickable depends only on CartridgesAvailable, while Enabled, set just above, also
            // needs a changed level.
            _setFillingLevelButton.Clickable = ViewModel.CartridgesAvailable;

            _cart1DescrText.Text = _twinDosViewModel.CartridgeOneTitle;
            _cart2DescrText.Text = _twinDosViewModel.CartridgeTwoTitle;

            _cart1DetergentText.Text = _twinDosViewModel.Detergent1;
            _cart2DetergentText.Text = _twinDosViewModel.Detergent2;

        }

        /// <summary>
        /// Every handler added here is removed in UnSubscribeCallbacks; the TwinDos view model's
        /// PropertyChanged goes to the empty ViewModel_PropertyChanged.
        /// </summary>
        protected override void SubscribeCallbacks()
        {
            _seekBar1.ProgressChanged += _seekBar1_ProgressChanged;
            _seekBar2.ProgressChanged += _seekBar2_ProgressChanged;
            _setFillingLevelButton.Click += _setFillingLevelButton_Click;

            _twinDosViewModel.PropertyChanged += ViewModel_PropertyChanged;

        }

        protected override void UnSubscribeCallbacks()
        {
            _seekBar1.ProgressChanged -= _seekBar1_ProgressChanged;
            _seekBar2.ProgressChanged -= _seekBar2_ProgressChanged;
            _setFillingLevelButton.Click -= _setFillingLevelButton_Click;

            _twinDosViewModel.PropertyChanged -= ViewModel_PropertyChanged;

        }

        /// <summary>
        /// Empty, so TwinDos property changes do not refresh the views; only _update_all fills
        /// them.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }

        protected override void _update_all()
        {
            InitDefaultValues();
        }

          /// <summary>
          /// Position 4 shows 40 in the container view; the cached position is what
          /// InitDefaultValues reapplies.
          /// </summary>
          private void _seekBar1_ProgressChanged(object sender, SeekBar.ProgressChangedEventArgs e)
        {
            _container1View.SetValue(e.Progress * 10);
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
        /// The back arrow finishes the hosting activity without sending any level.
        /// </summary>
        private void _toolbar_NavigationClick(object sender, Toolbar.NavigationClickEventArgs e)
        {
            Activity.Finish();
        }

        /// <summary>
        /// Both positions times ten are written into the view model before the request, so they
        /// remain there if SetFillLevel fails; any exception shows the network failure snackbar and
        /// keeps the screen open.
        /// </summary>
        private async void _setFillingLevelButton_Click(object sender, EventArgs e)
        {
            try
            {
                _twinDosViewModel.FillLevel1 = _seekBar1.Progress * 10;
                _twinDosViewModel.FillLevel2 = _seekBar2.Progress * 10;

                await _twinDosViewModel.SetFillLevel();

                Activity.Finish();
            }
            catch (Exception)
            {
                Snackbar.Make(View, _twinDosViewModel.NetworkFailureText, Snackbar.LengthShort).Show();
            }

        }

        /// <summary>
        /// Enabled only when cartridges are available and at least one bar differs from its level
        /// divided by ten; with FillLevel1 70, FillLevel2 30 and bars at 7 and 4, bar 2 differs (4
        /// against 3), so the button is enabled.
        /// </summary>
        private void UpdateSetFillingLevelButtonState()
        {
            _setFillingLevelButton.Enabled = (ViewModel.CartridgesAvailable == true && (
                        _seekBar1.Progress != _twinDosViewModel.FillLevel1 / 10 ||
                        _seekBar2.Progress != _twinDosViewModel.FillLevel2 / 10
                        ));
        }

    }
}

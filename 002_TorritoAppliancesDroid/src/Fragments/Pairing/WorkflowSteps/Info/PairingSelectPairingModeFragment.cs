/*
 * Shows the pairing step where the user chooses between WPS pairing and soft access point pairing.
 * The view is inflated through the base pairing fragment and filled with the view model's
 * description, tip, image and button titles. The two buttons are kept as fields so their click
 * handlers can be attached on resume and detached on pause. Each click calls the matching continue
 * method on the view model.
 */
using System;
using Android.Widget;
using Android.Views;
using Android.OS;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Application.Droid.Base.Extensions;

namespace Torrito.Appliances.Droid.Fragments.Pairing.WorkflowSteps.Info
{
    public class PairingSelectPairingModeFragment : BasePairingFragment<PairingSelectPairingModeViewModel>
    {
        private Button _wpsButton;
        private Button _softAPButton;


        protected override int ContentLayoutId => Resource.Layout.pairing_select_pairing_mode;


        public PairingSelectPairingModeFragment(PairingSelectPairingModeViewModel viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var layout = base.OnCreateView(inflater, container, savedInstanceState);

            layout.FindViewById<TextView>(Resource.Id.pairing_select_pairing_mode_description).Text = ViewModel.Description;
            layout.FindViewById<TextView>(Resource.Id.pairing_select_pairing_mode_tip).Text = ViewModel.Tip;
            layout.FindViewById<ImageView>(Resource.Id.pairing_select_pairing_mode_imageview).SetImageResource(ViewModel.Image, this.Activity);

            _wpsButton = layout.FindViewById<Button>(Resource.Id.pairing_select_pairing_mode_wps_button);
            _wpsButton.Text = ViewModel.WPSButtonTitle;

            _softAPButton = layout.FindViewById<Button>(Resource.Id.pairing_select_pairing_mode_soft_ap_button);
            _softAPButton.Text = ViewModel.SoftAPButtonTitle;
            return layout;
        }

        public override void OnResume()
        {
            base.OnResume();

            // The handlers are attached only while the fragment is resumed, so clicks reach the
            // view model only in the foreground. OnCreateView must have run first, because the
            // button fields are set there.
            _wpsButton.Click += _wpsButton_Click;
            _softAPButton.Click += _softAPButton_Click;
        }

        public override void OnPause()
        {
            base.OnPause();

            // Detaching mirrors OnResume, so a later resume does not attach the handlers twice.
            _wpsButton.Click -= _wpsButton_Click;
            _softAPButton.Click -= _softAPButton_Click;
        }

        private void _wpsButton_Click(object s, EventArgs e)
        {
            ViewModel.ContinueWithWPSPairing();
        }

        private void _softAPButton_Click(object s, EventArgs e)
        {
            ViewModel.ContinueWithSoftAPPairing();
        }
    }
}

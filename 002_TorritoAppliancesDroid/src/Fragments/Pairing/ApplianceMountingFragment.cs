/*
 * Screen where the user says whether an appliance is integrated or semi-integrated. OnCreateView
 * fills each card's title, description and image from the view model and keeps both cards in
 * fields. OnResume attaches click handlers that call the matching view model selection, and
 * OnPause removes them. The card fields are set only in OnCreateView, so it must run before
 * OnResume.
 */
using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class ApplianceMountingFragment : BasePairingFragment<ApplianceMountingViewModel>
    {
        /// <summary>
        /// Kept as fields because the click handlers are attached and removed in the resume and
        /// pause callbacks, after the view has been built.
        /// </summary>
        private CardView _integratedDeviceCardView;
        private CardView _semiIntegratedDeviceCardView;

        public ApplianceMountingFragment(ApplianceMountingViewModel viewModel) : base(viewModel)
        {
        }

        protected override int ContentLayoutId => Resource.Layout.pairing_appliance_mounting;
        protected override bool LargeToolbarHeight => false;
        
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            // The base call returns the view that every lookup below searches; a missing id gives
            // null, and the following property access then throws.
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            view.FindViewById<TextView>(Resource.Id.pairing_wizard_appliance_mounting_description).Text = ViewModel.Description;

            _integratedDeviceCardView = view.FindViewById<CardView>(Resource.Id.pairing_wizard_appliance_mounting_integrated_cardView);               
            view.FindViewById<TextView>(Resource.Id.pairing_wizard_appliance_mounting_integrated_title).Text = ViewModel.IntegratedDeviceTitle;
            view.FindViewById<TextView>(Resource.Id.pairing_wizard_appliance_mounting_integrated_description).Text = ViewModel.IntegratedDeviceDescription;
            view.FindViewById<ImageView>(Resource.Id.pairing_wizard_appliance_mounting_integrated_image).SetImageResource(ViewModel.IntegratedDeviceImage, Context);

            _semiIntegratedDeviceCardView = view.FindViewById<CardView>(Resource.Id.pairing_wizard_appliance_mounting_semi_integrated_cardView);
            view.FindViewById<TextView>(Resource.Id.pairing_wizard_appliance_mounting_semi_integrated_title).Text = ViewModel.SemiIntegratedDeviceTitle;
            view.FindViewById<TextView>(Resource.Id.pairing_wizard_appliance_mounting_semi_integrated_description).Text = ViewModel.SemiIntegratedDeviceDescription;
            view.FindViewById<ImageView>(Resource.Id.pairing_wizard_appliance_mounting_semi_integrated_image).SetImageResource(ViewModel.SemiIntegratedDeviceImage, Context);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Subscribing on resume and unsubscribing on pause keeps taps from reaching the view
            // model while the fragment is paused. It also stops handlers from piling up across
            // repeated resumes.
            _integratedDeviceCardView.Click += _integratedDeviceCardView_Click;
            _semiIntegratedDeviceCardView.Click += _semiIntegratedDeviceCardView_Click;
        }

        public override void OnPause()
        {
            base.OnPause();

            _integratedDeviceCardView.Click -= _integratedDeviceCardView_Click;
            _semiIntegratedDeviceCardView.Click -= _semiIntegratedDeviceCardView_Click;
        }
        
        /// <summary>
        /// Only forwards the choice; what follows is decided by the view model.
        /// </summary>
        private void _integratedDeviceCardView_Click(object sender, EventArgs e)
        {
            ViewModel.SelectIntegrated();
        }

        private void _semiIntegratedDeviceCardView_Click(object sender, EventArgs e)
        {
            ViewModel.SelectSemiIntegrated();
        }
    }
}

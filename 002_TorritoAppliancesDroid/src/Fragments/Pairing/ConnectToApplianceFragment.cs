/*
 * Pairing step screen that, each time it resumes, starts the view model's connection to the
 * appliance hotspot and the retrieval of its Wi-Fi list.
 */
using System;
using Android.OS;
using Android.App;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.BaseViews;
using Torrito.Application.Droid.Fragments;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Appliances.ViewModels.Pairing;
using Torrito.Application.Droid.BaseViews.Controls.Buttons;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class ConnectToApplianceFragment : BasePairingFragment<ConnectToApplianceViewModel>
    {
        protected override int ContentLayoutId => Resource.Layout.pairing_connect_to_appliance;

        public ConnectToApplianceFragment(ConnectToApplianceViewModel viewModel) : base(viewModel)
        {
        }

        public override async void OnResume()
        {
            base.OnResume();
            // Runs after base.OnResume so the base resume work happens first. Because it sits in
            // OnResume, returning to this screen starts the connection again, not only the first
            // time it is shown.
            await ViewModel.ConnectToApplianceHotspotAndRetrieveWifiList();
        }
    }
}

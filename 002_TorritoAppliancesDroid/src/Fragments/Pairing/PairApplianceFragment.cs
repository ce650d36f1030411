/*
 * Pairing step screen that shows the view model's description and image and, each time the screen
 * resumes, asks the view model to pair the appliance.
 */
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Application.Droid.Fragments;
using Torrito.Appliances.ViewModels.Pairing;
using Android.Widget;
using Torrito.Application.Droid.BaseViews;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class PairApplianceFragment : BasePairingFragment<PairApplianceViewModel>
    {
        protected override int ContentLayoutId => Resource.Layout.pairing_pair_appliance;

        public PairApplianceFragment(PairApplianceViewModel viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            view.FindViewById<TextView>(Resource.Id.pairing_pair_appliance_description).Text = ViewModel.Description;
            view.FindViewById<ImageView>(Resource.Id.pairing_pair_appliance_imageView).SetImageResource(ViewModel.Image, Context);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Called on every resume and not awaited, so coming back to this screen starts pairing
            // again.
            ViewModel.PairAppliance();
        }
    }
}

/*
 * Final pairing screen that shows the success description and image. The right bottom-bar button
 * asks the app callback service for the appliances list and then finishes the hosting activity.
 * Pressing back finishes the current activity without that request.
 */
using System;
using Android.Views;
using Android.OS;
using Android.Widget;
using Android.App;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Application.Droid.Fragments;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class PairingSuccessFragment : BasePairingFragment<PairingSuccessViewModel>
    {
        public PairingSuccessFragment(PairingSuccessViewModel viewModel) : base(viewModel)
        {
        }

        protected override int ContentLayoutId => Resource.Layout.pairing_success;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            view.FindViewById<TextView>(Resource.Id.pairing_wizard_process_succeeded_description).Text = ViewModel.Description;
            view.FindViewById<ImageView>(Resource.Id.pairing_wizard_process_succeeded_image).SetImageResource(ViewModel.Image, Context);
            
            return view;
        }

        protected override void OnBottomBarRightButton_Clicked(object sender, EventArgs e)
        {
            RequestAppliancesList();
        }

        /// <summary>
        /// Overrides the base back handling, so back never returns to an earlier pairing step from
        /// this screen.
        /// </summary>
        public override void OnBackPressed()
        {
            /* Close this section of the app */
            CurrentActivityHelper.CurrentActivity.Finish();
        }

        private void RequestAppliancesList()
        {
            // The request is made before Activity.Finish, so it is issued while this fragment's
            // activity is still alive.
            GlobalAppContext.Instance.AppCallbackService.RequestAppliancesList();
            Activity.Finish();
        }
    }
}

/*
 * Pairing welcome screen: shows the view model's description and one checklist row per hint, and
 * continues with the default pairing flow when the right bottom-bar button is pressed.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.BaseViews;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class PairingWelcomeFragment : BasePairingFragment<PairingWelcomeViewModel>
    {
        protected override int ContentLayoutId => Resource.Layout.pairing_welcome;

        public PairingWelcomeFragment(PairingWelcomeViewModel viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            view.FindViewById<TextView>(Resource.Id.pairing_welcome_description).Text = ViewModel.Description;

            LinearLayout stepsContainer = view.FindViewById<LinearLayout>(Resource.Id.steps_container);

            // Adds one row per hint, in the order of ViewModel.Hints. An empty list leaves the
            // steps container empty. Every call builds the rows into the newly created view.
            foreach (string hint in ViewModel.Hints)
            {
                ChecklistView checkListView = new ChecklistView(Activity);
                checkListView.TextView.Text = hint;
                stepsContainer.AddView(checkListView);
            }

            return view;
        }

        protected override void OnBottomBarRightButton_Clicked(object s, EventArgs e)
        {
            ViewModel.ContinueWithDefaultPairing();
        }
    }
}

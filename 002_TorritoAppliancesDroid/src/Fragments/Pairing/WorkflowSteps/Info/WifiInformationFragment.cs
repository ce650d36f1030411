/*
 * Wi-Fi information step showing the view model's description and a checklist built from its
 * hints. For each string in Hints, in order, one ChecklistView is created and appended to the
 * steps container. Empty Hints leave the container empty.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.BaseViews;
using Torrito.Appliances.ViewModels.Pairing;


namespace Torrito.Appliances.Droid.Fragments.Pairing.WorkflowSteps.Info
{
    public class WifiInformationFragment : BasePairingFragment<WifiInformationViewModel>
    {
        protected override int ContentLayoutId => Resource.Layout.pairing_wifi_information;
        
        public WifiInformationFragment(WifiInformationViewModel viewModel) : base(viewModel)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            
            view.FindViewById<TextView>(Resource.Id.pairing_welcome_description).Text = ViewModel.Description;
            
            var stepsContainer = view.FindViewById<LinearLayout>(Resource.Id.steps_container);

            // Hints are read only here, so later changes to the collection are not shown on this
            // view.
            foreach (var hint in ViewModel.Hints)
            {
                var checkListView = new ChecklistView(Activity);
                checkListView.TextView.Text = hint;
                stepsContainer.AddView(checkListView);
            }

            return view;
        }
    }
}

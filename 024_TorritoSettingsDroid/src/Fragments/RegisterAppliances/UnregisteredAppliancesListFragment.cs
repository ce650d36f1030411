/*
 * Lists the appliances not registered yet and lets the user pick one. The adapter's selection goes
 * into the view model's SelectedApplianceType. ContinueButtonEnabled, applied in _update_all,
 * decides whether the footer's continue button works. Continuing pushes the registration form for
 * the selected appliance. Each resume sets the title and asks the view model for the unregistered
 * devices again.
 */
using System.ComponentModel;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Interfaces;
using Torrito.Settings.Droid.Controls;
using Torrito.Settings.Droid.Fragments.Base;
using Torrito.Settings.ViewModels.RegisterAppliances;

namespace Torrito.Settings.Droid.Fragments.RegisterAppliances
{
    /// <summary>
    /// The user's appliances that are not registered yet; one is picked and continues to the
    /// registration form.
    /// </summary>
    public class UnregisteredAppliancesListFragment : SettingsBaseFragment<UnregisteredAppliancesListViewModel>
    {
        private UnregisteredAppliancesListAdapter _adapter;
        private FooterNavigationControl _footer;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.settings_registerappliances_unregisteredlist_fragment, container, false);
            view.FindViewById<TextView>(Resource.Id.unregisteredappliancelist_info_textview).Text = ViewModel.RegistrationInfoText;
            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.unregisteredappliancelist_list_recyclerview);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            _adapter = new UnregisteredAppliancesListAdapter();
            _adapter.UpdateItems(ViewModel.Devices);
            _adapter.SelectionChanged += (sender, item) => ViewModel.SelectedApplianceType = item;
            recyclerView.SetAdapter(_adapter);

            _footer = view.FindViewById<FooterNavigationControl>(Resource.Id.unregisteredappliancelist_footer);
            _footer.IsLeftButtonVisible = ViewStates.Gone;
            _footer.RightButtonName = ViewModel.RegisterButtonText;
            // The tag "register_appliance" names this back stack entry;
            // RegisterApplianceSuccessfulFragment pops it inclusive to come back to this list. The
            // selection is read at click time, not when the button was enabled.
            _footer.RightButtonClicked += (sender, e) => (Activity as ISinglePaneFragmentNavigation)?.ShowFragment(
                RegisterApplianceFragment.CreateInstance(ViewModel.SelectedApplianceType.FabricationNumber, ViewModel.SelectedApplianceType.DeviceTypeText), "register_appliance");
            return view;
        }

        public override async void OnResume()
        {
            base.OnResume();
            (Activity as ISinglePaneFragmentNavigation)?.SetTitle(ViewModel.NavigationBarTitle);
            // OnResume returns before the devices arrive.
            await ViewModel.GetUnregisteredDevices();
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            _update_all();
        }

        protected override void _update_all()
        {
            // Null until OnCreateView has run, while property changes may already arrive.
            if (_footer != null)
            {
                _footer.IsRightButtonEnabled = ViewModel.ContinueButtonEnabled;
            }
        }
    }
}

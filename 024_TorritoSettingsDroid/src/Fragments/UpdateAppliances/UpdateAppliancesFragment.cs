/*
 * Lists the gateways from ViewModel.Gateways in a vertical RecyclerView and wires the single
 * button to the view model's TriggerUpdateSearchForDevices command. On each resume the screen is
 * tracked and the reload command runs. After that, any property change of the view model rebinds
 * the gateway list and refreshes the button's text and enabled state. The views are set up in
 * OnCreateView, so refreshes before it return early.
 */
using System.ComponentModel;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Settings.Droid.Adapters;
using Torrito.Settings.Droid.Fragments.Base;
using Torrito.Settings.ViewModels.UpdateAppliances;

namespace Torrito.Settings.Droid.Fragments.UpdateAppliances
{
    /// <summary>
    /// The gateways with their firmware state; the button searches for updates or starts them, as
    /// the view model offers. The list is loaded again on every resume.
    /// </summary>
    public class UpdateAppliancesFragment : SettingsBaseFragment<UpdateAppliancesListViewModel>
    {
        private UpdateAppliancesAdapter _adapter;
        private Button _updateButton;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.settings_update_appliances_list, container, false);
            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.settings_update_appliances_list_recyclerview);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            // The adapter starts with the gateway collection the view model holds at view
            // creation.
            _adapter = new UpdateAppliancesAdapter(Activity, recyclerView) { Items = ViewModel.Gateways };
            recyclerView.SetAdapter(_adapter);
            _updateButton = view.FindViewById<Button>(Resource.Id.settings_update_appliances_list_button);
            // The command runs with a null parameter; the button's label and enabled state are set
            // from the view model in _update_all.
            _updateButton.Click += (sender, e) => ViewModel.TriggerUpdateSearchForDevices.Execute(null);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.TrackScreen();
            ViewModel.TriggerReloadCommand.Execute(null);
        }

        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every property change, whatever its name, triggers a full refresh of both the list
            // and the button.
            _update_all();
        }

        protected override void _update_all()
        {
            if (_adapter == null)
            {
                return;
            }

            // Gateways is read again each time, so a collection the view model has replaced is
            // picked up before all rows are redrawn.
            _adapter.Items = ViewModel.Gateways;
            _adapter.NotifyDataSetChanged();
            // _updateButton is assigned in the same OnCreateView as _adapter, so the null check
            // above covers it too.
            _updateButton.Text = ViewModel.UpdateButtonText;
            _updateButton.Enabled = ViewModel.UpdateButtonEnabled;
        }
    }
}

/*
 * Shows a gateway's details in a RecyclerView whose adapter converts the view model's Content into
 * rows. CreateInstance stores the host name in the arguments, and every resume reloads the gateway
 * for it. A change of Content, or a change notice naming no property, refills the adapter.
 */
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Settings.Droid.Adapters;
using Torrito.Settings.Droid.Fragments.Base;
using Torrito.Settings.ViewModels.Gateways;

namespace Torrito.Settings.Droid.Fragments.Gateways
{
    /// <summary>A gateway's details and actions, loaded for the host name in its arguments.</summary>
    public class GatewayDetailsFragment : SettingsBaseFragment<GatewayDetailViewModel>
    {
        /// <summary>
        /// Key shared by GatewayDetailsActivity's intent extra and this fragment's arguments.
        /// </summary>
        public const string GatewayHostNameKey = "GatewayHostName";

        private GatewayDetailsAdapter _adapter;

        public static GatewayDetailsFragment CreateInstance(string hostName)
        {
            var bundle = new Bundle();
            bundle.PutString(GatewayHostNameKey, hostName);
            return new GatewayDetailsFragment { Arguments = bundle };
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.settings_gateway_details_fragment, container, false);
            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.gateway_details_recyclerview);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            _adapter = new GatewayDetailsAdapter(Activity, recyclerView);
            recyclerView.SetAdapter(_adapter);
            return view;
        }

        public override async void OnResume()
        {
            base.OnResume();
            // OnResume returns before the load finishes; the rows appear once Content changes.
            await ViewModel.LoadGateway(Arguments?.GetString(GatewayHostNameKey));
        }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // A null or empty property name is the PropertyChangedEventArgs convention for "all
            // properties changed", so it counts as a Content change.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(ViewModel.Content))
            {
                _update_all();
            }
        }

        protected override void _update_all()
        {
            // Content can change before the view exists, or be null before the first load; both
            // cases are skipped.
            if (_adapter != null && ViewModel.Content != null)
            {
                _adapter.ConvertItems(ViewModel.Content);
            }
        }
    }
}

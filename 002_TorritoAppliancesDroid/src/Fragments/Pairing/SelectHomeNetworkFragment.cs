/*
 * Screen for picking a home Wi-Fi network. The fragment fills a RecyclerView through
 * SelectHomeNetworkResultAdapter with the view model's networks. Each row's view holder reports
 * its checkbox state and network through a callback. The adapter's SelectionChanged event, handled
 * only between OnResume and OnPause, writes the chosen network into the view model. A separate
 * text link moves on to the hidden-network screen, and the right bottom-bar button continues with
 * the default step.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.Pairing;
using Android.Support.V7.Widget;
using Torrito.Application.Droid.BaseViews;
using Torrito.Application.Droid.BaseViews.Controls.Buttons;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class SelectHomeNetworkFragment : BasePairingFragment<SelectHomeNetworkViewModel>
    {
        private TextView _connectToAnotherNetwork;

        protected override int ContentLayoutId => Resource.Layout.pairing_select_home_network;
        private SelectHomeNetworkResultAdapter _adapter;


        public SelectHomeNetworkFragment(SelectHomeNetworkViewModel viewModel) : base(viewModel)
        {
            // Created once in the constructor, so the same adapter is reused each time
            // OnCreateView builds a new view.
            _adapter = new SelectHomeNetworkResultAdapter();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            _connectToAnotherNetwork = view.FindViewById<TextView>(Resource.Id.wifi_network_connect_to_another_view);
            _connectToAnotherNetwork.Text = ViewModel.ConnectToDifferentNetworkButtonTitle;

            RecyclerView recyclerView = view.FindViewById<RecyclerView>(Resource.Id.wifi_network_recyclerview);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            recyclerView.AddItemDecoration(new DividerItemDecoration(Activity, LinearLayoutManager.Vertical));
            recyclerView.SetAdapter(_adapter);
            // The list is set after SetAdapter, and NotifyDataSetChanged then makes the
            // RecyclerView draw it.
            _adapter.WifiNetworkResults = ViewModel.WifiNetworks;
            _adapter.NotifyDataSetChanged();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Attached here and removed in OnPause, so selections and link taps reach the view
            // model only while the screen is active.
            _adapter.SelectionChanged += _adapter_SelectionChanged;
            _connectToAnotherNetwork.Click += _connectToAnotherNetwork_Click;
        }

        public override void OnPause()
        {
            base.OnPause();
            _adapter.SelectionChanged -= _adapter_SelectionChanged;
            _connectToAnotherNetwork.Click -= _connectToAnotherNetwork_Click;
        }

        protected override void OnBottomBarRightButton_Clicked(object sender, EventArgs e)
        {
            ViewModel.ContinueWithDefaultWorkflowStep();
        }

        private void _adapter_SelectionChanged(object s, WifiNetworkViewModel e)
        {
            ViewModel.SelectedWifiNetwork = e;
        }

        private void _connectToAnotherNetwork_Click(object sender, EventArgs e)
        {
            ViewModel.ContinueToHiddenHomeNetwork();
        }
    }

    /// <summary>
    /// Holds one network row and reports its checkbox state, together with the bound network,
    /// through the callback passed to the constructor. Update must have bound an item for the
    /// report to carry a network.
    /// </summary>
    public class SelectHomeNetworkResultViewHolder : RecyclerView.ViewHolder
    {
        private ImageView _networkIcon;
        private TextView _titleView;
        private CheckBox _checkBox;
        private WifiNetworkViewModel _item;
        private Action<bool, WifiNetworkViewModel> _checkBoxSelectedAction;

        public SelectHomeNetworkResultViewHolder(View itemView, Action<bool, WifiNetworkViewModel> checkBoxSelected) : base(itemView)
        {
            _networkIcon = itemView.FindViewById<ImageView>(Resource.Id.network_item_imageView);
            _networkIcon.SetImageResource(Resource.Drawable.ic_wifi);
            _titleView = itemView.FindViewById<TextView>(Resource.Id.network_item_title);
            _checkBox = itemView.FindViewById<CheckBox>(Resource.Id.network_item_checkbox);
            _checkBox.Click += _checkBox_Click;
            itemView.Click += ItemView_Click;
            _checkBoxSelectedAction = checkBoxSelected;
        }

        private void ItemView_Click(object sender, EventArgs e)
        {
            // A tap anywhere on the row toggles the checkbox in code and then reports. For
            // example, an unchecked row reports true with its network.
            _checkBox.Checked = !_checkBox.Checked;
            InvokeCheckBoxSelectedAction();
        }

        private void _checkBox_Click(object sender, EventArgs e)
        {
            // The checkbox has already toggled itself by the time Click is raised, so the report
            // carries the new state.
            InvokeCheckBoxSelectedAction();
        }

        internal void Update(WifiNetworkViewModel item, bool selected)
        {
            _item = item;
            _titleView.Text = item.DisplayText;
            // Setting Checked in code does not raise Click, so rebinding a row does not send a
            // report to the callback.
            _checkBox.Checked = selected;
        }

        private void InvokeCheckBoxSelectedAction()
        {
            // A null callback makes taps do nothing apart from toggling the checkbox.
            _checkBoxSelectedAction?.Invoke(_checkBox.Checked, _item);
        }
    }
}

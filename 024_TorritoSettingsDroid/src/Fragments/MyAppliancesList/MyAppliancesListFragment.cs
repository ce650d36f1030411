using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Application.Droid.Base.Views.ViewHolders;
using Torrito.Core.Model.Model.Push;
using Torrito.Settings.Droid.Fragments.Base;
using Torrito.Settings.ViewModels;
using Torrito.Settings.ViewModels.Base;

namespace Torrito.Settings.Droid.Fragments.MyAppliancesList
{
    /// <summary>
    /// The user's appliances, kept up to date from the device repository while the screen is
    /// resumed; tapping one opens its settings.
    /// </summary>
    public class MyAppliancesListFragment : SettingsBaseFragment<MyAppliancesListViewModel>
    {
        private MyAppliancesListAdapter _adapter;

        public static MyAppliancesListFragment CreateInstance() => new MyAppliancesListFragment();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.settingsappliancelist_fragment, container, false);
            var recyclerView = view.FindViewById<RecyclerView>(Resource.Id.settingsappliancelist_recyclerView);
            recyclerView.SetLayoutManager(new LinearLayoutManager(Activity));
            _adapter = new MyAppliancesListAdapter(Activity, recyclerView) { Items = ViewModel.Devices, ItemClick = OnItemClick };
            recyclerView.SetAdapter(_adapter);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.Devices.CollectionChanged += Devices_CollectionChanged;
            // An appliance's settings, opened from here, leave the repository polling all devices,
            // and ActivatePolling returns early while it does: switched off first, the list on its
            // return observes the repository again and reloads the push configurations.
            ViewModel.DeactivatePolling();
            ViewModel.ActivatePolling();
        }

        public override void OnPause()
        {
            ViewModel.DeactivatePolling();
            ViewModel.Devices.CollectionChanged -= Devices_CollectionChanged;
            base.OnPause();
        }

        private void Devices_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => _adapter?.NotifyDataSetChanged();

        private void OnItemClick(RecyclerView.ViewHolder holder)
        {
            var position = holder.AdapterPosition;
            var device = ViewModel.GetDeviceAt(position);
            // Until the push configurations have arrived, the appliance's settings start from an
            // empty one, as the view model makes when the cloud has none.
            var pushConfiguration = ViewModel.PushConfigurations.FirstOrDefault(p => p.FabricationNumber == device.FabricationNumber)
                                    ?? new PushConfigurationDevice(device.FabricationNumber);
            new SettingsDroidModule().ShowMyApplianceDetails(pushConfiguration, device, true);
        }

        private class MyAppliancesListAdapter : BaseItemClickRecyclerViewAdapter<ApplianceItemBaseViewModel, ObservableCollection<ApplianceItemBaseViewModel>>
        {
            public MyAppliancesListAdapter(Context context, RecyclerView recyclerView) : base(context, recyclerView)
            {
            }

            protected override IReadOnlyDictionary<int, Type> ViewTypeToViewholderTypeMapping => new Dictionary<int, Type>
            {
                [Resource.Layout.settingsappliancelist_item] = typeof(ApplianceViewHolder),
            };

            protected override IReadOnlyDictionary<Type, int> ViewModelTypeToViewTypeMapping => new Dictionary<Type, int>
            {
                [typeof(MyAppliancesListViewModel.ItemViewModel)] = Resource.Layout.settingsappliancelist_item,
            };
        }

        /// <summary>A row: the appliance's type and its fabrication number.</summary>
        private class ApplianceViewHolder : BindableViewHolder<ApplianceItemBaseViewModel>
        {
            private readonly TextView _titleTextView;
            private readonly TextView _subtitleTextView;

            public ApplianceViewHolder(View itemView) : base(itemView)
            {
                _titleTextView = itemView.FindViewById<TextView>(Resource.Id.settings_menuitem_title);
                _subtitleTextView = itemView.FindViewById<TextView>(Resource.Id.settings_menuitem_subtitle);
            }

            protected override void OnViewModelSet()
            {
                base.OnViewModelSet();
                _titleTextView.Text = ViewModel?.DeviceTypeText;
                _subtitleTextView.Text = ViewModel?.FabricationNumber;
            }
        }
    }
}

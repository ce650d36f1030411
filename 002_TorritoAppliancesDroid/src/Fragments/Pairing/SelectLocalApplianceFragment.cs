/*
 * Step listing appliances found on the local network. Scanning runs only while the fragment is
 * resumed: OnResume subscribes to FoundAppliances and starts the scan, and OnPause unsubscribes
 * and stops it. Every change to FoundAppliances replaces the adapter's items with a fresh copy and
 * rebinds all rows. The list is hidden while the view model shows a loading indicator. The
 * other-appliance button is removed then, and also whenever the view model asks to hide it.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Extensions;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Appliances.Pairing.MDNS.Model;
using Torrito.Appliances.ViewModels.Pairing;

namespace Torrito.Appliances.Droid.Fragments.Pairing
{
    public class SelectLocalApplianceFragment : BasePairingFragment<SelectLocalApplianceViewModel>
    {
        private ImageView _imageView;
        private Button _otherApplianceButton;
        private LocalApplianceAdapter _adapter;
        private RecyclerView _recyclerView;

        protected override int ContentLayoutId => Resource.Layout.pairing_base_recyclerview;

        public SelectLocalApplianceFragment(SelectLocalApplianceViewModel viewModel) : base(viewModel)
        {
            _adapter = new LocalApplianceAdapter();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            _imageView = view.FindViewById<ImageView>(Resource.Id.pairing_base_recyclerview_imageview);
            _imageView.SetImageResource(ViewModel.Image, Context);
            _imageView.Visibility = ViewStates.Visible;

            _otherApplianceButton = view.FindViewById<Button>(Resource.Id.pairing_base_recyclerview_button);
            _otherApplianceButton.Text = ViewModel.OtherApplianceButtonText;

            _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.pairing_base_recyclerview);
            (_recyclerView.LayoutParameters as RelativeLayout.LayoutParams).AddRule(LayoutRules.Above, _otherApplianceButton.Id);

            var layoutManager = new LinearLayoutManager(Activity);
            var decoration = new DividerItemDecoration(Activity, DividerItemDecoration.Vertical);
            _recyclerView.SetLayoutManager(layoutManager);
            _recyclerView.AddItemDecoration(decoration);
            _recyclerView.SetAdapter(_adapter);
            _recyclerView.SetItemViewCacheSize(_adapter.ItemCount);
            // No items are assigned here; rows appear only after FoundAppliances raises
            // CollectionChanged.
            _adapter.NotifyDataSetChanged();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            
            _adapter.SelectionChanged += _adapter_SelectionChanged;
            
            _otherApplianceButton.Click += _otherApplianceButton_Click;

            // Subscribing before the scan starts means this handler sees every change the scan
            // causes. Appliances already in the collection show only after the next change.
            ViewModel.FoundAppliances.CollectionChanged += FoundAppliances_CollectionChanged;
            ViewModel.StartScanning();
        }

        public override void OnPause()
        {
            base.OnPause();

            _adapter.SelectionChanged -= _adapter_SelectionChanged;
            _otherApplianceButton.Click -= _otherApplianceButton_Click;
            ViewModel.FoundAppliances.CollectionChanged -= FoundAppliances_CollectionChanged;
            ViewModel.StopScanning();
        }

        private void FoundAppliances_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // ToList takes a snapshot, so the adapter's list cannot change under the RecyclerView
            // between notifications.
            _adapter.ItemResults = ViewModel.FoundAppliances.ToList();
            _adapter.NotifyDataSetChanged();
        }

        private void _adapter_SelectionChanged(object sender, MDNSRecordTorrito e)
        {
            ViewModel.SelectedAppliance = e;
        }

        private void _otherApplianceButton_Click(object sender, EventArgs e)
        {
            ViewModel.ContinueWithOtherAppliance();
        }

        /// <summary>
        /// Only the two properties that affect visibility are handled here; every property change
        /// still goes to the base handler first.
        /// </summary>
        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.ViewModel_PropertyChanged(sender, e);

            if (e.PropertyName == nameof(ViewModel.ShowLoadingIndicator))
            {
                _update_ShowRecyclerView();
            }
            if (e.PropertyName == nameof(ViewModel.HideOtherApplianceButton))
            {
                _update_OtherApplianceButton();
            }
        }

        protected override void _update_all()
        {
            // Refreshes both visibilities on top of whatever the base refresh does.
            base._update_all();
            _update_ShowRecyclerView();
            _update_OtherApplianceButton();
        }

        private void _update_ShowRecyclerView()
        {
            // Invisible keeps the list's space in the layout, unlike the Gone used for the button.
            _recyclerView.Visibility = ViewModel.ShowLoadingIndicator ? ViewStates.Invisible : ViewStates.Visible;
        }

        private void _update_OtherApplianceButton()
        {
            // Gone when either flag is true: HideOtherApplianceButton false with
            // ShowLoadingIndicator true still hides the button, and only both false shows it.
            _otherApplianceButton.Visibility = ViewModel.HideOtherApplianceButton || ViewModel.ShowLoadingIndicator ? ViewStates.Gone : ViewStates.Visible;
        }        
    }
}

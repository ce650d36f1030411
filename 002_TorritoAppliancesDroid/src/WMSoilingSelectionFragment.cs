/*
 * Lets the user choose a soiling degree and up to three stain extras for a washing machine
 * program. The list shows a soiling-degree header view followed by stain rows built by the view
 * model as checkable items. Each tap on a row sends the choice straight to the view model. The
 * list is rebuilt whenever the view model reports a DeviceDetails change or _update_all runs. The
 * accept and back buttons only close the activity, because every choice has already been sent.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Android.OS;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base;
using Torrito.Appliances.Base;
using Torrito.Appliances.Droid.Fragments.DeviceDetails;
using Torrito.Appliances.ViewModels;
using Object = Java.Lang.Object;

namespace Torrito.Appliances.Droid
{
    public class WMSoilingSelectionFragment : DeviceOptionsFragment<WMSoilingSelectionFragment,
        T1WashingMachineViewModel>
    {
        private Android.Support.V7.Widget.Toolbar _toolbar;
        private Button _acceptButton;
        private SoilingStainSelectionAdapter _adapter;
        /// <summary>
        /// Replaced as a whole on each refresh with a fresh list from GenerateStainItems, not
        /// edited in place.
        /// </summary>
        private List<CheckableItem<Core.Model.Devices.ProtocolWashingMachine.StainExtras>> _items;
        private ListView _extrasListView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var v = inflater.Inflate(Resource.Layout.devicedetails_extras_defaultlist, container, false);

            _toolbar = v.FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.prog_select_toolbar);
            _toolbar.Title = GlobalAppContext.Instance.LocalizationService.Localize("APP__WA_VERSCHMUTZUNG");
            _toolbar.NavigationIcon = ContextCompat.GetDrawable(Context, Resource.Drawable.abc_ic_ab_back_material);
            _toolbar.NavigationClick += _toolbar_NavigationClick;

            _extrasListView = v.FindViewById<ListView>(Resource.Id.devicelist_default_list_view);
            // Because of this header view, the list positions of all stain rows are one higher
            // than their indexes in the adapter.
            _extrasListView.AddHeaderView(new SoilingDegreeSelectionView(Context, ViewModel));


            _acceptButton = v.FindViewById<Button>(Resource.Id.device_details_extras_finishbutton);
            _acceptButton.Text = GlobalAppContext.Instance.LocalizationService.Localize("APP__BUTTON_CONFIRM_CHOICE");

            _items = ViewModel.GenerateStainItems();
            _adapter = new SoilingStainSelectionAdapter(Context, _items);
            _extrasListView.Adapter = _adapter;
            _extrasListView.ItemClick += _extrasListView_ItemClick;
            return v;
        }


        void _acceptButton_Click(object sender, System.EventArgs e)
        {
            Activity.Finish();
        }

        void _extrasListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // Position 0 is the header view. Position 3, for example, maps to _adapter.Items[2].
            if (e.Position == 0) // this is the header view
                return; 
            // Only the request is sent here; the row checkmarks change when the view model's
            // DeviceDetails change triggers _update_stain_selection.
            ViewModel.SelectStain(_adapter.Items[e.Position-1].Value);
        }

        void _toolbar_NavigationClick(object sender, Android.Support.V7.Widget.Toolbar.NavigationClickEventArgs e)
        {
            Activity.Finish();
        }


        private void _update_stain_selection()
        {
            _items = ViewModel.GenerateStainItems();
            _adapter.Items = _items;
            // Once three or more stains are selected, the unselected rows are disabled in the
            // adapter, so no further stain can be picked until one is cleared. With two selected,
            // all rows stay enabled.
            if (_adapter.Items.Count(x => x.IsSelected) >= 3)
                _adapter.DisableNonSelected = true;
            else
                _adapter.DisableNonSelected = false;
            // Needed because both the item list and the disable flag changed, and the ListView
            // redraws only when notified.
            _adapter.NotifyDataSetChanged();
        }
        
        protected override void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Other property names are ignored; only device details can change which stains
                // are selected.
                case nameof(T1WashingMachineViewModel.DeviceDetails):
                    _update_stain_selection();
                    break;
            }
        }

        protected override void _update_all()
        {
            _update_stain_selection();
        }

        protected override void SubscribeCallbacks()
        {
            // Only the accept button is wired here; the toolbar and list-item handlers are
            // attached once in OnCreateView.
            _acceptButton.Click += _acceptButton_Click;
        }

        protected override void UnSubscribeCallbacks()
        {
            _acceptButton.Click -= _acceptButton_Click;
        }
    }
}

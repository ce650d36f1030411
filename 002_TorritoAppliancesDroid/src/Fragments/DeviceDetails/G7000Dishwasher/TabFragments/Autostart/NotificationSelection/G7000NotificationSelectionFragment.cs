/*
 * Lets the user pick one notification value from a list and reports the choice back when the
 * screen pauses. CreateInstance stores the starting value in a static field, and OnCreate copies
 * it into the view model. OnCreateView then builds checkable rows from ViewModel.Notifications and
 * checks the row whose value matches. A row tap moves the single selection, writes the parsed
 * value to the view model and pops the back stack. OnPause raises NotificationValueSelected with
 * whatever value the view model holds at that point.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Torrito.Appliances.Base;
using Android.Widget;
using Android.Views;
using Android.Support.V4.App;
using Android.Support.V7.Widget;
using Android.Support.V7.App;
using Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Fragments;
using Toolbar = Android.Support.V7.Widget.Toolbar;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart.NotificationSelection
{
    public class G7000NotificationSelectionFragment : BaseFragment<NotificationSelectionViewModel>
    {
        private ListView _notificationListView;
        private NotificationAdapter _adapter;
        /// <summary>
        /// Row models shared with the adapter; each Value holds the notification value as a string
        /// so the tap handler can parse it back.
        /// </summary>
        private List<CheckableItem<string>> items;
        /// <summary>
        /// Index of the checked row; the tap handler uses it to uncheck the old row before
        /// recording the new one.
        /// </summary>
        private int _selectedItemPosition;
        /// <summary>
        /// Static, so every instance shares it: OnCreate passes the view model the value from the
        /// most recent CreateInstance call.
        /// </summary>
        private static int _valueSelected;

        public Toolbar Toolbar { get; private set; }

        public event EventHandler<int> NotificationValueSelected;

        public static G7000NotificationSelectionFragment CreateInstance(int valueSelected)
        {
            // RetainInstance keeps this fragment object across configuration changes, so its
            // instance fields survive a rotation.
            var instance = new G7000NotificationSelectionFragment { RetainInstance = true };
            _valueSelected = valueSelected;
            return instance;
        }

        public G7000NotificationSelectionFragment() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>().ViewModelLocatorService)
        {
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = true;
            
            ViewModel.NotificationSelected = _valueSelected;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.devicedetails_g7000_new_rinse_plan_notification, container, false);

            Toolbar = view.FindViewById<Toolbar>(Resource.Id.new_rinse_plan_toolbar);
            Toolbar.Title = ViewModel.SetNotificationTimeTitle;
            ((AppCompatActivity)Activity).SetSupportActionBar(Toolbar);
            ((AppCompatActivity)Activity).SupportActionBar.SetHomeButtonEnabled(true);
            ((AppCompatActivity)Activity).SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            var startTitle = view.FindViewById<TextView>(Resource.Id.g7000_browse_notification_text_view);
            startTitle.Text = ViewModel.BrowseNotificationTimeTitle;

            _notificationListView = view.FindViewById<ListView>(Resource.Id.notification_list);
            InitNotificationList();

            return view;
        }

        public override void OnPause()
        {
            // Raised on pause rather than on click, so leaving by Up or by a row tap both deliver
            // the view model's current value.
            NotificationValueSelected?.Invoke(this, ViewModel.NotificationSelected);
            base.OnPause();
        }

        protected override void SubscribeCallbacks()
        {
            _notificationListView.ItemClick += _notificationListView_ItemSelected;
        }

        protected override void UnSubscribeCallbacks()
        {
            _notificationListView.ItemClick -= _notificationListView_ItemSelected;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // Up pops this fragment off the back stack, and removing it runs OnPause and
                    // the callback above.
                    GoBackToPreviousFragment();
                    return true;
                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        private void InitNotificationList()
        {
            items = new List<CheckableItem<string>>();

            var notifications = ViewModel.Notifications;

            foreach (var notification in notifications)
            {
                // The value is stored as text here and is turned back into an int with int.Parse
                // in the tap handler.
                var checkableItem = new CheckableItem<string>(notification.NotificationTitle, string.Empty, false, true, notification.NotificationValue.ToString());
                items.Add(checkableItem);

                // If several notifications share the selected value, _selectedItemPosition ends up
                // holding the last match.
                if (notification.NotificationValue == ViewModel.NotificationSelected)
                {
                    _selectedItemPosition = items.Count - 1;
                    items[_selectedItemPosition].IsSelected = true;
                }
            }

            _adapter = new NotificationAdapter(this.Activity, items);
            _notificationListView.Adapter = _adapter;
        }

        private void _notificationListView_ItemSelected(object sender, AdapterView.ItemClickEventArgs e)
        {
            // NotificationAdapter returns the position as the item id, so e.Id indexes items
            // directly.
            var position = (int)e.Id;

            if (position != _selectedItemPosition)
            {
                // Check the new row before unchecking the old one. For example, tapping row 2
                // while row 0 is checked leaves only row 2 checked and _selectedItemPosition at 2.
                items[position].IsSelected = true;
                items[_selectedItemPosition].IsSelected = false;
                _selectedItemPosition = position;
                _adapter.UpdateItems(items);

                // Value was written with ToString in InitNotificationList, so it parses back to
                // the same int.
                ViewModel.NotificationSelected = int.Parse(items[_selectedItemPosition].Value);
            }

            // Every tap closes the screen, including a tap on the row that is already checked,
            // which leaves the view model unchanged.
            GoBackToPreviousFragment();
        }

        private void GoBackToPreviousFragment()
        {
            ((AppCompatActivity)Activity).SupportFragmentManager.PopBackStack();
        }

        protected override void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            
        }

        protected override void _update_all()
        {
            
        }
    }
}

/*
 * Binds one device row in a recycler list: the constructor finds the child views once and wires
 * row and overflow clicks, and Update attaches a new item view model and redraws the row. After
 * Update, every PropertyChanged of the bound item calls _update_all again, so the row follows the
 * item's status, progress and remaining time. The overflow button builds a popup menu from the
 * item's possible device actions. A chosen entry is mapped back to an action by its position and
 * started asynchronously.
 */
using System;
using System.Linq;
using Android.Graphics.Drawables;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.ViewModels;
using static Torrito.Appliances.ViewModels.DeviceListViewModel;

namespace Torrito.Appliances.Droid.Fragments
{
    /// <summary>
    /// Container to store the references to individually displayed view holders to optimize scrolling of recyclerviews.
    /// </summary>
    public class DeviceListViewHolder : RecyclerView.ViewHolder
    {
        /// <summary>
        /// The bound item. Update replaces it, and it must be unsubscribed before it is replaced so
        /// that a recycled row does not keep reacting to an earlier device.
        /// </summary>
        private ItemViewModel _item;
        private View _rootView;

        private ImageView _image;
        private TextView _title;
        private TextView _subtitle;
        private TextView _timer;
        private TextView _timerText;
        private ProgressBar _progressBar;
        private ImageButton _overflowButton;

        public DeviceListViewHolder(View itemView, Action<int, View> itemClickListener) : base(itemView)
        {
            _rootView = itemView;

            _image = itemView.FindViewById<ImageView>(Resource.Id.deviceList_item_icon);
            _title = itemView.FindViewById<TextView>(Resource.Id.deviceList_item_title);
            _subtitle = itemView.FindViewById<TextView>(Resource.Id.deviceList_item_subtitle);
            _timer = itemView.FindViewById<TextView>(Resource.Id.deviceList_item_timer);
            _timerText = itemView.FindViewById<TextView>(Resource.Id.deviceList_item_timertext);
            _progressBar = itemView.FindViewById<ProgressBar>(Resource.Id.deviceList_item_progressBar);
            _overflowButton = itemView.FindViewById<ImageButton>(Resource.Id.deviceList_item_overflow_button);
            // The overflow button reads _item when clicked, so it relies on Update having bound an
            // item first.
            _overflowButton.Click += OverFlowClicked;
            // AdapterPosition is read when the click happens, not when the holder is built, so the
            // listener gets the row's current position after items move.
            itemView.Click += (o, e) => itemClickListener(AdapterPosition, _rootView);
        }

        public void OverFlowClicked(object sender, EventArgs args)
        {
            // The popup is anchored to the view that raised the click, which is the overflow
            // button.
            var menu = new Android.Support.V7.Widget.PopupMenu(Torrito.Application.Droid.Base.Helpers.CurrentActivityHelper.CurrentActivity, (View)sender);
            var actions = _item.PossibleDeviceActions;

            // Washer-dryers on protocol version two get no Stop entry in the menu. SingleOrDefault
            // throws if the list holds more than one Stop action, and yields null if it holds
            // none.
            if (_item.Device.DeviceIdentification.DeviceType == Core.Model.Enums.DeviceTypeEnum.Washer_Dryer && _item.Device.DeviceIdentification.ProtocolVersion == Core.Model.Enums.ProtocolVersionEnum.Two)
            {
                var actionToBeRemoved = actions.SingleOrDefault(e => e.ApplianceActionType == Core.Appliances.ApplianceActionType.Stop);
                actions.Remove(actionToBeRemoved);
            }

            foreach (var action in actions)
            {
                menu.Menu.Add(action.LocalizationKey.Localize());
            }
            menu.MenuItemClick += DeviceActionClick;

            menu.Show();
        }

        private async void DeviceActionClick(object sender, Android.Support.V7.Widget.PopupMenu.MenuItemClickEventArgs e)
        {
            try
            {
                var currentMenu = ((Android.Support.V7.Widget.PopupMenu)sender).Menu;
                var currentItem = e.Item;

                // The selected entry is found by comparing titles. The last matching position
                // wins, and 0 is used when no title matches.
                var indexSelectedItem = 0;
                for (int index = 0; index < currentMenu.Size(); index++)
                {
                    if (currentMenu.GetItem(index).TitleCondensedFormatted.Equals(currentItem.TitleCondensedFormatted))
                    {
                        indexSelectedItem = index;
                    }
                }

                // The menu position indexes PossibleDeviceActions, so the menu entries and that
                // list are expected to be in the same order. Communication failures are logged
                // rather than rethrown, because an async void handler has no caller to receive the
                // exception.
                await _item.StartDeviceActionAsync(_item.PossibleDeviceActions[indexSelectedItem]);
            }
            catch (Core.Cloud.Exceptions.CommunicationException ex)
            {
                Logging.LogService.Instance.Error(GetType().FullName, $"DeviceActionClick - {ex.Message}");
            }
        }


        public void Update(ItemViewModel item)
        {
            // Detaching from the previous item stops its property changes from redrawing this row
            // after it has been reused.
            if (_item != null)
            {
                _item.PropertyChanged -= Item_PropertyChanged;
            }

            _item = item;

            if (item == null || item.Device == null)
            {
                _image.SetImageDrawable(null);
            }
            else
            {
                // The transition name contains the fabrication number, so each device row gets its
                // own name for shared-element transitions.
                ViewCompat.SetTransitionName(_rootView, $"devicelist-transition-{item.Device.FabricationNumber}");
                _title.Text = item.DeviceNameText;
                // The drawable is looked up by the resource name in item.Image. GetIdentifier
                // returns 0 when no drawable has that name.
                _image.SetImageResource(_image.Context.Resources.GetIdentifier(item.Image, "drawable", _image.Context.PackageName));

                _item.PropertyChanged += Item_PropertyChanged;
                _update_all();
            }
        }

        private void Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            _update_all();
        }

        private void _update_all()
        {
            // Property changes can still arrive when no item or device is bound, and in that case
            // nothing is redrawn.
            if (_item?.Device == null)
            {
                return;
            }

            _overflowButton.Visibility = _item.HasDeviceActions ? ViewStates.Visible : ViewStates.Gone;

            _subtitle.Text = _item.StatusText;
            _title.Text = _item.DeviceNameText;

            // use some gray colors for inactive devices
            if (_item?.Device?.DeviceState?.Status == Core.Model.Enums.StatusEnum.NotConnectedYet)
            {
                _title.SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(_title.Context, Resource.Color.SecondaryTextColor)));
            }
            else
            {
                _title.SetTextColor(new Android.Graphics.Color(Android.Support.V4.Content.ContextCompat.GetColor(_title.Context, (_item.Device.DeviceState?.Status == Core.Model.Enums.StatusEnum.NOT_CONNECTED) ? Resource.Color.TextColor : Resource.Color.AccentColor)));
            }

            _progressBar.Visibility = _item.HasProgress ? ViewStates.Visible : ViewStates.Gone;
            if (_item.HasProgress)
            {
                // Progress is scaled by 100 and truncated. For example, 0.425 gives 42.5, which is
                // stored as 42.
                _progressBar.Progress = (int)(_item.Progress * 100.0d);
            }

            // The timer becomes Invisible rather than Gone, so it keeps its layout space when
            // hidden, while the timer caption collapses completely.
            _timer.Visibility = _item.ShowRemainingTime ? ViewStates.Visible : ViewStates.Invisible;
            _timerText.Visibility = _item.ShowRemainingTime ? ViewStates.Visible : ViewStates.Gone;

            if (_item.ShowRemainingTime)
            {
                _timer.Text = _item.RemainingTimeValue;
                _timerText.Text = _item.RemainingTimeTitle;
                // While a remaining time is shown, the progress bar is made visible even when
                // HasProgress is false.
                _progressBar.Visibility = ViewStates.Visible;
                _timer.Visibility = ViewStates.Visible;
                _timerText.Visibility = ViewStates.Visible;
            }
            else
            {
                if (!_item.HasProgress)
                {
                    _progressBar.Visibility = ViewStates.Gone;
                }
                _timer.Visibility = ViewStates.Invisible;
                _timerText.Visibility = ViewStates.Gone;
            }
        }
    }
}

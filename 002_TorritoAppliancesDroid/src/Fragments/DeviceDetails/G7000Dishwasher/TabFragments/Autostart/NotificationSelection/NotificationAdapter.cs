/*
 * Binds the notification picker's CheckableItem rows to CheckableListItem views and uses each
 * row's position as its item id.
 */
using Android.Content;
using Torrito.Appliances.Base;
using Android.Widget;
using Android.Views;
using System.Collections.Generic;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.ViewModels.Extras;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart.NotificationSelection
{
    public class NotificationAdapter : BaseAdapter<ISelectableListItem>
    {
        /// <summary>
        /// The same list instance the fragment changes: the fragment flips IsSelected in place and
        /// then calls UpdateItems to redraw.
        /// </summary>
        private List<CheckableItem<string>> _items;
        private readonly Context _baseContext;

        public NotificationAdapter(Context context, List<CheckableItem<string>> newItems)
        {
            _baseContext = context;
            _items = newItems;
        }

        public override ISelectableListItem this[int position] => _items[position];

        public override int Count => _items.Count;

        public override long GetItemId(int position)
        {
            // The fragment's click handler casts this id back to a list index, so the id has to
            // stay equal to the position.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            CheckableListItem sciView = null;

            // A new row view is built only when the list has none to recycle; a recycled
            // CheckableListItem is reused below.
            if (convertView == null)
            {
                sciView = new CheckableListItem(_baseContext);
            }

            if (convertView is CheckableListItem)
            {
                sciView = convertView as CheckableListItem;
            }

            // Header, check state and enabled state are set on every call, because a recycled view
            // still shows the previous row's data.
            sciView.SetHeader(_items[position].Title);
            sciView.SetSelected(_items[position].IsSelected);
            sciView.SetEnabled(_items[position].IsEnabled);

            return sciView;
        }

        public void UpdateItems(List<CheckableItem<string>> newItems)
        {
            _items = newItems;
            // NotifyDataSetChanged makes the ListView call GetView again for the rows on screen.
            NotifyDataSetChanged();
        }
    }
}

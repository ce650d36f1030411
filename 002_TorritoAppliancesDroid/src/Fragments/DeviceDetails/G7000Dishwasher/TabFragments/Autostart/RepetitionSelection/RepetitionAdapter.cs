/*
 * Shows the repetition picker's day rows as CheckableListItem views and gives each row its
 * position as its id.
 */
using Android.Content;
using Torrito.Appliances.Base;
using Android.Widget;
using Android.Views;
using System.Collections.Generic;
using Torrito.Appliances.Droid.BaseViews;
using Torrito.Appliances.ViewModels.Extras;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.G7000Dishwasher.TabFragments.Autostart.RepetitionSelection
{
    public class RepetitionAdapter : BaseAdapter<ISelectableListItem>
    {
        /// <summary>
        /// Shared with G7000RepetitionFragment, which toggles IsSelected on these items and then
        /// passes the same list to UpdateItems.
        /// </summary>
        private List<CheckableItem<string>> _items;
        private readonly Context _baseContext;

        public RepetitionAdapter(Context context, List<CheckableItem<string>> newItems)
        {
            _baseContext = context;
            _items = newItems;
        }

        public override ISelectableListItem this[int position] => _items[position];

        public override int Count => _items.Count;

        public override long GetItemId(int position)
        {
            // RepetitionListView_ItemSelected casts this id back to an index into both the row
            // list and the day list.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            CheckableListItem sciView = null;

            // A view is created only when none is offered for recycling; an offered
            // CheckableListItem is reused instead.
            if (convertView == null)
            {
                sciView = new CheckableListItem(_baseContext);
            }

            if (convertView is CheckableListItem)
            {
                sciView = convertView as CheckableListItem;
            }

            // All three states are reapplied on each call, because a recycled view still carries
            // another row's values.
            sciView.SetHeader(_items[position].Title);
            sciView.SetSelected(_items[position].IsSelected);
            sciView.SetEnabled(_items[position].IsEnabled);

            return sciView;
        }

        public void UpdateItems(List<CheckableItem<string>> newItems)
        {
            _items = newItems;
            // Redraws the rows on screen so the toggled check marks appear.
            NotifyDataSetChanged();
        }
    }
}

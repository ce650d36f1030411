/*
 * Backs an Android list with a List of selectable items and draws each position as an
 * ExtrasListItem, reusing rows the list hands back. Replacing the list through Items or
 * UpdateItems is what makes the list redraw.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Base;
using Torrito.Appliances.ViewModels.Extras;
using Torrito.Application.Base;

namespace Torrito.Appliances.Droid
{
    public class OptionsAdapterBase<T> : BaseAdapter where T : ISelectableListItem
    {
        protected List<T> _currentItems;
        private Context _baseContext;

        public List<T> Items
        {
            get => _currentItems;
            set
            {
                _currentItems = value;
                // The setter may run off the UI thread, so the change notice is posted through the
                // main-thread dispatcher. UpdateItems notifies directly, so its callers run it on
                // the UI thread.
                GlobalAppContext.Instance.MainThreadDispatcher.Invoke(NotifyDataSetChanged);
            }
        }

        public OptionsAdapterBase(Context context) : this(context, new List<T>())
        {

        }

        public OptionsAdapterBase(Context context, List<T> items)
        {
            _baseContext = context;
            _currentItems = items;
        }

        public void UpdateItems(List<T> newItems)
        {
            _currentItems = newItems;
            this.NotifyDataSetChanged();
        }

        public override int Count
        {
            get
            {
                return _currentItems.Count;
            }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            // The position doubles as the id, so ids change when items are reordered.
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (convertView == null)
                convertView = new ExtrasListItem(_baseContext, _currentItems[position]);

            // A recycled row is rebound to the item at this position. A view of any other type is
            // returned unchanged.
            if (convertView is ExtrasListItem)
                ((ExtrasListItem)convertView).Update(_currentItems[position]);

            return convertView;
        }
    }
}

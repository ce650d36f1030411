/*
 * Feeds a RecyclerView from a shared observable collection of device-list item view models. Rows
 * are inflated from a single layout, bound by indexing a snapshot of the collection, and reset
 * when recycled. While the adapter is attached to a RecyclerView, it listens to the collection's
 * change events and forwards each one, on the main thread, as the matching item notification. A
 * tap raises ItemClick, records the tapped item as selected and rebinds every row, so when
 * highlighting is enabled only the selected row shows the selected colour.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Java.Lang;
using Torrito.Appliances.ViewModels;
using Torrito.Application.Base.Services;
using Torrito.Core.BlockingObservableCollection;
using Torrito.Core.Helpers;

namespace Torrito.Appliances.Droid.Fragments
{
    public class DeviceListAdapter : RecyclerView.Adapter
    {
        #region private vars

        /// <summary>
        /// The adapter only reads this collection and subscribes to its changes; a null collection
        /// gives an item count of zero.
        /// </summary>
        private BlockingObservableCollection<DeviceListViewModel.ItemViewModel> _items;
        /// <summary>
        /// The last tapped item. updateSelection compares it with Equals, so any equal item that is
        /// bound later is highlighted too.
        /// </summary>
        private DeviceListViewModel.ItemViewModel _selected;
        private Context _context;
        private IMainThreadDispatcher _mainThreadDispatcher;
        private bool _highlightSelectedDevice;

        #endregion

        public DeviceListAdapter(Context context, IMainThreadDispatcher mainThreadDispatcher, BlockingObservableCollection<DeviceListViewModel.ItemViewModel> items, bool highlightSelectedDevice)
        {
            _context = context;
            _mainThreadDispatcher = mainThreadDispatcher;
            _items = items;
            _highlightSelectedDevice = highlightSelectedDevice;
        }

        public override int ItemCount => _items?.Count ?? 0;

        public event EventHandler<DeviceListItemClickEventArgs> ItemClick;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var viewHolder = holder as DeviceListViewHolder;
            // Indexes a ToArray snapshot rather than the live collection.
            var item = _items.ToArray()[position];
            if (_highlightSelectedDevice)
            {
                updateSelection(item, viewHolder);
            }
            viewHolder?.Update(item);
        }

        private void updateSelection(DeviceListViewModel.ItemViewModel item, DeviceListViewHolder viewHolder)
        {
            if (item.Equals(_selected))
            {
                var cell_color = ContextCompat.GetColor(_context, Resource.Color.SelectedCellColor);
                viewHolder.ItemView.SetBackgroundColor(new Color(cell_color));
            }
            else
            {
                // Rows that are not selected get the theme's selectableItemBackground back, which
                // undoes the selected colour on a reused holder that earlier showed the selected
                // item.
                var outValue = new TypedValue();
                _context.Theme.ResolveAttribute(Android.Resource.Attribute.SelectableItemBackground, outValue, true);
                viewHolder.ItemView.SetBackgroundResource(outValue.ResourceId);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.devicelist_item, parent, false);
            var deviceListViewHolder = new DeviceListViewHolder(view, OnItemClick);
            return deviceListViewHolder;
        }

        public override void OnViewRecycled(Java.Lang.Object holder)
        {
            base.OnViewRecycled(holder);
            if (holder is DeviceListViewHolder viewHolder)
            {
                // Hands null to the holder's Update before the holder is reused for another
                // position.
                viewHolder.Update(null);
            }
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);

            if (_items != null)
            {
                // Removing before adding keeps exactly one subscription, even if the adapter is
                // attached more than once.
                _items.CollectionChanged -= Items_CollectionChanged;
                _items.CollectionChanged += Items_CollectionChanged;
            }
        }

        public override void OnDetachedFromRecyclerView(RecyclerView recyclerView)
        {
            base.OnDetachedFromRecyclerView(recyclerView);

            if (_items != null)
            {
                _items.CollectionChanged -= Items_CollectionChanged;
            }
        }

        public virtual void OnItemClick(int position, View view)
        {
            if (position != RecyclerView.NoPosition)
            {
                // The event is raised before _selected changes. NotifyDataSetChanged then rebinds
                // all rows so that the highlight moves to the new item.
                ItemClick?.Invoke(this, new DeviceListItemClickEventArgs(_items.ToArray()[position], view));
                _selected = _items.ToArray()[position];
                NotifyDataSetChanged();
            }
        }

        private void Items_CollectionChanged(object sender, NotifyObservableCollectionChangedEventArgs<DeviceListViewModel.ItemViewModel> e)
        {
            // RecyclerView notifications have to run on the UI thread, so each collection change
            // is marshalled through the dispatcher.
            _mainThreadDispatcher.Invoke(() =>
            {
                switch (e.Action)
                {
                    case NotifyObservableCollectionChangedAction.Add:
                        NotifyItemInserted(e.Index);
                        break;
                    case NotifyObservableCollectionChangedAction.Remove:
                        NotifyItemRemoved(e.Index);
                        break;
                    case NotifyObservableCollectionChangedAction.Move:
                        NotifyItemMoved(e.OldStartingIndex, e.NewStartingIndex);
                        break;
                    case NotifyObservableCollectionChangedAction.Replace:
                        // A replacement is reported as a removal and then an insertion at the same
                        // index: replacing index 2 gives NotifyItemRemoved(2) followed by
                        // NotifyItemInserted(2).
                        NotifyItemRemoved(e.Index);
                        NotifyItemInserted(e.Index);
                        break;
                    default:
                        // Any other action, such as a reset, falls back to rebinding the whole
                        // list.
                        NotifyDataSetChanged();
                        break;
                }
            });
        }
    }

}

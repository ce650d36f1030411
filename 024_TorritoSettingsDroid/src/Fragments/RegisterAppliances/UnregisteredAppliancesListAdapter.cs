/*
 * Shows a list of appliance view models in a RecyclerView and tracks one selected item.
 * UpdateItems must run before the RecyclerView reads ItemCount, because _items starts null. Each
 * row's callback updates SelectedItem, raises SelectionChanged and rebinds every row. Changes to
 * the supplied collection become the matching RecyclerView notifications.
 */
using System;
using System.Collections.ObjectModel;
using Android.Support.V7.Widget;
using Android.Views;
using Torrito.Settings.ViewModels.Base;

namespace Torrito.Settings.Droid.Fragments.RegisterAppliances
{
    public class UnregisteredAppliancesListAdapter : RecyclerView.Adapter
    {
        private ObservableCollection<ApplianceItemBaseViewModel> _items;

        /// <summary>
        /// Only one item is held at a time, so selecting a new row replaces the previous selection.
        /// </summary>
        public ApplianceItemBaseViewModel SelectedItem;

        public override int ItemCount => _items.Count;

        public event EventHandler<ApplianceItemBaseViewModel> SelectionChanged;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = _items[position];
            if (holder is UnregisteredAppliancesListViewHolder unregisteredAppliancesListViewHolder)
            {
                // The row shows as selected when its item equals SelectedItem, so equality of the
                // view models decides the highlight.
                unregisteredAppliancesListViewHolder.Update(item, item.Equals(SelectedItem));
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.settings_unregisteredappliance_list_item, parent, false);
            var viewHolder = new UnregisteredAppliancesListViewHolder(view, (isSelected, item) =>
            {
                // Deselecting a row clears the selection to null, whichever row that was.
                SelectedItem = isSelected ? item : null;
                SelectionChanged?.Invoke(this, SelectedItem);
                // Rebinds every row so the row that was selected before loses its highlight.
                NotifyDataSetChanged();
            });
            return viewHolder;
        }

        public void UpdateItems(ObservableCollection<ApplianceItemBaseViewModel> newItems)
        {
            if (_items != null)
            {
                // Detaches the old collection so its later changes no longer send notifications
                // through this adapter.
                _items.CollectionChanged -= Items_CollectionChanged;
            }
            _items = newItems;

            _items.CollectionChanged += Items_CollectionChanged;

            NotifyDataSetChanged();
        }

        private void Items_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    NotifyItemInserted(e.NewStartingIndex);
                    return;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                    NotifyItemMoved(e.OldStartingIndex, e.NewStartingIndex);
                    return;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    NotifyItemRemoved(e.OldStartingIndex);
                    return;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                // Reset and any action without its own case fall through to a full refresh.
                default:
                    NotifyDataSetChanged();
                    return;
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                    // A replace at index 3 is reported as item 3 removed and then item 3 inserted.
                    NotifyItemRemoved(e.OldStartingIndex);
                    NotifyItemInserted(e.NewStartingIndex);
                    return;
            }
        }
    }
}

/*
 * Renders one ISelectableListItem as a list row by inflating the checkable-item layout into this
 * FrameLayout and showing the item's Title. OptionsAdapterBase creates these rows and calls Update
 * to rebind a recycled row to another item.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.ViewModels.Extras;

namespace Torrito.Appliances.Droid
{
    public class ExtrasListItem : FrameLayout
    {
        ISelectableListItem _itemViewModel;

        TextView _titleView;
        ImageView _selectBox;

        public ExtrasListItem(Context context, ISelectableListItem item) : base(context)
        {
            _itemViewModel = item;

            var view = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_checkable_listItem, this);

            _titleView = view.FindViewById<TextView>(Resource.Id.baseview_checkable_item_text);
            _selectBox = view.FindViewById<ImageView>(Resource.Id.baseview_checkable_checkimage);

            // Fills in the title straight away so a new row never appears blank.
            update_all();
        }

        public void update_all()
        {
            _titleView.Text = _itemViewModel.Title;
        }
        internal void Update(ISelectableListItem p)
        {
            _itemViewModel = p;
            update_all();
        }
    }
}

/*
 * A spinner adapter that shows each PowerItem as a row with a title and an icon, using the same
 * layout for the closed spinner and its drop-down list. Both view callbacks go through
 * CreateItemView, which fills a row from the item at the given position. PowerItem is a read-only
 * pair of title text and drawable resource id, set once in its constructor.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.Hobs.TempControl
{
    /// <summary>
    /// [Add Custom Ingredient]Temp control spinner.
    /// </summary>
    public class LevelSpinnerAdapter : ArrayAdapter<PowerItem>
    {
        #region --- Private members ---

        LayoutInflater _inflater;
        Context _context;
        List<PowerItem> _items;
        /// <summary>
        /// Layout resource id used to inflate every row; it must contain the
        /// temp_control_level_text and temp_control_level_image views.
        /// </summary>
        int _resource;

        #endregion

        /// <inheritdoc />
        public LevelSpinnerAdapter(Context context, int resource, List<PowerItem> items) : base(context, resource, items)
        {
            _context = context;
            _inflater = LayoutInflater.From(context);
            _resource = resource;
            // The same list instance is also handed to the base ArrayAdapter, so the row lookups
            // and the base count refer to one list.
            _items = items;
        }

        /// <inheritdoc />
        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            // Drop-down rows and the closed spinner share one builder, so the selected entry looks
            // the same as its row in the list.
            return CreateItemView(position, convertView, parent);
        }

        /// <inheritdoc />
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return CreateItemView(position, convertView, parent);
        }

        /// <summary>
        /// Create instance.
        /// </summary>
        /// <param name="position">Item position.</param>
        /// <param name="convertView">View to reuse.</param>
        /// <param name="parent">Parent view.</param>
        /// <returns>The item view.</returns>
        View CreateItemView(int position, View convertView, ViewGroup parent)
        {
            // A new row is inflated on every call, and passing parent with attachToRoot false
            // gives it layout parameters without adding it to parent.
            var view = _inflater.Inflate(_resource, parent, false);

            var title = view.FindViewById<TextView>(Resource.Id.temp_control_level_text);
            var icon = view.FindViewById<ImageView>(Resource.Id.temp_control_level_image);
            // Position must be within the list, because indexing past its end throws.
            var item = _items[position];

            title.Text = item.Title;
            // ImageResource must be a valid drawable id, because SetImageResource resolves it at
            // this point.
            icon.SetImageResource(item.ImageResource);

            return view;
        }
    }

    /// <summary>
    /// Power item.
    /// </summary>
    public class PowerItem
    {
        /// <summary>
        /// Title and image id are set only by the constructor and are exposed read-only, so an item
        /// cannot change after it is built.
        /// </summary>
        private string _title;
        public string Title { get { return _title; } }

        private int _imageResource;
        public int ImageResource { get { return _imageResource; } }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="title">Title.</param>
        /// <param name="imageResource">Image resource.</param>
        public PowerItem(string title, int imageResource)
        {
            _title = title;
            _imageResource = imageResource;
        }
    }
}

/*
 * Shows a section title in the foreign order form; TextFieldValue reads and writes the text of its
 * single text view, found by id in the constructor.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Torrito.Order.Droid.Views.ViewHolders.Contact
{
    /// <summary>
    /// ViewHolder for section element
    /// Contains: TextView
    /// </summary>
    public class ForeignOrderViewHolder_Section : global::Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        private View _rootView;
        private TextView _textView;

        /// <summary>
        /// <see cref="Android.Widget.TextView.Text"/>
        /// </summary>
        public string TextFieldValue
        {
            get { return _textView.Text; }
            set { _textView.Text = value; }
        }
 
        public ForeignOrderViewHolder_Section (View itemView) : base (itemView) {
            _rootView = itemView;
            // A missing id leaves _textView null, and TextFieldValue then throws.
            _textView = itemView.FindViewById<TextView>(Resource.Id.foreign_order_holder_section_textview);
        }
    }
}

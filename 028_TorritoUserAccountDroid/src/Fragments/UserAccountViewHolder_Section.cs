using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Torrito.UserAccount.Droid.Fragments
{
    /// <summary>
    /// Holds a list row that shows only a section heading. The constructor finds its text view, and
    /// TextFieldValue reads and writes that view's text.
    /// </summary>
    public class UserAccountViewHolder_Section : RecyclerView.ViewHolder
    {
        private View _rootView;
        private TextView _textView;

        public string TextFieldValue
        {
            get
            {
                return _textView.Text;
            }
            set
            {
                _textView.Text = value;
            }
        }

        public UserAccountViewHolder_Section(View itemView) : base(itemView)
        {
            _rootView = itemView;

            _textView = itemView.FindViewById<TextView>(Resource.Id.accountholder_section_textview);
        }
    }
}

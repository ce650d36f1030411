using Android.App;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using Android.Graphics;
using Android.Content.Res;

namespace Torrito.UserAccount.Droid.Fragments
{
    /// <summary>
    /// Holds a list row whose text field shows a date that is chosen only through a date picker
    /// dialog. A tap on the field opens a DatePickerFragment preset to the last picked date. The
    /// picker's callback keeps that date, writes it into the field and raises DateValueChanged with
    /// it. The other properties pass the field's text, hints, description and enabled state through
    /// to the views.
    /// </summary>
    public class UserAccountViewHolder_Date : RecyclerView.ViewHolder
    {
        /// <summary>
        /// Only the picker callback sets this field. It stays default(DateTime) until the first
        /// pick, which the picker treats as today. Setting TextFieldValue does not change it.
        /// </summary>
        private DateTime _selectedTime;
        private View _rootView;
        private EditText _textField;
        private TextInputLayout _textInputLayout;

        public event EventHandler<DateTime> DateValueChanged;

        public string ContentDescription
        {
            get
            {
                return _textField.ContentDescription;
            }
            set
            {
                _textField.ContentDescription = value;
            }
        }

        public string TextFieldValue
        {
            get
            {
                return _textField.Text;
            }
            set
            {
                _textField.Text = value;
            }
        }

        public bool IsTextFieldEnabled
        {
            get
            {
                return _textField.Enabled;
            }
            set
            {
                _textField.Enabled = value;

                // The color follows the field's enabled state as read back after the assignment:
                // primary text color when enabled, secondary when disabled.
                Color textcolor;
                if (_textField.Enabled)
                    textcolor = new Color(ContextCompat.GetColor(_rootView?.Context, Resource.Color.TextColor));
                else
                    textcolor = new Color(ContextCompat.GetColor(_rootView?.Context, Resource.Color.SecondaryTextColor));
                _textField.SetTextColor(textcolor);
            }
        }

        public string Placeholder
        {
            get
            {
                return _textInputLayout.Hint;
            }
            set
            {
                _textInputLayout.Hint = value;
            }
        }

        public string Hint
        {
            get
            {
                return _textField.Hint;
            }
            set
            {
                _textField.Hint = value;
            }
        }
        public UserAccountViewHolder_Date(View itemView) : base(itemView)
        {
            _rootView = itemView;

            _textField = itemView.FindViewById<EditText>(Resource.Id.accountholder_date_edittext);
            _textInputLayout = itemView.FindViewById<TextInputLayout>(Resource.Id.accountholderdate_hint_textinputlayout);

            // The field is not focusable, so a tap does not place a cursor in it and the date
            // comes only from the picker.
            _textField.Focusable = false;

            _textField.Click += (e, s) =>
            {
                var dateFragment = DatePickerFragment.NewInstance(delegate (DateTime time)
                {
                    _selectedTime = time;
                    _textField.Text = time.ToString("dd-MM-yyyy");
                    DateValueChanged?.Invoke(this, time);
                }, _selectedTime);

                // The cast requires the row's context to be an Activity. The platform fragment
                // manager then shows the dialog under DatePickerFragment.Tag.
                dateFragment.Show(((Activity)itemView.Context).FragmentManager, DatePickerFragment.Tag);
            };
        }
    }
}

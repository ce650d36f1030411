using Android.Graphics;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using System;

namespace Torrito.UserAccount.Droid.Fragments
{
    /// <summary>
    /// Holds a list row with a free-text field inside a floating-label input layout. Callers set
    /// text, label, hint, description and enabled state through properties, and listen for edits
    /// through TextChanged. They report validation results through SetError, which shows or clears
    /// the layout's error message and switches the label style to match.
    /// </summary>
    public class UserAccountViewHolder_Text : RecyclerView.ViewHolder
    {
        private View _rootView;
        private EditText _textField;
        private TextInputLayout _textInputLayout;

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

                // The color follows the field's enabled state after the assignment: primary text
                // color when enabled, secondary when disabled.
                Color textcolor;
                if (_textField.Enabled)
                    textcolor = new Color(ContextCompat.GetColor(_rootView?.Context, Resource.Color.TextColor));
                else
                    textcolor = new Color(ContextCompat.GetColor(_rootView?.Context, Resource.Color.SecondaryTextColor));
                _textField.SetTextColor(textcolor);
            }
        }

        /// <summary>
        /// Sets the input layout's floating label. Hint sets the hint on the field itself.
        /// </summary>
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

        /// <summary>
        /// Handlers go on the field itself and also run when TextFieldValue sets text. A handler
        /// added while binding stays on the field when the holder is reused, until it is removed.
        /// </summary>
        public event EventHandler<TextChangedEventArgs> TextChanged
        {
            add
            {
                _textField.TextChanged += value;
            }
            remove
            {
                _textField.TextChanged -= value;
            }
        }

        public UserAccountViewHolder_Text(View itemView) : base(itemView)
        {
            _rootView = itemView;

            _textField = itemView.FindViewById<EditText>(Resource.Id.accountholder_string_edittext);
            _textInputLayout = itemView.FindViewById<TextInputLayout>(Resource.Id.accountholder_hint_textinputlayout);
        }

        /// <summary>
        /// A non-empty message is shown below the field and switches the label to the
        /// ValidationError style. A null or empty message removes the error and returns the label
        /// to the Hint style.
        /// </summary>
        public void SetError(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                _textInputLayout.Error = message;

                _textInputLayout.SetHintTextAppearance(Resource.Style.ValidationError);
            }
            else
            {
                _textInputLayout.Error = null;
                _textInputLayout.SetHintTextAppearance(Resource.Style.Hint);
            }
        }
    }
}

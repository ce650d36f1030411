/*
 * Holds a free-text entry of the foreign order form: an EditText inside a TextInputLayout.
 * Properties and the TextChanged and FocusChange events forward to the EditText, while Placeholder
 * sets the label of the surrounding layout. SetError shows or clears a validation message and
 * switches the hint style to match.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace Torrito.Order.Droid.Views.ViewHolders.Contact
{
    /// <summary>
    /// ViewHolder for entry element for string values
    /// Contains: EditText with header, Extra configurations
    /// </summary>
    public class ForeignOrderViewHolder_Text : global::Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        private View _rootView;
        private EditText _textField;
        private TextInputLayout _textInputLayout;

        /// <summary>
        /// <see cref="Android.Views.View.ContentDescription"/>
        /// </summary>
        public string ContentDescription
        {
            get { return _textField.ContentDescription; }
            set { _textField.ContentDescription = value; }
        }

        /// <summary>
        /// <see cref="Android.Widget.TextView.Text"/>
        /// </summary>
        public string TextFieldValue
        {
            get { return _textField.Text; }
            set { _textField.Text = value; }
        }

        /// <summary>
        /// Should the text field be usable?
        /// </summary>
        public bool IsTextFieldEnabled
        {
            get { return _textField.Enabled; }
            set
            {
                _textField.Enabled = value;
                // The color follows Enabled after it is set: TextColor when enabled and
                // SecondaryTextColor when disabled, resolved through ContextCompat from the root
                // view's context.
                var color = _textField.Enabled
                    ? new Color(ContextCompat.GetColor(_rootView?.Context, Resource.Color.TextColor))
                    : new Color(ContextCompat.GetColor(_rootView?.Context, Resource.Color.SecondaryTextColor));
                _textField.SetTextColor(color);
            }
        }

        /// <summary>
        /// Displayed text above the field
        /// </summary>
        public string Placeholder
        {
            // The floating label lives on the TextInputLayout; Hint below sets the EditText's own
            // hint.
            get { return _textInputLayout.Hint; }
            set { _textInputLayout.Hint = value; }
        }

        /// <summary>
        /// <see cref="Android.Widget.TextView.Hint"/>
        /// </summary>
        public string Hint
        {
            get { return _textField.Hint; }
            set { _textField.Hint = value; }
        }

        /// <summary>
        /// <see cref="Android.Widget.TextView.TextChanged"/>
        /// </summary>
        public event EventHandler<TextChangedEventArgs> TextChanged {
            // Changes made in code through TextFieldValue raise this event as well as user typing.
            add { _textField.TextChanged += value; }
            remove { _textField.TextChanged -= value; }
        }

        /// <summary>
        /// <see cref="Android.Views.View.FocusChange"/>
        /// </summary>
        public event EventHandler<View.FocusChangeEventArgs> FocusChange {
            // Focus events come straight from the EditText, and HasFocus in the args tells gaining
            // focus apart from losing it.
            add { _textField.FocusChange += value; }
            remove { _textField.FocusChange -= value; }
        }

        public ForeignOrderViewHolder_Text (View itemView) : base (itemView) {
            _rootView = itemView;
            _textField = itemView.FindViewById<EditText>(Resource.Id.foreign_order_holder_string_edittext);
            // Both lookups happen once per holder; a missing id leaves that field null and the
            // members using it throw.
            _textInputLayout =itemView.FindViewById<TextInputLayout>(Resource.Id.foreign_order_holder_hint_textinputlayout);
        }

        public void SetError(string message) {
            // A non-empty message is shown under the field and the label switches to the
            // ValidationError style. Null or an empty string clears the error and restores the
            // Hint style, so SetError("") and SetError(null) behave the same.
            if (!string.IsNullOrEmpty(message)) {
                _textInputLayout.Error = message;
                _textInputLayout.SetHintTextAppearance(Resource.Style.ValidationError);
            } else {
                _textInputLayout.Error = null;
                _textInputLayout.SetHintTextAppearance(Resource.Style.Hint);
            }
        }
    }
}

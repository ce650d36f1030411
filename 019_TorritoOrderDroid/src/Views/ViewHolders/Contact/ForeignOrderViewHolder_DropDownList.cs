/*
 * Holds a dropdown entry of the foreign order form: an AutoCompleteTextView inside a
 * TextInputLayout. Properties and the ValueChanged event forward to the text field. Placeholder
 * sets the floating label on the surrounding layout, and enabling or disabling the field also
 * recolors its text. The constructor finds both views and makes a tap on the field open the
 * dropdown.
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
    /// ViewHolder for entry element for dropdown list values
    /// Contains: AutoCompleteTextView with header, Extra configurations
    /// </summary>
    public class ForeignOrderViewHolder_DropDownList : global::Android.Support.V7.Widget.RecyclerView.ViewHolder
    {

        private View _rootView;
        private AutoCompleteTextView _textField;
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
        /// A replacement field takes over every other property and ValueChanged, but the click
        /// handler added in the constructor stays on the old view, and this setter does not place
        /// the new view in the layout.
        /// </summary>
        public AutoCompleteTextView DropDownList
        {
            get { return _textField; }
            set { _textField = value; }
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
                // The color follows Enabled as read back after setting it: TextColor for an
                // enabled field and SecondaryTextColor for a disabled one. ContextCompat.GetColor
                // resolves the resource to an ARGB value for the Color struct.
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
            // Placeholder is the TextInputLayout's floating label, while Hint below sets the hint
            // of the field itself.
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
        public event EventHandler<TextChangedEventArgs> ValueChanged {
            // TextChanged also fires for changes made in code, so setting TextFieldValue raises
            // ValueChanged.
            add { _textField.TextChanged += value; }
            remove { _textField.TextChanged -= value; }
        }

        public ForeignOrderViewHolder_DropDownList(View itemView) : base(itemView) {
            _rootView = itemView;
            _textField = itemView.FindViewById<AutoCompleteTextView>(Resource.Id.foreign_oder_holder_drop_down_list_dropdown);
            _textInputLayout =itemView.FindViewById<TextInputLayout>(Resource.Id.foreign_oder_holder_drop_down_list_hint_textinputlayout);
            // AutoCompleteTextView normally shows suggestions only after typing; this opens the
            // list on every tap. The anonymous delegate cannot be unsubscribed later.
            _textField.Click += delegate {
                _textField.ShowDropDown();
            };
        }
    }
}

using System;
using Android.Support.Design.Widget;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Runtime;
using Android.Text;
using Android.Graphics;
using Android.Support.V4.Content;

namespace Torrito.UserAccount.Droid.Fragments
{
    /// <summary>
    /// Holds a list row with a text field that offers choices from a drop-down list. The
    /// constructor finds the field and its surrounding input layout, and opens the list on every
    /// tap. Callers supply the choices through DropDownList and listen for changes through
    /// ValueChanged. The remaining properties pass text, hints, description and enabled state
    /// through to the views.
    /// </summary>
    public class UserAccountViewHolder_DropDownList : RecyclerView.ViewHolder
    {
        private View _rootView;
        private AutoCompleteTextView _textField;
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

        /// <summary>
        /// Replacing the field only redirects later property calls and subscriptions. The tap
        /// handler from the constructor and any handlers added earlier stay on the previous view.
        /// </summary>
        public AutoCompleteTextView DropDownList
        {
            get { return this._textField; }
            set { this._textField = value; }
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

                // The color follows the enabled state read back from the field: primary text color
                // when enabled, secondary when disabled.
                Color textcolor;
                if (_textField.Enabled)
                    textcolor = new Color(ContextCompat.GetColor(_rootView?.Context, Resource.Color.TextColor));
                else
                    textcolor = new Color(ContextCompat.GetColor(_rootView?.Context, Resource.Color.SecondaryTextColor));
                _textField.SetTextColor(textcolor);
            }
        }

        /// <summary>
        /// Sets the floating label on the surrounding input layout. Hint sets the field's own hint.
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
        /// Forwards to the field's TextChanged event. It fires alike for typed text, a choice
        /// picked from the list and text set through TextFieldValue.
        /// </summary>
        public event EventHandler<TextChangedEventArgs> ValueChanged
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

        public UserAccountViewHolder_DropDownList(View itemView) : base(itemView)
        {
            _rootView = itemView;

            _textField = itemView.FindViewById<AutoCompleteTextView>(Resource.Id.accountholder_drop_down_list_dropdown);
            _textInputLayout = itemView.FindViewById<TextInputLayout>(Resource.Id.accountholder_drop_down_list_hint_textinputlayout);

            _textField.Click += (sender, e) =>
                {
                    _textField.ShowDropDown();
                };

        }

    }
}

/*
 * Wraps a single button of the foreign order form in a RecyclerView holder and passes its enabled
 * state, text, content description and click event straight through to the button widget.
 */
using System;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Views;
using Android.Widget;

namespace Torrito.Order.Droid.Views.ViewHolders.Contact
{
    /// <summary>
    /// ViewHolder for button element
    /// Contains: Button, Extra configurations
    /// </summary>
    public class ForeignOrderViewHolder_Button : global::Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        private View _rootView;
        private Button _button;

        /// <summary>
        /// <see cref="Android.Views.View.ContentDescription" />
        /// </summary>
        public string ContentDescription
        {
            get { return _button.ContentDescription; }
            set { _button.ContentDescription = value; }
        }

        /// <summary>
        /// Button enabled?
        /// </summary>
        public bool IsButtonEnabled
        {
            get { return _button.Enabled; }
            set { _button.Enabled = value; }
        }

        /// <summary>
        /// Button text
        /// <see cref="Android.Widget.TextView.Text"/>
        /// </summary>
        public string ButtonText
        {
            get { return _button.Text; }
            set { _button.Text = value; }
        }

        /// <summary>
        /// <see cref="Android.Views.View.Click"/>
        /// </summary>
        public event EventHandler ButtonClick {
            // Handlers are attached to the button itself, so removing one needs the same delegate
            // instance that was added, and a reused holder keeps handlers from earlier items until
            // they are removed.
            add { _button.Click += value; }
            remove { _button.Click -= value; }
        }

        public ForeignOrderViewHolder_Button(View itemView) : base(itemView) {
            _rootView = itemView;
            // If the layout has no view with this id, _button is null and every property and the
            // event throw NullReferenceException.
            _button = itemView.FindViewById<Button>(Resource.Id.foreign_order_holder_button_view);
        }
    }
}

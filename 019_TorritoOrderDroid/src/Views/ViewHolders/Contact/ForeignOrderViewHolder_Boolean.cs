using System;
using Android.Content;
using Android.Runtime;
using Android.Support.Design.Widget;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Torrito.Order.Droid.Views.ViewHolders.Contact
{
    /// <summary>
    /// ViewHolder for entry element for boolean values
    /// Contains: Switch, Extra configurations
    /// </summary>
    public class ForeignOrderViewHolder_Boolean : global::Android.Support.V7.Widget.RecyclerView.ViewHolder
    {
        /// <summary>
        /// The item view is kept alongside the switch it contains.
        /// </summary>
        private View _rootView;
        private SwitchCompat _switch;

        /// <summary>
        /// <see cref="Android.Views.View.ContentDescription"/>
        /// </summary>
        public string ContentDescription
        {
            get { return _switch.ContentDescription; }
            set { _switch.ContentDescription = value; }
        }

        /// <summary>
        /// Specify the state of the Switch
        /// </summary>
        public bool IsSwitchChecked
        {
            // Setting this raises CheckedChanged, so attach handlers after setting the initial
            // state to avoid treating it as a user change.
            get { return _switch.Checked; }
            set { _switch.Checked = value; }
        }

        /// <summary>
        /// Should the switch be usable?
        /// </summary>
        public bool IsSwitchEnabled
        {
            // Disabling only blocks interaction; the checked state is left as it is.
            get { return _switch.Enabled; }
            set { _switch.Enabled = value; }
        }

        /// <summary>
        /// <see cref="Android.Widget.TextView.Text"/>
        /// </summary>
        public string Text
        {
            // The label is shown by the switch itself, so there is no separate text view.
            get { return _switch.Text; }
            set { _switch.Text = value; }
        }
        
        /// <summary>
        /// <see cref="Android.Widget.CompoundButton.CheckedChange"/>
        /// </summary>
        public event EventHandler<CompoundButton.CheckedChangeEventArgs> CheckedChanged {
            // Handlers go straight to the switch and stay attached across rebinds until they are
            // removed.
            add { _switch.CheckedChange += value; }
            remove { _switch.CheckedChange -= value; }
        }

        public ForeignOrderViewHolder_Boolean(View itemView) : base(itemView) {
            _rootView = itemView;
            // The switch must be present in the item layout under this id, or every member throws.
            _switch = itemView.FindViewById<SwitchCompat>(Resource.Id.foreign_order_holderswitch_value_switch);
        }
    }
}

using Android.Support.V7.Widget;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;

namespace Torrito.UserAccount.Droid.Fragments
{
    /// <summary>
    /// Holds one list row with a labelled on/off switch. The list's adapter reads and sets the
    /// switch's label, accessibility description, checked state and enabled state through plain
    /// properties. The constructor looks the switch up once, and every property and the
    /// CheckedChanged event act straight on that switch.
    /// </summary>
    public class UserAccountViewHolder_Boolean : RecyclerView.ViewHolder
    {
        private View _rootView;
        private SwitchCompat _switch;

        public string Text
        {
            get
            {
                return _switch.Text;
            }
            set
            {
                _switch.Text = value;
            }
        }

        public string ContentDescription
        {
            get
            {
                return _switch.ContentDescription;
            }
            set
            {
                _switch.ContentDescription = value;
            }
        }

        public bool IsSwitchChecked
        {
            get
            {
                return _switch.Checked;
            }
            set
            {
                _switch.Checked = value;
            }
        }

        public bool IsSwitchEnabled
        {
            get
            {
                return _switch.Enabled;
            }
            set
            {
                _switch.Enabled = value;
            }
        }

        /// <summary>
        /// Handlers are attached to the switch itself. A handler added while binding a row stays
        /// attached when the holder is reused for another row, until it is removed here. Setting
        /// IsSwitchChecked to a new value also raises this event.
        /// </summary>
        public event EventHandler<CompoundButton.CheckedChangeEventArgs> CheckedChanged
        {
            add
            {
                _switch.CheckedChange += value;
            }
            remove
            {
                _switch.CheckedChange -= value;
            }
        }

        public UserAccountViewHolder_Boolean(View itemView) : base(itemView)
        {
            _rootView = itemView;

            _switch = itemView.FindViewById<SwitchCompat>(Resource.Id.accountholderswitch_value_switch);
        }
    }
}

/*
 * Inflates a title-and-switch row and exposes both views. SetKey, SetValue and SetIsEditable
 * return this, so calls can be chained. The _settingValue flag is raised only for the span of
 * SetValue, and the CheckedChange handler wired in Initialize reads it to tell values set from
 * code apart from the user's toggles.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base;

namespace Torrito.Application.Droid.BaseViews
{
    /// <summary>
    /// A row with a title and a switch (layout baseview_horizontal_titleswitch); the user's
    /// toggles raise <see cref="SwitchValueChanged"/> with the new state, values set from code do not.
    /// </summary>
    public class HorizontalTitleSwitchView : LinearLayout
    {
        /// <summary>
        /// True only while SetValue assigns Checked, so the change handler raises no event for that
        /// assignment.
        /// </summary>
        private bool _settingValue;

        public HorizontalTitleSwitchView(Context context) : base(context)
        {
            Initialize(context);
        }

        public HorizontalTitleSwitchView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        /// <summary>
        /// This constructor doesn't inflate, so KeyTextView and SwitchView stay null on an instance
        /// made this way.
        /// </summary>
        protected HorizontalTitleSwitchView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>Raised with the switch's new state when the user toggles it.</summary>
        public event EventHandler<bool> SwitchValueChanged;

        public TextView KeyTextView { get; private set; }

        public Switch SwitchView { get; private set; }

        public bool IsChecked => SwitchView.Checked;

        public HorizontalTitleSwitchView SetKey(string key)
        {
            KeyTextView.Text = key;
            return this;
        }

        public HorizontalTitleSwitchView SetValue(bool isOn)
        {
            // Setting Checked fires CheckedChange before it returns when the state actually
            // changes, so the flag must be up before the assignment. The finally block lowers it
            // even if the assignment throws; otherwise later user toggles would be swallowed.
            _settingValue = true;
            try
            {
                SwitchView.Checked = isOn;
            }
            finally
            {
                _settingValue = false;
            }

            return this;
        }

        public HorizontalTitleSwitchView SetIsEditable(bool isEditable)
        {
            SwitchView.Enabled = isEditable;
            return this;
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_horizontal_titleswitch, this, true);
            KeyTextView = root.FindViewById<TextView>(Resource.Id.baseview_hor_keyval_title);
            SwitchView = root.FindViewById<Switch>(Resource.Id.baseview_hor_keyval_switch);
            SwitchView.CheckedChange += (sender, e) =>
            {
                // For example, SetValue(true) on a switch that is off runs this handler with the
                // flag set and raises nothing. A user tap afterwards raises SwitchValueChanged
                // with false.
                if (!_settingValue)
                {
                    SwitchValueChanged?.Invoke(this, e.IsChecked);
                }
            };
        }
    }
}

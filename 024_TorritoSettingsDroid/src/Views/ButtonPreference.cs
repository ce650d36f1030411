/*
 * A settings preference row with one button. Its text, accessibility description and click
 * handlers are forwarded to the Button found in OnBindViewHolder. ViewLoaded is raised once that
 * lookup has run, which is the earliest moment the forwarding properties and ButtonClick have a
 * view to act on.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Support.V7.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Settings.Droid.Views
{
    public class ButtonPreference : Preference
    {
        public event EventHandler ButtonClick
        {
            // A handler added while no button has been found is not stored anywhere, so it is
            // never attached later.
            add { if (_buttonView != null) { _buttonView.Click += value; } }
            remove { if (_buttonView != null) { _buttonView.Click -= value; } }
        }

        private Button _buttonView;
        public event EventHandler ViewLoaded;

        public string ButtonText
        {
            get { return _buttonView?.Text; }
            set { _buttonView.Text = value; }
        }

        public string ContentDescription
        {
            get { return _buttonView?.ContentDescription; }
            set { _buttonView.ContentDescription = value; }
        }

        public ButtonPreference(Context context, IAttributeSet attSet) : base(context, attSet)
        {
            LayoutResource = Resource.Layout.settings_button_preference;
        }

        public override void OnBindViewHolder(PreferenceViewHolder holder)
        {
            base.OnBindViewHolder(holder);
            _buttonView = holder.FindViewById(Resource.Id.settings_dark_button) as Button;

            ViewLoaded?.Invoke(this, EventArgs.Empty);
        }
    }
}

/*
 * Plain RecyclerView row for the end of the settings list that shows a version string. It has no
 * view model, so the text is pushed in through VersionText.
 */
using System;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace Torrito.Settings.Droid.Views.ViewHolders
{
    public class MenuItemFooterViewHolder : RecyclerView.ViewHolder
    {
        public MenuItemFooterViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        public MenuItemFooterViewHolder(View itemView) : base(itemView)
        {
            _versionTextView = itemView.FindViewById<TextView>(Resource.Id.settings_menuitems_footer_version);
        }

        private TextView _versionTextView;
        private string _versionText;
        public string VersionText
        {
            get { return _versionText; }
            set
            {
                // Setting the same string again does nothing, so assigning "1.0" twice updates the
                // label only once.
                if (_versionText == value) { return; }

                _versionText = value;
                UpdateVersionText();
            }
        }

        private void UpdateVersionText()
        {
            _versionTextView?.SetText(_versionText, TextView.BufferType.Normal);
        }
    }
}

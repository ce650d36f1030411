/*
 * A settings preference row that inflates its own layout and exposes the version and cloud stage
 * labels as properties. The label views exist only after OnBindViewHolder has found them. That
 * method then hides the stage label and raises ViewLoaded, so handlers of that event are the first
 * place where the properties can be written.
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
    public class AppInfoPreference : Preference
    {
        private TextView _versionView;
        private TextView _cloudStageView;
        public event EventHandler ViewLoaded;

        public string VersionText
        {
            // Before binding, the getters return null; the setters write straight to the view and
            // need it bound.
            get { return _versionView?.Text; }
            set { _versionView.Text = value; }
        }
        public string CloudStageText
        {
            get { return _cloudStageView?.Text; }
            set { _cloudStageView.Text = value; }
        }

        public bool IsCloudStageVisible
        {
            get { return _cloudStageView?.Visibility == ViewStates.Visible; }
            set { _cloudStageView.Visibility = value ? ViewStates.Visible : ViewStates.Gone; }
        }

        public AppInfoPreference(Context context, IAttributeSet attSet) : base(context, attSet)
        {
            LayoutResource = Resource.Layout.settings_appinfo_preference;
        }

        public override void OnBindViewHolder(PreferenceViewHolder holder)
        {
            base.OnBindViewHolder(holder);
            _versionView = holder.FindViewById(Resource.Id.settings_version_textview) as TextView;
            _cloudStageView = holder.FindViewById(Resource.Id.settings_cloudstage_textview) as TextView;
            IsCloudStageVisible = false;
            
            ViewLoaded?.Invoke(this, EventArgs.Empty);
        }
    }
}

using System;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Views;

namespace Torrito.UserAccount.Droid.Fragments
{
    /// <summary>
    /// Holds the list row with the main action button and two underlined links under it. Callers
    /// set the button's text, enabled state and description, and subscribe to its clicks, through
    /// this class. The two links are wired here: a tap on either builds a WebViewActivity intent
    /// for the privacy or imprint page and starts it from the row's context.
    /// </summary>
    public class UserAccountViewHolder_Button : RecyclerView.ViewHolder
    {
        private View _rootView;
        private Button _button;
        private TextView _imprint;
        private TextView _privacy;

        public string ImprintText
        {
            get
            {
                return _imprint.Text;
            }
            set
            {
                _imprint.Text = value;
            }
        }

        public string PrivacyText
        {
            get
            {
                return _privacy.Text;
            }
            set
            {
                _privacy.Text = value;
            }
        }

        public string ContentDescription
        {
            get
            {
                return _button.ContentDescription;
            }
            set
            {
                _button.ContentDescription = value;
            }
        }

        public bool IsButtonEnabled
        {
            get
            {
                return _button.Enabled;
            }
            set
            {
                _button.Enabled = value;
            }
        }

        public string ButtonText
        {
            get
            {
                return _button.Text;
            }
            set
            {
                _button.Text = value;
            }
        }

        /// <summary>
        /// Forwards handlers to the button's own Click event, so they stay on the button across
        /// reuses of the holder until they are removed.
        /// </summary>
        public event System.EventHandler ButtonClick
        {
            add
            {
                _button.Click += value;
            }
            remove
            {
                _button.Click -= value;
            }
        }

        public UserAccountViewHolder_Button(View itemView) : base(itemView)
        {
            _rootView = itemView;
            _button = itemView.FindViewById<Button>(Resource.Id.accountholder_button_view);
            _imprint = itemView.FindViewById<TextView>(Resource.Id.accountholder_imprint_link);
            _privacy = itemView.FindViewById<TextView>(Resource.Id.accountholder_privacy_link);

            // Assigning UnderlineText sets each link's paint flags to that single flag, so both
            // link texts are drawn underlined.
            _imprint.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;
            _privacy.PaintFlags = Android.Graphics.PaintFlags.UnderlineText;

            // These handlers are subscribed once per holder in the constructor, so rebinding the
            // row never adds a second link handler. The context is read from the row view when the
            // tap happens.
            _imprint.Click += (sender, e) =>
                    {
                        ImprintClicked(itemView.Context);
                    };
            _privacy.Click += (sender, e) =>
            {
                PrivacyClicked(itemView.Context);
            };
        }

        /// <summary>
        /// Starts the web view activity in the privacy mode from the given context. ImprintClicked
        /// does the same for the imprint mode.
        /// </summary>
        private void PrivacyClicked(Android.Content.Context context)
        {
            Android.Content.Intent intent = WebViewActivity.CreateIntent(context, WebViewTypesEnum.PRIVACY);
            context.StartActivity(intent);
        }

        private void ImprintClicked(Android.Content.Context context)
        {
            Android.Content.Intent intent = WebViewActivity.CreateIntent(context, WebViewTypesEnum.IMPRINT);
            context.StartActivity(intent);
        }
    }
}

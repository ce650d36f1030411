using System;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base.Views;
using Torrito.Client.TestIds;

namespace Torrito.UserAccount.Droid.Fragments
{
    /// <summary>
    /// Holds the list's title row: a text view for the title and a help icon tinted with the accent
    /// color. A tap on the icon starts a WebViewActivity opened at the user account anchor.
    /// HelpClicked adds further handlers to the same icon, and they run beside that built-in one.
    /// </summary>
    public class UserAccountViewHolder_Title : RecyclerView.ViewHolder
    {
        private View _rootView;
        TextView _textView;
        ImageView _helpIcon;

        public string TitleText
        {
            get
            {
                return _textView.Text;
            }
            set
            {
                _textView.Text = value;
            }
        }

        public event EventHandler HelpClicked
        {
            add { _helpIcon.Click += value; }
            remove { _helpIcon.Click -= value; }
        }

        public UserAccountViewHolder_Title(View itemView) : base(itemView)
        {
            _rootView = itemView;
            _textView = itemView.FindViewById<TextView>(Resource.Id.accountholder_title_textview);
            _helpIcon = itemView.FindViewById<ImageView>(Resource.Id.accountholder_help_imageView);
            var color = new Color(ContextCompat.GetColor(itemView.Context, Resource.Color.AccentColor));
            // Multiply keeps the icon's shape and tints its pixels with the accent color.
            _helpIcon.SetColorFilter(color, PorterDuff.Mode.Multiply);
            _helpIcon.Click += (sender, e) =>
            {
                ShowHelp(itemView.Context);
            };

            // When GlobalAppConfiguration.IsPro is set, the icon is removed from the layout, so it
            // can be neither seen nor tapped.
            if (GlobalAppConfiguration.IsPro)
                _helpIcon.Visibility = ViewStates.Gone;

            SetContentDescription();
        }

        void ShowHelp(Context context)
        {
            Intent intent = WebViewActivity.CreateIntent(context, WebViewTypesEnum.ANCHOR, Application.Base.Enums.AnchorTypeEnum.UserAccount);
            context.StartActivity(intent);
        }

        /// <summary>
        /// Gives the icon a fixed description taken from TestIds.
        /// </summary>
        void SetContentDescription()
        {
            _helpIcon.ContentDescription = TestIds.UserAccountHelpButton;
        }
    }
}

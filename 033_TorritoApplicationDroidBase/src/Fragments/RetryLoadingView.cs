using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Application.Droid.Base.Fragments
{
    /// <summary>
    /// Stands in for a list's content while it loads or failed (layout base_retry_loading): a busy
    /// indicator, an error text and a retry button, each shown as the screen asks; a tap on retry
    /// raises <see cref="RetryClick"/>.
    /// </summary>
    public class RetryLoadingView : FrameLayout
    {
        public RetryLoadingView(Context context) : base(context)
        {
            Initialize(context);
        }

        public RetryLoadingView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected RetryLoadingView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public event EventHandler RetryClick;

        public ProgressBar LoadingIndicator { get; private set; }

        public TextView ErrorTextView { get; private set; }

        public Button RetryButton { get; private set; }

        /// <summary>Shows the busy indicator alone.</summary>
        public void ShowLoadingIndicator()
        {
            Visibility = ViewStates.Visible;
            LoadingIndicator.Visibility = ViewStates.Visible;
            ErrorTextView.Visibility = ViewStates.Gone;
            RetryButton.Visibility = ViewStates.Gone;
        }

        /// <summary>Shows the error text in place of the busy indicator.</summary>
        public void SetErrorText(string errorText)
        {
            Visibility = ViewStates.Visible;
            LoadingIndicator.Visibility = ViewStates.Gone;
            ErrorTextView.Text = errorText;
            ErrorTextView.Visibility = string.IsNullOrEmpty(errorText) ? ViewStates.Gone : ViewStates.Visible;
        }

        public void ShowRetryButton(bool show)
        {
            if (show)
            {
                Visibility = ViewStates.Visible;
                LoadingIndicator.Visibility = ViewStates.Gone;
            }

            RetryButton.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>Hides the indicator, the error and the button, so the content shows.</summary>
        public void HideAll()
        {
            LoadingIndicator.Visibility = ViewStates.Gone;
            ErrorTextView.Visibility = ViewStates.Gone;
            RetryButton.Visibility = ViewStates.Gone;
            Visibility = ViewStates.Gone;
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.base_retry_loading, this, true);
            LoadingIndicator = root.FindViewById<ProgressBar>(Resource.Id.retry_loading_progress);
            ErrorTextView = root.FindViewById<TextView>(Resource.Id.error_message);
            RetryButton = root.FindViewById<Button>(Resource.Id.retry_button);
            RetryButton.Click += (sender, e) => RetryClick?.Invoke(this, EventArgs.Empty);
            HideAll();
        }
    }
}

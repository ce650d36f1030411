/*
 * Builds a horizontal row in code, with no layout file: an image view added first (left) and a
 * text view after it, both exposed through properties so callers set the check image and the text
 * themselves.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Torrito.Application.Droid.BaseViews
{
    /// <summary>
    /// One item of a checklist: a check mark beside its text.
    /// </summary>
    public class ChecklistView : LinearLayout
    {
        public ChecklistView(Context context) : base(context)
        {
            Initialize(context);
        }

        public ChecklistView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        /// <summary>
        /// This constructor skips Initialize, so on an instance made this way CheckImageView and
        /// TextView stay null.
        /// </summary>
        protected ChecklistView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ImageView CheckImageView { get; private set; }

        public TextView TextView { get; private set; }

        private void Initialize(Context context)
        {
            Orientation = Orientation.Horizontal;
            CheckImageView = new ImageView(context);
            TextView = new TextView(context);
            AddView(CheckImageView);
            AddView(TextView);
        }
    }
}

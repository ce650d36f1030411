/*
 * Inflates a layout with a title text and keeps a rating number beside it. SetKey writes the title
 * into the inflated view. SetRating only stores the number in Rating and touches no view, so
 * setting it does not by itself change what the layout shows.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Appliances.Droid.BaseViews
{
    /// <summary>
    /// A titled eco-feedback rating (layout baseview_ratingview); the rating is a fraction, 0 to 1.
    /// </summary>
    public class RatingView : LinearLayout
    {
        public RatingView(Context context) : base(context)
        {
            Initialize(context);
        }

        public RatingView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected RatingView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public TextView KeyTextView { get; private set; }

        public float Rating { get; private set; }

        public RatingView SetKey(string key)
        {
            KeyTextView.Text = key;
            return this;
        }

        public RatingView SetRating(float rating)
        {
            // No range check is made, so a value such as 1.5 or -0.2 is kept exactly as given.
            Rating = rating;
            return this;
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_ratingview, this, true);
            KeyTextView = root.FindViewById<TextView>(Resource.Id.baseview_ratingview_title);
        }
    }
}

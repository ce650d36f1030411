/*
 * Inflates the zoomed-entry layout into itself once, at construction, and keeps its two text views
 * and its image view. The three properties then write straight to those views. The image's
 * resource number is also kept in a field, because the getter returns that field and reads nothing
 * back from the image view.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Appliances.Droid.Views.G7000DishwasherViews
{
    /// <summary>
    /// One rinse plan in the zoomed week plan: program name, duration and program image.
    /// </summary>
    public class WeekplanZoomedEntry : LinearLayout
    {
        private TextView _programName;
        private TextView _programTime;
        private ImageView _image;
        private int _imageResourceIdentifier;

        public WeekplanZoomedEntry(Context context) : base(context)
        {
            Initialize(context);
        }

        public WeekplanZoomedEntry(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        /// <summary>
        /// Runs when the runtime wraps an existing Java object. It calls no Initialize, so all
        /// three view fields stay null, and any property used on such an instance throws.
        /// </summary>
        protected WeekplanZoomedEntry(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string ProgramName
        {
            get => _programName.Text;
            set => _programName.Text = value;
        }

        public string ProgramTime
        {
            get => _programTime.Text;
            set => _programTime.Text = value;
        }

        public int ImageResourceIdentifier
        {
            get => _imageResourceIdentifier;
            set
            {
                _imageResourceIdentifier = value;
                _image.SetImageResource(value);
            }
        }

        private void Initialize(Context context)
        {
            // With attachToRoot set to true, the layout's views become children of this entry and
            // the returned root is this entry. Each lookup below therefore searches only its own
            // children.
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.devicedetails_g7000_weekplan_zoomed_entry, this, true);
            _programName = root.FindViewById<TextView>(Resource.Id.weekplan_zoomed_entry_program);
            _programTime = root.FindViewById<TextView>(Resource.Id.weekplan_zoomed_entry_time);
            _image = root.FindViewById<ImageView>(Resource.Id.weekplan_zoomed_entry_image);
        }
    }
}

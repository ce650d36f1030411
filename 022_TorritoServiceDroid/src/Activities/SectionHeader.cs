/*
 * A FrameLayout header that inflates the sectionHeader layout into itself and exposes its title
 * text view. Every constructor runs Initialize, so textView is set after construction.
 */
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Util;

namespace Torrito.Service.Droid.Activities {
	public class SectionHeader : FrameLayout {
		public TextView textView { get; private set; }

		public SectionHeader(Context context) : base(context) {
			Initialize(context);
		}

		public SectionHeader(Context context, IAttributeSet attrs) : base(context, attrs) {
			Initialize(context);
		}

		public SectionHeader(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
			Initialize(context);
		}

		void Initialize(Context context) {
			// Passing this as the root attaches the inflated layout as a child of this view.
			var view = LayoutInflater.From(context).Inflate(Resource.Layout.sectionHeader, this);

			textView = view.FindViewById<TextView>(Resource.Id.titleTextView);
		}
	}
}

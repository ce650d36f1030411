/*
 * A FrameLayout whose only content is the separator layout, inflated into itself by Initialize
 * from every constructor; it exposes no members and keeps no state.
 */
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Util;

namespace Torrito.Service.Droid.Activities {
	public class Separator : FrameLayout {

		public Separator(Context context) : base(context) {
			Initialize(context);
		}

		public Separator(Context context, IAttributeSet attrs) : base(context, attrs) {
			Initialize(context);
		}

		public Separator(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
			Initialize(context);
		}

		void Initialize(Context context) {
			LayoutInflater.From(context).Inflate(Resource.Layout.separator, this);
		}
	}
}

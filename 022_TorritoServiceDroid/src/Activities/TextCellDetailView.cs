/*
 * A FrameLayout cell that inflates the detailTextCell layout into itself and exposes a main and a
 * detail text view. Every constructor calls Initialize, so both properties are set once
 * construction ends.
 */
using Android.Widget;
using Android.Content;
using Android.Views;
using Android.Util;

namespace Torrito.Service.Droid.Activities {
	public class TextCellDetailView : FrameLayout {
		public TextView TextView { get; private set; }
		public TextView DetailTextView { get; private set; }

		public TextCellDetailView(Context context) : base(context) {
			Initialize(context);
		}

		public TextCellDetailView(Context context, IAttributeSet attrs) : base(context, attrs) {
			Initialize(context);
		}

		public TextCellDetailView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
			Initialize(context);
		}

		void Initialize(Context context) {
			var view = LayoutInflater.From(context).Inflate(Resource.Layout.detailTextCell, this);

			// Both lookups run on the inflated view; an id missing from the layout leaves its
			// property null.
			TextView = view.FindViewById<TextView>(Resource.Id.cellTextView);
			DetailTextView = view.FindViewById<TextView>(Resource.Id.cellDetailTextView);
		}
	}
}

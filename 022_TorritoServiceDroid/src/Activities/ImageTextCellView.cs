/*
 * A FrameLayout cell that inflates the textCell layout into itself and exposes its text view plus
 * an optional image. Every constructor runs Initialize, so the image starts hidden until
 * ImageIdentifier is set.
 */
using Android.Widget;
using Android.Views;
using Android.Content;
using Android.Util;

namespace Torrito.Service.Droid.Activities {
	public class ImageTextCellView : FrameLayout {
		public TextView TextView;
		ImageView ImageView;

		public int? ImageIdentifier {
			// Null hides the image with Gone, so it takes no layout space; a value shows the image
			// and loads that drawable resource.
			set {
				if (!value.HasValue) {
					ImageView.Visibility = ViewStates.Gone;
					return;
				}

				ImageView.Visibility = ViewStates.Visible;
				ImageView.SetImageResource(value.Value);
			}
		}

		public ImageTextCellView(Context context) : base(context) {
			Initialize(context);
		}

		public ImageTextCellView(Context context, IAttributeSet attrs) : base(context, attrs) {
			Initialize(context);
		}

		public ImageTextCellView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) {
			Initialize(context);
		}

		void Initialize(Context context) {
			var view = LayoutInflater.From(context).Inflate(Resource.Layout.textCell, this);

			TextView = view.FindViewById<TextView>(Resource.Id.cellTextView);
			ImageView = view.FindViewById<ImageView>(Resource.Id.cellImageView);
			ImageView.Visibility = ViewStates.Gone;
		}
	}
}

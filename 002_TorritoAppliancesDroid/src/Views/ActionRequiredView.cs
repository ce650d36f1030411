/*
 * Shows a title, an image and a button inside a LinearLayout, and passes button clicks to a
 * bindable ICommand. The property setters store their values and push them to the child views only
 * once those children have been found. OnAttachedToWindow looks up the children, applies the
 * stored values and hooks the click handler, and OnDetachedFromWindow unhooks it. Dispose releases
 * the child view wrappers.
 */
using System;
using System.Windows.Input;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.Constraint;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Appliances.Droid.Views
{
	[Register("torrito.appliances.droid.views.ActionRequiredView")]
	public class ActionRequiredView : LinearLayout
	{
		private TextView _titleTextView;
		private ImageView _imageView;
		private Button _button;

		private string _title;
		public string Title {
			get => _title;
			set {
				// Skips the update when the text is unchanged, so rebinding the same title does
				// not touch the TextView again.
				if (_title == value) return;
				_title = value;
				_titleTextView?.SetText(Title, TextView.BufferType.Normal);
			}
		}

		private string _buttonText;
		public string ButtonText
		{
			get => _buttonText;
			set
			{
				if (_buttonText == value) return;
				_buttonText = value;
				_button?.SetText(ButtonText, TextView.BufferType.Normal);
			}
		}
		
		private int _imageId;
		public int ImageId
		{
			get => _imageId;
			set
			{
				// Unlike the text properties, there is no equality check here, so the image
				// resource is applied again on every assignment.
				_imageId = value;
				_imageView?.SetImageResource(_imageId);
			}
		}
		
		public ICommand ButtonClickCommand { get; set; }

		public ActionRequiredView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public ActionRequiredView(Context context) : base(context)
		{
		}

		public ActionRequiredView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ActionRequiredView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public ActionRequiredView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected override void OnAttachedToWindow()
		{
			base.OnAttachedToWindow();
			// Children are looked up on attach, so any values set before this point are only held
			// in fields until the lines below apply them.
			_titleTextView = FindViewById<TextView>(Resource.Id.action_required_view_title);
			_imageView = FindViewById<ImageView>(Resource.Id.action_required_view_image);
			_imageView.SetImageResource(_imageId);
			_button = FindViewById<Button>(Resource.Id.action_required_view_button);
			_titleTextView?.SetText(Title, TextView.BufferType.Normal);
			_button?.SetText(ButtonText, TextView.BufferType.Normal);
			RegisterButtonEvents();
		}

		protected override void OnDetachedFromWindow()
		{
			UnregisterButtonEvents();
			base.OnDetachedFromWindow();
		}
		
		private void RegisterButtonEvents()
		{
			// Removing the handler first means attaching the view more than once still leaves only
			// one Click subscription.
			UnregisterButtonEvents();
			if (_button != null) _button.Click += HandleClick;
		}

		private void UnregisterButtonEvents()
		{
			if (_button != null)
				_button.Click -= HandleClick;
		}
		
		private void HandleClick(object sender, EventArgs e)
		{
			// A null command makes the comparison false, so clicks do nothing until a command is
			// assigned, and it is always called with a null parameter.
			if (ButtonClickCommand?.CanExecute(null) == true)
				ButtonClickCommand.Execute(null);
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Nulling each field afterwards makes later setter calls skip the views through
				// their null-conditional checks.
				_titleTextView?.Dispose();
				_titleTextView = null;

				_button?.Dispose();
				_button = null;

				_imageView?.Dispose();
				_imageView = null;
			}
			
			base.Dispose(disposing);
		}
	}
}

using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.UserAccount.Droid.Views
{
    /// <summary>
    /// A text field that opens its full suggestion list whenever it is focused, instead of waiting
    /// for typed characters. EnoughToFilter reports true for any text. Gaining focus, attaching to
    /// a window and clicks each filter on an empty string once the view is focused and its window
    /// is visible.
    /// </summary>
    public class DropDownView : AutoCompleteTextView
    {
        private bool _showAlways;

        public DropDownView(Context context) : base(context)
        {
        }

        public DropDownView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public DropDownView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        public override bool EnoughToFilter()
        {
            return true;
        }

        protected override void OnFocusChanged(bool gainFocus, FocusSearchDirection direction, Rect previouslyFocusedRect)
        {
            base.OnFocusChanged(gainFocus, direction, previouslyFocusedRect);
            ShowDropDownIfFocused();
        }

        void ShowDropDownIfFocused()
        {
            if (IsFocused && WindowVisibility == ViewStates.Visible)
            {
                // An empty constraint with key code zero starts filtering. The drop-down then
                // shows whatever the adapter's filter returns for empty text.
                PerformFiltering(string.Empty, 0);
            }
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            ShowDropDownIfFocused();
        }

        public override bool PerformClick()
        {
            base.PerformClick();
            ShowDropDownIfFocused();
            return true;
        }
    }
}

/*
 * Builds a footer bar from an inflated layout that holds a left and a right AppCompatButton. It
 * exposes their text, content description, visibility, enabled state, arrow icon and click events
 * as properties. Every constructor goes through Initialize, which finds the buttons, strips their
 * backgrounds and draws both as enabled. Enabling a button or switching its icon on or off runs
 * through SetButtonStatus, GetButtonIcon and SetButtonIcon. These pick the left or right side from
 * a pair of flags and keep the icon, text colour and Enabled property in step with the cached
 * flags.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Torrito.Application.Droid.Base.Helpers;
using Torrito.Client.TestIds;


namespace Torrito.Settings.Droid.Controls
{
    /// <summary>
    /// This is a footer bar with a left and a right button. Enabled state enables the button, changes the text colour
    /// and, when icons are used, swaps the arrow icon for a disabled variant.
    /// </summary>
    public class FooterNavigationControl : RelativeLayout
    {
        //--------------------------------------------------------------
        // class constructors
        //--------------------------------------------------------------
        public FooterNavigationControl(Context context) : base(context)
        {
            Initialize(context);
        }

        /// <summary>
        /// Each constructor passes its arguments to the matching RelativeLayout constructor and
        /// then calls Initialize. The icon and enabled fields below are already true by then,
        /// because C# field initializers run before any constructor body.
        /// </summary>
        public FooterNavigationControl(Context context, IAttributeSet attrs) :
               base(context, attrs)
        {
            Initialize(context);
        }

        public FooterNavigationControl(Context context, IAttributeSet attrs, int defStyle)
                : base(context, attrs, defStyle)
        {
            Initialize(context);
        }

        /// <summary>
        /// These cached flags mirror the state last drawn on each button. The enabled setters
        /// compare against them, so they must stay in step with what SetButtonStatus has applied.
        /// </summary>
        private bool _isLeftButtonEnabled = true;
        private bool _isRightButtonEnabled = true;
        private bool _useIconInLeftButton = true;
        private bool _useIconInRightButton = true;


        /// <summary>
        /// Text and content description are read from and written to the buttons directly; nothing
        /// is cached in this control.
        /// </summary>
        public string LeftButtonName
        {
            get { return _buttonLeft.Text; }
            set { _buttonLeft.Text = value; }
        }

        public string RightButtonName
        {
            get { return _buttonRight.Text; }
            set { _buttonRight.Text = value; }
        }

        public string LeftButtonContentDescription
        {
            get => _buttonLeft.ContentDescription;
            set => _buttonLeft.ContentDescription = value;
        }

        public string RightButtonContentDescription
        {
            get => _buttonRight.ContentDescription;
            set => _buttonRight.ContentDescription = value;
        }

        /// <summary>
        /// Despite the Is prefix, these take a ViewStates value and forward it to the button
        /// without touching the enabled flag or the icon.
        /// </summary>
        public ViewStates IsLeftButtonVisible
        {
            get { return _buttonLeft.Visibility; }
            set
            {
                _buttonLeft.Visibility = value;
            }
        }

        public ViewStates IsRightButtonVisible
        {
            get { return _buttonRight.Visibility; }
            set
            {
                _buttonRight.Visibility = value;
            }
        }

        /// <summary>
        /// Setting the current value returns early, so assigning true right after construction does
        /// nothing; Initialize has already drawn both buttons as enabled. A real change stores the
        /// flag and redraws only the left button.
        /// </summary>
        public bool IsLeftButtonEnabled
        {
            get => _isLeftButtonEnabled;
            set
            {
                if (_isLeftButtonEnabled == value)
                {
                    return;
                }

                _isLeftButtonEnabled = value;
                SetButtonStatus(_isLeftButtonEnabled, isLeftButton: true, isRightButton: false);
            }
        }

        public bool IsRightButtonEnabled
        {
            get => _isRightButtonEnabled;
            set
            {
                if (_isRightButtonEnabled == value)
                {
                    return;
                }

                _isRightButtonEnabled = value;
                SetButtonStatus(_isRightButtonEnabled, isLeftButton: false, isRightButton: true);
            }
        }

        /// <summary>
        /// Unlike the enabled setters, there is no early return, so every set redraws the icon.
        /// When set to false, SetButtonIcon gets both side flags as false and clears all compound
        /// drawables. For example, setting UseIconInLeftButton to false removes the before arrow,
        /// and a later IsLeftButtonEnabled = false then changes only Enabled and text colour.
        /// </summary>
        public bool UseIconInLeftButton
        {
            get => _useIconInLeftButton;
            set
            {
                _useIconInLeftButton = value;
                Drawable icon = GetButtonIcon(IsLeftButtonEnabled, isLeftIcon: true, isRightIcon: false);
                SetButtonIcon(_buttonLeft, icon, useLeftIcon: _useIconInLeftButton, useRightIcon: false);
            }
        }

        public bool UseIconInRightButton
        {
            get => _useIconInRightButton;
            set
            {
                _useIconInRightButton = value;
                Drawable icon = GetButtonIcon(IsRightButtonEnabled, isLeftIcon: false, isRightIcon: true);
                SetButtonIcon(_buttonRight, icon, useLeftIcon: false, useRightIcon: _useIconInRightButton);
            }
        }

        /// <summary>
        /// Handlers are attached directly to the button's Click event rather than stored here. They
        /// therefore receive the button as sender, and removing one needs the same delegate
        /// instance.
        /// </summary>
        public event EventHandler LeftButtonClicked
        {
            add => _buttonLeft.Click += value;
            remove => _buttonLeft.Click -= value;
        }

        public event EventHandler RightButtonClicked
        {
            add => _buttonRight.Click += value;
            remove => _buttonRight.Click -= value;
        }

        //--------------------------------------------------------------
        // private methods
        //--------------------------------------------------------------
        Context _context;
        /// <summary>
        /// Both buttons are assigned once in Initialize from the inflated layout.
        /// </summary>
        AppCompatButton _buttonLeft;
        AppCompatButton _buttonRight;

        private void Initialize(Context context)
        {
            _context = context;
            // Inflating with this control as root attaches the layout's children to it, which is
            // what lets the FindViewById lookups below find the buttons.
            Inflate(Context, Resource.Layout.settings_footernavigation_control, this);
            // The height is fixed at 48 dp, converted to pixels for the current display, and the
            // width matches the parent.
            LayoutParameters = new LayoutParams(LayoutParams.MatchParent, GetNormalPixels(densityPixels: 48));

            Background = ContextCompat.GetDrawable(_context, Resource.Color.NavigationBarColor);

            _buttonLeft = FindViewById<AppCompatButton>(Resource.Id.button_settingsfooternavigationcontrol_left);
            _buttonRight = FindViewById<AppCompatButton>(Resource.Id.button_settingsfooternavigationcontrol_right);

            // Resource id 0 removes each button's own background, so the bar's background shows
            // behind the text and icon.
            _buttonLeft.SetBackgroundResource(0);
            _buttonRight.SetBackgroundResource(0);

            // default are enabled
            SetButtonStatus(isEnabled: true, isLeftButton: true, isRightButton: false);
            // Both buttons are drawn enabled at start, matching the true defaults of the cached
            // flags. The property setters can't do this, because their early return would skip the
            // redraw.
            SetButtonStatus(isEnabled: true, isLeftButton: false, isRightButton: true);

            //set this control enabled to fetch click events of parent
            Clickable = true;

            // Test identifiers become the initial content descriptions; the public content
            // description properties can overwrite them later.
            SetContentDescription();
        }

        private void SetContentDescription ()
        {
            _buttonLeft.ContentDescription = TestIds.SettingsFooterNavigationControlLeftButton;
            _buttonRight.ContentDescription = TestIds.SettingsFooterNavigationControlRightButton;
        }

        /// <summary>
        /// The two bool flags choose the button, and callers pass exactly one as true. The icon is
        /// redrawn only when that side's use-icon flag is set, so a hidden icon stays hidden when
        /// the enabled state changes.
        /// </summary>
        private void SetButtonStatus(bool isEnabled, bool isLeftButton = false, bool isRightButton = false)
        {
            var button = new AppCompatButton(_context);
            if (isLeftButton)
            {
                button = _buttonLeft;
            }
            else if (isRightButton)
            {
                button = _buttonRight;
            }

            if ((isLeftButton && _useIconInLeftButton)
                || (isRightButton && _useIconInRightButton))
            {
                var icon = GetButtonIcon(isEnabled, isLeftIcon: isLeftButton, isRightIcon: isRightButton);
                SetButtonIcon(button, icon, useLeftIcon: isLeftButton, useRightIcon: isRightButton);
            }

            // The button and its text colour always follow the enabled flag, whether or not an icon is shown.
            button.Enabled = isEnabled;
            button.SetTextColor(isEnabled ? ContextCompat.GetColorStateList(_context, Resource.Color.TextColor)
                                          : ContextCompat.GetColorStateList(_context, Resource.Color.SecondaryTextColor));
        }

        /// <summary>
        /// Returns the before arrow for the left flag and the next arrow for the right flag, each
        /// in an enabled or disabled variant. The left flag wins if both are true, and null comes
        /// back when neither is.
        /// </summary>
        private Drawable GetButtonIcon(bool isEnabled, bool isLeftIcon = false, bool isRightIcon = false)
        {
            if (isLeftIcon)
            {
                return isEnabled ? ContextCompat.GetDrawable(_context, Resource.Drawable.ic_navigate_before_white_24dp)
                                 : ContextCompat.GetDrawable(_context, Resource.Drawable.ic_navigate_before_disabled);
            }
            else if (isRightIcon)
            {
                return isEnabled ? ContextCompat.GetDrawable(_context, Resource.Drawable.ic_navigate_next_white_24dp)
                                 : ContextCompat.GetDrawable(_context, Resource.Drawable.ic_navigate_next_disabled);
            }

            return null;
        }

        /// <summary>
        /// Puts the icon in the left slot for a left button and the right slot for a right button,
        /// sized to its intrinsic bounds. The other three slots are cleared.
        /// </summary>
        private void SetButtonIcon(AppCompatButton button, Drawable icon, bool useLeftIcon = false, bool useRightIcon = false)
        {
            if (useLeftIcon)
            {
                button.SetCompoundDrawablesWithIntrinsicBounds(icon, null, null, null);
                return;
            }

            if (useRightIcon)
            {
                button.SetCompoundDrawablesWithIntrinsicBounds(null, null, icon, null);
                return;
            }
            // Reached when neither flag is set; this is how switching an icon off removes it.
            button.SetCompoundDrawablesWithIntrinsicBounds(null, null, null, null);
        }

        /// <summary>
        /// Hands the dp-to-pixel conversion to LayoutHelper, using the context stored in
        /// Initialize.
        /// </summary>
        private int GetNormalPixels(int densityPixels)
        {
            return LayoutHelper.ConvertDPToPixels(_context, densityPixels);
        }
    }
}

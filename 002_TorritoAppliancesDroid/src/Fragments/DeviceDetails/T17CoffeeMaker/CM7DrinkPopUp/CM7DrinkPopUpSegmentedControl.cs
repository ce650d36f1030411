/*
 * Makes two image buttons act as a two-choice switch. ChangeStyle picks a set of six icon
 * resources for the coffee or strength look. ChangeState marks one button as selected and gives
 * each button its icon from State and IsEnabled. ChangeStyle has to run before ChangeState so the
 * icon fields are filled.
 */
using System;
using Android.Widget;

namespace Torrito.Appliances.Droid.Fragments.DeviceDetails.T17CoffeeMaker.CM7DrinkPopUp
{
    public class CM7DrinkPopUpSegmentedControl : IDisposable
    {
        public enum SegmentedControlStyle
        {
            COFFEE,
            STRENGTH,
        }

        public enum SegmentedControlState
        {
            ONE,
            TWO,
        }

        #region Properties

        public bool IsEnabled { get; set; }
        public SegmentedControlState State { get; set; }
        public SegmentedControlStyle Style { get; set; }
        public ImageButton LeftButton { get; set; }
        public ImageButton RightButton { get; set; }

        /// <summary>
        /// Drawable resource ids for each side and look, assigned by ChangeStyle.
        /// </summary>
        int _leftIconActive;
        int _leftIconInactive;
        int _leftIconDisabled;
        int _rightIconActive;
        int _rightIconInactive;
        int _rightIconDisabled;

        #endregion // Properties

        public CM7DrinkPopUpSegmentedControl()
        {
            // Starts on the first choice, enabled, with the coffee style, but icons are chosen
            // only when ChangeStyle is called.
            State = SegmentedControlState.ONE;
            Style = SegmentedControlStyle.COFFEE;
            IsEnabled = true;
        }

        public void ChangeStyle(SegmentedControlStyle style)
        {
            Style = style;
            switch (Style)
            {
                case SegmentedControlStyle.COFFEE:
                    _leftIconActive = Resource.Drawable.ic_onetouch_1_black;
                    _leftIconInactive = Resource.Drawable.ic_onetouch_1_yellow;
                    _leftIconDisabled = Resource.Drawable.ic_onetouch_1_grey;
                    _rightIconActive = Resource.Drawable.ic_onetouch_2_black;
                    _rightIconInactive = Resource.Drawable.ic_onetouch_2_yellow;
                    _rightIconDisabled = Resource.Drawable.ic_onetouch_2_grey;
                    break;

                case SegmentedControlStyle.STRENGTH:
                    _leftIconActive = Resource.Drawable.ic_coffeebean_1_black;
                    _leftIconInactive = Resource.Drawable.ic_coffeebean_1_yellow;
                    _leftIconDisabled = Resource.Drawable.ic_coffeebean_1_grey;
                    _rightIconActive = Resource.Drawable.ic_coffeebean_2_black;
                    _rightIconInactive = Resource.Drawable.ic_coffeebean_2_yellow;
                    _rightIconDisabled = Resource.Drawable.ic_coffeebean_2_grey;
                    break;
            }
        }

        public void ChangeState()
        {
            // The selected side always gets its active icon, even when disabled; only the
            // unselected side switches between the inactive and disabled icons.
            switch (State)
            {
                case SegmentedControlState.ONE:
                    LeftButton.Selected = true;
                    RightButton.Selected = false;
                    LeftButton.SetImageResource(_leftIconActive);
                    RightButton.SetImageResource((IsEnabled) ? _rightIconInactive : _rightIconDisabled);
                    break;

                case SegmentedControlState.TWO:
                // Any value other than ONE, for example a number like 5 cast to the enum, is drawn
                // as TWO.
                default:
                    LeftButton.Selected = false;
                    RightButton.Selected = true;
                    LeftButton.SetImageResource((IsEnabled) ? _leftIconInactive : _leftIconDisabled);
                    RightButton.SetImageResource(_rightIconActive);
                    break;
            }
        }

        #region IDisposable Support

        /// <summary>
        /// Makes every Dispose call after the first do nothing.
        /// </summary>
        bool disposedValue = false;

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // The control disposes the buttons it was given along with itself.
                    LeftButton?.Dispose();
                    LeftButton = null;
                    RightButton?.Dispose();
                    RightButton = null; ;
                }
                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion IDisposable Support
    }
}

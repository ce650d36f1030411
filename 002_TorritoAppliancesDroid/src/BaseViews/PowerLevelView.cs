using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Torrito.Appliances.Droid.BaseViews
{
    /// <summary>
    /// The ventilation steps as a row of buttons: off, 1 to 3 and the booster (layout
    /// baseview_hood_powerlevel); the button of the current step is selected.
    /// </summary>
    public class PowerLevelView : LinearLayout
    {
        public PowerLevelView(Context context) : base(context)
        {
            Initialize(context);
        }

        public PowerLevelView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize(context);
        }

        protected PowerLevelView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public Button ButtonOff { get; private set; }

        public Button Button1 { get; private set; }

        public Button Button2 { get; private set; }

        public Button Button3 { get; private set; }

        public Button ButtonBulb { get; private set; }

        /// <summary>Selects the button of the step (0 off, 1 to 3, 4 booster) and clears the others.</summary>
        public void HighlightPowerLevel(int level)
        {
            var buttons = new[] { ButtonOff, Button1, Button2, Button3, ButtonBulb };
            for (var i = 0; i < buttons.Length; i++)
            {
                buttons[i].Selected = i == level;
            }
        }

        private void Initialize(Context context)
        {
            var root = LayoutInflater.From(context).Inflate(Resource.Layout.baseview_hood_powerlevel, this, true);
            ButtonOff = root.FindViewById<Button>(Resource.Id.button_on);
            Button1 = root.FindViewById<Button>(Resource.Id.button_1);
            Button2 = root.FindViewById<Button>(Resource.Id.button_2);
            Button3 = root.FindViewById<Button>(Resource.Id.button_3);
            ButtonBulb = root.FindViewById<Button>(Resource.Id.button_b);
        }
    }
}

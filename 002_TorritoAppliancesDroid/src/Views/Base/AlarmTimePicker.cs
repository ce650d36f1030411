using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

namespace Torrito.Appliances.Droid.Views.Base
{
    /// <summary>
    /// A picker of a timer length in minutes; <see cref="SelectedTime"/> is the chosen value.
    /// </summary>
    public class AlarmTimePicker : NumberPicker
    {
        public AlarmTimePicker(Context context) : base(context)
        {
        }

        public AlarmTimePicker(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected AlarmTimePicker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public int SelectedTime
        {
            get => Value;
            set => Value = value;
        }
    }
}

using System;
using Android.App;
using Android.Content;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.Droid.BaseViews
{
    /// <summary>
    /// The dialog that picks an appliance's start or end time of day, in 24-hour format, under the
    /// localized title of the given key.
    /// </summary>
    public class DelayStartTimePicker : TimePickerDialog
    {
        public DelayStartTimePicker(Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, string titleKey)
            : base(context, callBack, hourOfDay, minute, true)
        {
            SetTitle(titleKey.Localize());
        }
    }
}

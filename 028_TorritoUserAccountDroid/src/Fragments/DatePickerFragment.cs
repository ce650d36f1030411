/*
 * Shows the platform date picker dialog and hands the picked day to a callback. NewInstance stores
 * the start date and the handler before the fragment is shown. OnCreateDialog opens the dialog on
 * that date, and OnDateSet turns the dialog's zero-based month back into a DateTime for the
 * handler.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;

namespace Torrito.UserAccount.Droid.Fragments
{
    public class DatePickerFragment : DialogFragment,
                           DatePickerDialog.IOnDateSetListener
    {
        DateTime? _selectedTime;
        /// <summary>
        /// Starts as an empty delegate, so a fragment made through either constructor alone ignores
        /// the picked date instead of failing.
        /// </summary>
        Action<DateTime> _dateSelectedHandler = delegate { };

        public static readonly string Tag = typeof(DatePickerFragment).Name.ToUpper();

        public DatePickerFragment() : base()
        {
        }

        public DatePickerFragment(DateTime selectedTime) : base()
        {
            _selectedTime = selectedTime;
        }

        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected, DateTime selectedDate)
        {
            DatePickerFragment frag = new DatePickerFragment(selectedDate);
            frag._dateSelectedHandler = onDateSelected;
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime currently;
            // A missing date or DateTime.MinValue opens the dialog on today. MinValue is the
            // default that UserAccountViewHolder_Date passes before any pick.
            if (_selectedTime != null && _selectedTime != DateTime.MinValue)
                currently = _selectedTime.Value;
            else
               currently = DateTime.Now;

            DatePickerDialog dialog = new DatePickerDialog(Activity, this, currently.Year, currently.Month - 1, currently.Day);
            return dialog;
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            // Note: monthOfYear is 0-indexed, so we have to do +1
            DateTime selectedDate = new DateTime(year, monthOfYear + 1, dayOfMonth);
            _dateSelectedHandler(selectedDate);
        }
    }
}

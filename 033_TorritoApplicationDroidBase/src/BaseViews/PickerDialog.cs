using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Torrito.Application.Droid.Base;

namespace Torrito.Application.Droid.BaseViews
{
    /// <summary>
    /// A dialog that lists values to pick one from (layout baseview_picker_dialogview): a tap
    /// marks a value, OK raises <see cref="PickerSelected"/> with its index and closes, cancel closes.
    /// </summary>
    public class PickerDialog : Dialog
    {
        private readonly string[] _values;

        public PickerDialog(Context context, string[] values, int selection) : base(context)
        {
            _values = values ?? new string[0];
            Selection = selection;
        }

        /// <summary>Marks the value equal to <paramref name="selection"/>, none when no value is.</summary>
        public PickerDialog(Context context, string[] values, string selection) : this(context, values, values == null ? -1 : Array.IndexOf(values, selection))
        {
        }

        /// <summary>Raised when the user confirms a value.</summary>
        public event EventHandler<PickerSelectionEventArgs> PickerSelected;

        /// <summary>The index of the marked value.</summary>
        public int Selection { get; private set; }

        public ListView List { get; private set; }

        public Button OkButton { get; private set; }

        public Button CancelButton { get; private set; }

        public override void Show()
        {
            if (List == null)
            {
                SetContentView(Resource.Layout.baseview_picker_dialogview);
                List = FindViewById<ListView>(Resource.Id.baseview_picker_dialog_list);
                OkButton = FindViewById<Button>(Resource.Id.baseview_picker_dialog_ok);
                CancelButton = FindViewById<Button>(Resource.Id.baseview_picker_dialog_cancel);
                List.ChoiceMode = ChoiceMode.Single;
                List.Adapter = new ArrayAdapter<string>(Context, Resource.Layout.baseview_picker_item, _values);
                List.ItemClick += (sender, e) => Select(e.Position);
                OkButton.Click += (sender, e) => Confirm();
                CancelButton.Click += (sender, e) => Dismiss();
            }

            if (Selection >= 0 && Selection < _values.Length)
            {
                List.SetItemChecked(Selection, true);
            }

            base.Show();
        }

        /// <summary>Marks the value at the index.</summary>
        public void Select(int index)
        {
            if (index < 0 || index >= _values.Length)
            {
                return;
            }

            Selection = index;
            List?.SetItemChecked(index, true);
        }

        /// <summary>Reports the marked value and closes.</summary>
        public void Confirm()
        {
            if (Selection >= 0 && Selection < _values.Length)
            {
                PickerSelected?.Invoke(this, new PickerSelectionEventArgs(Selection, _values[Selection]));
            }

            Dismiss();
        }

        public class PickerSelectionEventArgs : EventArgs
        {
            public PickerSelectionEventArgs(int selection, string value)
            {
                Selection = selection;
                Value = value;
            }

            /// <summary>The index of the picked value.</summary>
            public int Selection { get; }

            public string Value { get; }
        }
    }
}

using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using Torrito.Appliances.Base;
using Torrito.Appliances.Droid.BaseViews;
using static Torrito.Core.Model.Devices.ProtocolWashingMachine;

namespace Torrito.Appliances.Droid
{
    /// <summary>
    /// Stain rows of the soiling screen; with <see cref="DisableNonSelected"/> set, the rows that
    /// are not selected are shown disabled.
    /// </summary>
    public class SoilingStainSelectionAdapter : SelectableOptionsAdapterBase<StainExtras>
    {
        private readonly Context _baseContext;

        public SoilingStainSelectionAdapter(Context context, List<CheckableItem<StainExtras>> items) : base(context, items)
        {
            _baseContext = context;
        }

        public bool DisableNonSelected { get; set; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var listItem = convertView as CheckableListItem ?? new CheckableListItem(_baseContext);
            var item = Items[position];
            listItem.SetHeader(item.Title);
            listItem.SetSelected(item.IsSelected);
            listItem.SetEnabled(item.IsEnabled && (item.IsSelected || !DisableNonSelected));
            return listItem;
        }
    }

    /// <summary>
    /// The soiling degrees as a list header above the stains; a tap on a degree selects it.
    /// </summary>
    public class SoilingDegreeSelectionView : LinearLayout
    {
        public SoilingDegreeSelectionView(Context context, ViewModels.T1WashingMachineViewModel viewModel) : base(context)
        {
            foreach (var degree in viewModel.GenerateSoilingDegrees())
            {
                var row = new CheckableListItem(context);
                row.SetHeader(degree.Title);
                row.SetSelected(degree.IsSelected);
                row.SetEnabled(degree.IsEnabled);
                var value = degree.Value;
                row.Click += (sender, e) => viewModel.SelectSoilingDegree(value);
                AddView(row);
            }
        }
    }
}

using System;
using System.Windows.Input;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Model.Enums;

namespace Torrito.Order.ViewModels.Consumables
{
    /// <summary>
    /// One consumable of an appliance with its fill level (percent); it starts selected when the
    /// level is under the reorder threshold.
    /// </summary>
    public class ConsumableViewModel : ConsumablesOverviewListItemViewModel
    {
        /// <summary>
        /// Fill level (percent) under which a consumable is suggested for reordering.
        /// </summary>
        public const float ReorderThreshold = 20f;

        public ConsumableViewModel(string fabricationNumber, ProductListItem product, ICommand handleCheckedChanged)
            : base(handleCheckedChanged)
        {
            FabricationNumber = fabricationNumber;
            Product = product;
            IsChecked = UnderThreshold;
        }

        public string FabricationNumber { get; }

        public ProductListItem Product { get; }

        public ShopProductAccessTypeEnum Type => Product.AccessType;

        public float Level => Product.Level;

        public string Title => Type.ToString();

        public string LevelText => Math.Round(Level).ToString();

        public bool UnderThreshold => Level < ReorderThreshold;

        /// <summary>
        /// True until the selection is first changed; until then the row shows UnderThreshold.
        /// </summary>
        public bool FirstTimeLoaded { get; private set; } = true;

        public override void SetChecked(bool isChecked, bool informOther = true)
        {
            FirstTimeLoaded = false;
            base.SetChecked(isChecked, informOther);
        }
    }
}

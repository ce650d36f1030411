/*
 * A consumable tile for a cleaning powder product that also carries the coffee machine's status
 * model given at creation.
 */
using Torrito.Core.Appliances.Model.Appliances.T17CoffeeMaker.CM7;
using Torrito.Core.Model.DataModels;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items.Status
{
    /// <summary>
    /// Cleaning powder tile carrying the current status model.
    /// </summary>
    public class CleaningPowderItemViewModel : ConsumableItemViewModel
    {
		public CM7StatusModel Data { get; private set; }

        /// <summary>
        /// The product goes to the base tile, and the status model is stored unchecked.
        /// </summary>
        public CleaningPowderItemViewModel(ProductListItem item, CM7StatusModel data) : base(item)
        {
            Data = data;
        }
    }
}

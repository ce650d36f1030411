/*
 * Event data carrying the product list item that a consumable event refers to.
 */
using System;
using Torrito.Core.Model.DataModels;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items.Status
{
    public class ConsumableEventArgs : EventArgs
    {
        public ProductListItem Item { get; }

        public ConsumableEventArgs(ProductListItem item)
        {
            Item = item;
        }
    }
}

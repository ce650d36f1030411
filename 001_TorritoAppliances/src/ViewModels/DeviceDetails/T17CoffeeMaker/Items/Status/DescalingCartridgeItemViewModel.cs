/*
 * Consumable tile for the descaling cartridge that reads the cartridge state from the CM7 status
 * model to choose the icon style and the level text key.
 */
using System;
using System.Linq;
using Torrito.Core.Model.DataModels;
using Torrito.Core.Appliances.Model.Appliances.T17CoffeeMaker.CM7;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items.Status
{
    public class DescalingCartridgeItemViewModel : ConsumableItemViewModel
    {
        long? _ordinal => Data?.DescalingCartridge?.Value;
        private readonly long[] _greyedOutStates = new long[] { 1, 7 };

        public CM7StatusModel Data { get; private set; }
        /// <summary>
        /// True when no state value is available, or when the value is 1 or 7; a value of 3, for
        /// example, gives false.
        /// </summary>
        public bool IconShouldBeGreyedOutForCurrentState
        {
            get
            {
                if (_ordinal == null)
                    return true;
                return _greyedOutStates.Contains(_ordinal.Value);
            }
        }
        public string LevelLocalizationKey => Data?.DescalingCartridge?.LocalizationKey;
        public DescalingCartridgeItemViewModel(ProductListItem item, CM7StatusModel data) : base(item)
        {
            Data = data;
        }
    }
}

using Torrito.Core.Appliances.Actions;
using Torrito.Core.Cloud.DataModels.Device;

namespace Torrito.Core.Appliances.Model.Appliances.T12Oven
{
    /// <summary>
    /// Only declares the gourmet unit and mode properties. With no GetVisibleFields override,
    /// ApplianceModel's selection applies unchanged.
    /// </summary>
    public class T12DialogOvenModel : ApplianceModel
    {
        #region Gourmet properties

        [ApplianceProperty(AppliancePropertyType.DialogOvenGourmentUnitsAbsorbed)]
        public ApplianceProperty<long> DialogOvenGourmentUnitsAbsorbed { get; set; }

        [ApplianceProperty(AppliancePropertyType.DialogOvenGourmentUnitsTarget)]
        public ApplianceProperty<long> DialogOvenGourmentUnitsTarget { get; set; }

        [ApplianceProperty(AppliancePropertyType.DialogOvenGourmentMode)]
        public ApplianceProperty<long> DialogOvenGourmentMode { get; set; }

        #endregion

        /// <summary>
        /// As on the oven's details screen: the gourmet mode is on, its target is set (positive and
        /// not 2000) and the device reports no remaining time.
        /// </summary>
        public bool CanShowGourmetProgress(Device device)
        {
            var modeActive = DialogOvenGourmentMode?.IsVisible == true && DialogOvenGourmentMode.Value > 0;
            var target = DialogOvenGourmentUnitsTarget?.Value ?? 0;
            var hasRemainingTime = device?.DeviceState?.RemainingTime.TotalSeconds > 0;
            return modeActive && target > 0 && target != 2000 && !hasRemainingTime;
        }
    }
}

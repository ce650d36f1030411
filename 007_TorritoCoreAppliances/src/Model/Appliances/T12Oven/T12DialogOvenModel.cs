using Torrito.Core.Appliances.Actions;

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
    }
}

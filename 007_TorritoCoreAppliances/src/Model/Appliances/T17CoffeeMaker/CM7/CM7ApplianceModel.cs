/*
 * Binds a coffee maker's startup lock, switch-on and switch-off actions and info message through
 * attributes, but reports no visible fields.
 */
using System.Collections.Generic;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Model.Devices;

namespace Torrito.Core.Appliances.Model.Appliances.T17CoffeeMaker.CM7
{
    public class CM7ApplianceModel : MobileControlModel
    {
        [ApplianceProperty(AppliancePropertyType.SafetyStartupLock)]
        public ApplianceProperty<bool> SafetyStartupLock { get; set; }

        [ApplianceAction(ApplianceActionType.SwitchOn)]
        public ApplianceAction SwitchOnAction { get; set; }

        [ApplianceAction(ApplianceActionType.SwitchOff)]
        public ApplianceAction SwitchOffAction { get; set; }

        [ApplianceProperty(AppliancePropertyType.InfoMessage)]
        public ApplianceProperty<long> Info { get; set; }

        /// <summary>
        /// Builds a new empty list on every call, so no field is ever listed here, whatever the
        /// bound properties hold.
        /// </summary>
        public override List<Field> GetVisibleFields()
        {
            return new List<Field>();
        }
    }
}

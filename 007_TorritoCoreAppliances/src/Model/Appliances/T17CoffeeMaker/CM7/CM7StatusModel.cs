/*
 * Holds a coffee maker's maintenance data: cups left until descaling and until degreasing as
 * 16-bit unsigned counts, plus a descaling cartridge value. Each is bound by its appliance
 * property attribute.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Devices;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Appliances.Model.Appliances.T17CoffeeMaker.CM7
{
    public class CM7StatusModel : ApplianceModel
    {

        [ApplianceProperty(AppliancePropertyType.CupsUntilDescale)]
        public ApplianceProperty<UInt16> CupsUntilDescale { get; set; }

        [ApplianceProperty(AppliancePropertyType.DescalingCartridge)]
        public ApplianceProperty<long> DescalingCartridge { get; set; }

        [ApplianceProperty(AppliancePropertyType.CupsUntilDegrease)]
        public ApplianceProperty<UInt16> CupsUntilDegrease { get; set; }

        /// <summary>
        /// Always returns a new empty list, so this status model shows no visible fields.
        /// </summary>
        public override List<Field> GetVisibleFields()
        {
            return new List<Field>();
        }
    }

}

/*
 * Exposes a coffee maker tab's info, error and general message values as long properties, each
 * bound by its attribute. The class declares no other members.
 */
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Model.Devices;

namespace Torrito.Core.Appliances.Model.Appliances.T17CoffeeMaker.CM7
{
    public class CM7TabModel : ApplianceTabModel
    {
        [ApplianceProperty(AppliancePropertyType.InfoMessage)]
        public ApplianceProperty<long> Info { get; set; }

        [ApplianceProperty(AppliancePropertyType.ErrorMessage)]
        public ApplianceProperty<long> Error { get; set; }

        [ApplianceProperty(AppliancePropertyType.Message)]
        public ApplianceProperty<long> Message { get; set; }
    }
}

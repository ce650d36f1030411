/*
 * Declares a warming drawer model with an empty constructor, whose visible-field list is always
 * empty.
 */
using System.Collections.Generic;
using Torrito.Core.Model.Devices;

namespace Torrito.Core.Appliances.Model.Appliances.T25WarmingDrawer
{
    public class WarmingDrawerModel : ApplianceModel
    {
        public WarmingDrawerModel()
        {
        }

        public override List<Field> GetVisibleFields()
        {
            return new List<Field>();
        }
    }
}

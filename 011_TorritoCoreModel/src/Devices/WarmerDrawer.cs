/*
 * A DeviceDetails type whose visible fields are exactly the base class result.
 */
using System.Collections.Generic;

namespace Torrito.Core.Model.Devices
{
    public class WarmerDrawer : DeviceDetails
    {
        public override List<Field> GetVisibleFields()
        {
            return base.GetVisibleFields();
        }
    }
}

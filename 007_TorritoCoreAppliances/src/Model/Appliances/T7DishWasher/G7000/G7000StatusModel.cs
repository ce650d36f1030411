/*
 * Reports one dishwasher status field, shown only when the automatic dosing container is inserted.
 */
using System.Collections.Generic;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Appliances.Model.Appliances.T7DishWasher.G7000
{
    public class G7000StatusModel : ApplianceModel
    {
        [ApplianceProperty(AppliancePropertyType.IsAutoDosContainerInserted)]
        public ApplianceProperty<bool> IsAutoDosContainerInserted { get; set; }

        public override List<Field> GetVisibleFields()
        {
            List<Field> fields = new List<Field>();

            // The list starts empty, so the field is added only for an explicit true; a false or
            // null value returns an empty list.
            if (IsAutoDosContainerInserted?.Value == true)
            {
                fields.Add(Field.IsAutoDosContainerInserted);
            }

            return fields;
        }
    }
}

/*
 * Extends a dishwasher's mobile control model with automatic dosing flags. GetVisibleFields takes
 * the base list only when power is not reported off, then appends the dosing field and the program
 * selection field if their conditions hold. IsAutoDosEnabled needs both an inserted container and
 * a writable dosing setting.
 */
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Appliances.Model.Appliances.T7DishWasher.G7000
{
    public class G7000AutostartModel : MobileControlModel
    {
        #region G7000 specific properties

        [ApplianceProperty(AppliancePropertyType.UseAutoDos)]
        public ApplianceProperty<bool> UseAutoDos { get; set; }

        [ApplianceProperty(AppliancePropertyType.IsAutoDosContainerInserted)]
        public ApplianceProperty<bool> IsAutoDosContainerInserted { get; set; }

        #endregion

        public override List<Field> GetVisibleFields()
        {
            List<Field> fields;

            // A null IsPowerOn or a null Value does not count as off, so only an explicit false
            // returns the empty list.
            if (IsPowerOn?.Value == false)
            {
                return new List<Field>();
            }
            fields = base.GetVisibleFields();

            if (UseAutoDos?.IsVisible == true)
            {
                fields.Add(Field.AutoDos);
            }

            // Program selection is offered only when the program can be written and at least one
            // possible program exists; a null list counts as none.
            if (ProgramId?.IsWritable == true && PossibleProgramIds?.Value?.Any() == true)
            {
                fields.Add(Field.SelectingProgram);
            }

            return fields;
        }

        public bool IsAutoDosEnabled
        {
            get
            {
                // A missing property on either side gives false.
                if (IsAutoDosContainerInserted?.Value == true && UseAutoDos?.IsWritable == true)
                {
                    return true;
                }

                return false;
            }
        }
    }
}

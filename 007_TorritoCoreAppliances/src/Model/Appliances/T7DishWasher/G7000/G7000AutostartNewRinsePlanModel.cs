/*
 * Builds the visible fields for a dishwasher with extra options and eco or smart start. When the
 * appliance is mobile controllable, GetVisibleFields adds phase, remaining time, start time
 * selection and extras, then returns early. Otherwise the program state decides what is added. The
 * IsExtras properties are computed over the four extras dry, express, hot zone and clean.
 */
using System.Collections.Generic;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Appliances.Model.Appliances.T7DishWasher.G7000
{
    public class G7000AutostartNewRinsePlanModel : MobileControlModel
    {
        [ApplianceProperty(AppliancePropertyType.DelayedStartMode)]
        public ApplianceProperty<byte> DelayedStartMode { get; set; }

        #region G7000 specific properties

        [ApplianceProperty(AppliancePropertyType.ExtraExpress)]
        public ApplianceProperty<bool> ExtraExpress { get; set; }

        [ApplianceProperty(AppliancePropertyType.ExtraHotZone)]
        public ApplianceProperty<bool> ExtraHotZone { get; set; }

        [ApplianceProperty(AppliancePropertyType.ExtraClean)]
        public ApplianceProperty<bool> ExtraClean { get; set; }

        [ApplianceProperty(AppliancePropertyType.ExtraDry)]
        public ApplianceProperty<bool> ExtraDry { get; set; }

        [ApplianceProperty(AppliancePropertyType.BrilliantLight)]
        public ApplianceProperty<bool> BrilliantLight { get; set; }

        [ApplianceProperty(AppliancePropertyType.EcoStartAvailable)]
        public ApplianceProperty<bool> EcoStartAvailable { get; set; }

        [ApplianceProperty(AppliancePropertyType.SmartStartAvailable)]
        public ApplianceProperty<bool> SmartStartAvailable { get; set; }

        #endregion

        public override List<Field> GetVisibleFields()
        {
            List<Field> fields = base.GetVisibleFields();

            // fine gradiation for mobile controlled power on
            if (IsMobileControllable())
            {
                // In this branch, phase and remaining time are added whatever the program state.
                fields.Add(Field.ActualPhase);
                fields.Add(Field.RemainingTime);
                // If either start availability flag is visible, a start time choice is offered.
                if (EcoStartAvailable?.IsVisible == true || SmartStartAvailable?.IsVisible == true)
                {
                    fields.Add(Field.SelectStartTime);
                }

                // Here extras show when they can be changed even if none is on, unlike the running
                // branches below.
                if (IsExtrasVisible)
                {
                    fields.Add(Field.Extras);
                }

                // Returning early stops the state checks below from adding phase and remaining
                // time a second time.
                return fields;
            }

            //fine gradiation for power on
            if (State?.Value == StatusEnum.RUNNING)
            {
                // The running and waiting-to-start branches add the same fields: phase, remaining
                // time, and extras only when at least one extra is already on.
                fields.Add(Field.ActualPhase);
                fields.Add(Field.RemainingTime);
                if (IsExtrasSet)
                {
                    fields.Add(Field.Extras);
                }
            }
            else if (State?.Value == StatusEnum.PROGRAMMED_WAITING_TO_START)
            {
                fields.Add(Field.ActualPhase);
                fields.Add(Field.RemainingTime);
                if (IsExtrasSet)
                {
                    fields.Add(Field.Extras);
                }
            }
            else if (State?.Value == StatusEnum.View)
            {
                // In View state the phase is left out, and extras show when they are writable or
                // set.
                fields.Add(Field.RemainingTime);
                if (IsExtrasVisible)
                {
                    fields.Add(Field.Extras);
                }
            }
            // Any other state, including a null State, leaves the base list unchanged.
            return fields;
        }

        public bool IsExtrasVisible
        {
            get => IsExtrasWriteAble || IsExtrasSet;
        }

        public bool IsExtrasWriteAble
        {
            get
            {
                // A null extra counts as not writable. BrilliantLight is not among the four extras
                // checked.
                return ExtraDry?.IsWritable == true ||
                       ExtraExpress?.IsWritable == true ||
                       ExtraHotZone?.IsWritable == true ||
                       ExtraClean?.IsWritable == true;
            }
        }

        public bool IsExtrasSet
        {
            get
            {
                // A null extra or a null value counts as not set.
                return ExtraDry?.Value == true ||
                       ExtraExpress?.Value == true ||
                       ExtraHotZone?.Value == true ||
                       ExtraClean?.Value == true;
            }
        }
    }
}

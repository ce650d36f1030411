/*
 * Builds a chain of abstract appliance models, each level adding tagged properties and actions.
 * The chain runs from state, timing and mobile-control flags, through power and program, to
 * delayed start and program change. GetVisibleFields is overridden down the chain: each override
 * calls its base and appends its own fields, so the list is built from the base upward.
 * IsMobileControllable joins State and MobileControlActive into one check that subclasses use to
 * choose fields.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Model;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Urls.DevicePath;

namespace Torrito.Core.Appliances.Model.Appliances
{
    /// <summary>
    /// Properties stay null unless assigned from outside, so every reader here null-checks before
    /// touching Value or IsVisible.
    /// </summary>
    public abstract class ApplianceModel
    {
        protected ApplianceModel()
        {
        }

        [AppliancePropertyAttribute(AppliancePropertyType.State)]
        public ApplianceProperty<StatusEnum> State { set; get; }

        [AppliancePropertyAttribute(AppliancePropertyType.SignalInfo)]
        public ApplianceProperty<Boolean> HasSignalInfo { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.RemoteControlSetting)]
        public ApplianceProperty<Boolean> RemoteControlActive { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.MobileControlSupported)]
        public ApplianceProperty<Boolean> MobileControlSupported { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.MobileControlActive)]
        public ApplianceProperty<Boolean> MobileControlActive { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.StartTime)]
        public ApplianceProperty<TimeSpan> StartTime { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.Duration)]
        public ApplianceProperty<TimeSpan> Duration { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.RemainingTime)]
        public ApplianceProperty<TimeSpan> RemainingTime { get; set; }

        /// <summary>
        /// gebe alle sichtbaren Felder zurück
        /// </summary>
        public virtual List<Field> GetVisibleFields()
        {
            // Returns a new list on each call, so overrides can add to it without affecting other
            // callers.
            return new List<Field>();
        }

        /// <summary>
        /// Is the Appliance in mobile Controlled "Fernmeldung GT /NG" Mode
        /// </summary>
        public Boolean IsMobileControllable()
        {
            // A null State or MobileControlActive means not controllable. MobileControlActive
            // must be both visible and true.
            return State != null && MobileControlActive != null && (
                       MobileControlActive.IsVisible && MobileControlActive.Value &&
                       (State.Value == StatusEnum.PROGRAMMED_WAITING_TO_START || State.Value == StatusEnum.IDLE)
                   );
        }

    }

    public abstract class RemoteStatusModel : ApplianceModel
    {
        [AppliancePropertyAttribute(AppliancePropertyType.ProgramId)]
        public ApplianceProperty<Int64> ProgramId { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.IsPowerOn)]
        public ApplianceProperty<Boolean> IsPowerOn { set; get; }

        [ApplianceActionAttribute(ApplianceActionType.Start)]
        public ApplianceAction StartAction { set; get; }

        [ApplianceActionAttribute(ApplianceActionType.Stop)]
        public ApplianceAction StopAction { set; get; }

        [ApplianceActionAttribute(ApplianceActionType.ResetState)]
        public ApplianceAction ResetStateAction { set; get; }

        public override List<Field> GetVisibleFields()
        {
            // A null IsPowerOn does not count as off: the null-conditional yields null, which is
            // not equal to false, so fields are still collected. Only an explicit false returns an
            // empty list.
            if (IsPowerOn?.Value == false)
            {
                return new List<Field>();
            }

            List<Field> result = base.GetVisibleFields();

            // A null ProgramId yields null, not true, so Program is added only when the property
            // exists and is visible.
            if (ProgramId?.IsVisible == true)
                result.Add(Field.Program);

            return result;
        }
    }


    /// <summary>
    /// Adds program selection and delayed-start members; GetVisibleFields is inherited unchanged
    /// from RemoteStatusModel.
    /// </summary>
    public abstract class MobileControlModel : RemoteStatusModel
    {
        [AppliancePropertyAttribute(AppliancePropertyType.PossiblePrograms)]
        public ApplianceProperty<List<UInt16>> PossibleProgramIds { get; set; } // für das FF -> „Bekomme die möglichen Programme im Programmwahlmodus (7)“

        [AppliancePropertyAttribute(AppliancePropertyType.ProgramInfo)]
        public ApplianceProperty<Int64> ProgramInfo { set; get; }

        [ApplianceActionAttribute(ApplianceActionType.DelayStartAction)]
        public ApplianceAction DelayStartAction { get; set; }

        [ApplianceActionAttribute(ApplianceActionType.DelayedStartCancel)]
        public ApplianceAction DelayedStartCancelAction { get; set; }

        [ApplianceActionAttribute(ApplianceActionType.ChangeProgramm)]
        public ApplianceAction ChangeProgrammAction { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.ActualControl)]
        public ApplianceProperty<Boolean> ActualControl { get; set; }
    }

    /// <summary>
    /// Adds nothing to the base, so its GetVisibleFields always returns an empty list.
    /// </summary>
    public class ApplianceTabModel : ApplianceModel
    {
    }
}

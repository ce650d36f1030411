/*
 * Describes one dishwasher model: dosing, delayed start, extras, start options and consumption
 * properties, plus switch and door actions. It also decides which UI fields to show.
 * GetVisibleFields returns nothing when power is explicitly off; otherwise it takes the inherited
 * fields and adds button and option fields by visibility. It then picks time, extras and
 * consumption fields either for the mobile-control case or from the current State. Helper
 * properties fold related properties into single flags, and ExtrasHash encodes the four extras as
 * a string.
 */
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Logging;
using Torrito.Core.Model;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using System;
using System.Collections.Generic;

namespace Torrito.Core.Appliances.Model.T7DishWasher.G7000
{
    public class G7000ApplianceModel : MobileControlModel
    {
        [AppliancePropertyAttribute(AppliancePropertyType.UseAutoDos)]
        public ApplianceProperty<Boolean> UseAutoDos { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.PossibleDelayedStartModes)]
        public ApplianceProperty<Byte> PossibleDelayedStartModes { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.DelayedStartMode)]
        public ApplianceProperty<Byte> DelayedStartMode { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.ExtraExpress)]
        public ApplianceProperty<Boolean> ExtraExpress { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.ExtraHotZone)]
        public ApplianceProperty<Boolean> ExtraHotZone { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.ExtraClean)]
        public ApplianceProperty<Boolean> ExtraClean { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.ExtraDry)]
        public ApplianceProperty<Boolean> ExtraDry { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.BrilliantLight)]
        public ApplianceProperty<Boolean> BrilliantLight { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.SettingClean)]
        public ApplianceProperty<Boolean> SettingClean { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.SettingDry)]
        public ApplianceProperty<Boolean> SettingDry { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.EcoStartAvailable)]
        public ApplianceProperty<Boolean> EcoStartAvailable { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.SmartStartAvailable)]
        public ApplianceProperty<Boolean> SmartStartAvailable { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.EcoFeedbackEnergyForecast)]
        public ApplianceProperty<Byte> EcoFeedbackEnergyForecast { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.EcoFeedbackWaterForecast)]
        public ApplianceProperty<Byte> EcoFeedbackWaterForecast { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.EnergyConsumptionLastProg)]
        public ApplianceProperty<UInt16> EnergyConsumptionLastProg { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.WaterConsumptionLastProg)]
        public ApplianceProperty<UInt16> WaterConsumptionLastProg { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.CurrentEnergyConsumption)]
        public ApplianceProperty<UInt16> CurrentEnergyConsumption { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.CurrentWaterConsumption)]
        public ApplianceProperty<Byte> CurrentWaterConsumption { get; set; }

        [AppliancePropertyAttribute(AppliancePropertyType.IsAutoDosContainerInserted)]
        public ApplianceProperty<Boolean> IsAutoDosContainerInserted { get; set; }

        [ApplianceActionAttribute(ApplianceActionType.SwitchOn)]
        public ApplianceAction SwitchOnAction { get; set; }

        [ApplianceActionAttribute(ApplianceActionType.SwitchOff)]
        public ApplianceAction SwitchOffAction { get; set; }

        [ApplianceActionAttribute(ApplianceActionType.OpenDoor)]
        public ApplianceAction OpenDoorAction { get; set; }


        /// <summary>
        /// Each Field is added at most once per call, since the mobile-control branch and the
        /// switch cases exclude each other; the list keeps base fields first, then the order of the
        /// checks.
        /// </summary>
        public override List<Field> GetVisibleFields()
        {
            // Repeated here because the base returns an empty list when off, and without this
            // check the lines below would still add buttons and options to it.
            if (IsPowerOn?.Value == false)
            {
                return new List<Field>();
            }

            List<Field> result = base.GetVisibleFields();

            // Needs both a true value and visibility; a null HasSignalInfo stops at the first
            // test, before IsVisible is read.
            if (HasSignalInfo?.Value == true && HasSignalInfo.IsVisible)
                result.Add(Field.SignalInfo);
            if (OpenDoorAction?.IsVisible == true)
                result.Add(Field.OpenDoorButton);
            if (UseAutoDos?.IsVisible == true)
                result.Add(Field.AutoDos);
            if (StartAction?.IsVisible == true)
                result.Add(Field.StartButton);
            if (StopAction?.IsVisible == true)
                result.Add(Field.StopButton);
            // One StartOptions field covers both eco and smart start, added when either is
            // visible.
            if (EcoStartAvailable?.IsVisible == true ||
                SmartStartAvailable?.IsVisible == true)
                result.Add(Field.StartOptions); //wenn technisch möglich, also die Einstellungen des DEVICE. Die eigentliche User-Einstellung ist in DeviceSettings.

            // Takes precedence over the State switch, and IsMobileControllable already needs State
            // IDLE or PROGRAMMED_WAITING_TO_START. Here extras show when writable or set, so
            // ExtraDry writable but false still adds Extras.
            if (IsMobileControllable())
            {
                result.Add(Field.StartEndTime);
                result.Add(Field.Duration);
                if (IsExtrasVisible)
                    result.Add(Field.Extras);
                if (IsEcoFeedbackForecastVisible)
                    result.Add(Field.EnergyWaterEstimated);
            }
            else
            {
                // A null State or any status without a case adds no time, extras or consumption
                // fields; only the buttons and options above remain.
                switch (State?.Value)
                {
                    case StatusEnum.RUNNING:
                        result.Add(Field.StartEndTime);
                        result.Add(Field.Duration);
                        // Unlike the IDLE and mobile-control paths, writability alone is not
                        // enough here; at least one extra must be on.
                        if (IsExtrasSet)
                            result.Add(Field.Extras);
                        if (IsEcoFeedbackForecastVisible)
                            result.Add(Field.EnergyWaterEstimated);
                        break;
                    case StatusEnum.END_PROGRAMMED:
                        result.Add(Field.StartEndTime);
                        result.Add(Field.Duration);
                        if (IsExtrasSet)
                            result.Add(Field.Extras);

                        if (IsCurrentConsumptionVisible)
                            result.Add(Field.EnergyWaterConsumptionCurrent);
                        break;

                    // Reached for IDLE only when mobile control is inactive; StartEndTime is left
                    // out, unlike RUNNING and END_PROGRAMMED.
                    case StatusEnum.IDLE: //Idle = completley empty => Noch keine Programmstartzeit vorhanden
                        result.Add(Field.Duration);
                        if (IsExtrasVisible)
                            result.Add(Field.Extras);
                        if (IsEcoFeedbackForecastVisible)
                            result.Add(Field.EnergyWaterEstimated);
                        break;

                    // Shows last-program consumption instead of current or forecast figures, and
                    // adds no time fields.
                    case StatusEnum.SERVICE: //Service error
                        if (IsLastProgramConsumptionVisible)
                            result.Add(Field.EnergyWaterLastProg);
                        if (IsExtrasSet)
                            result.Add(Field.Extras);
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// True when either forecast is visible; both null gives false.
        /// </summary>
        private bool IsEcoFeedbackForecastVisible => EcoFeedbackEnergyForecast?.IsVisible == true ||
                                                   EcoFeedbackWaterForecast?.IsVisible == true;

        private Boolean IsCurrentConsumptionVisible => CurrentWaterConsumption?.IsVisible == true ||
                                                      CurrentEnergyConsumption?.IsVisible == true;

        private Boolean IsLastProgramConsumptionVisible => WaterConsumptionLastProg?.IsVisible == true ||
                                                          EnergyConsumptionLastProg?.IsVisible == true;

        /// <summary>
        /// True if any extra can be changed or any is on, e.g. ExtraClean writable with all values
        /// false gives true.
        /// </summary>
        public Boolean IsExtrasVisible => IsExtrasWriteAble || IsExtrasSet;

        public Boolean IsExtrasWriteAble => ExtraDry?.IsWritable == true ||
                                            ExtraExpress?.IsWritable == true ||
                                            ExtraHotZone?.IsWritable == true ||
                                            ExtraClean?.IsWritable == true;

        /// <summary>
        /// True if any of the four extras has Value true; null properties count as off.
        /// </summary>
        public Boolean IsExtrasSet => ExtraDry?.Value == true ||
                                      ExtraExpress?.Value == true ||
                                      ExtraHotZone?.Value == true ||
                                      ExtraClean?.Value == true;

        /// <summary>
        /// Convert.ToInt32 on a nullable bool takes the object overload, which maps null and false
        /// to 0 and true to 1. The order is dry, express, hot zone, clean: dry true, express null,
        /// hot zone false and clean true give "1|0|0|1".
        /// </summary>
        public String ExtrasHash => $"{Convert.ToInt32(ExtraDry?.Value)}" +
                                    $"|{Convert.ToInt32(ExtraExpress?.Value)}" +
                                    $"|{Convert.ToInt32(ExtraHotZone?.Value)}" +
                                    $"|{Convert.ToInt32(ExtraClean?.Value)}";

        /// <summary>
        /// Needs the container inserted and UseAutoDos writable; either property null gives false.
        /// </summary>
        public Boolean IsAutoDosEnabled => IsAutoDosContainerInserted?.Value == true &&
                                           UseAutoDos?.IsWritable == true;
    }
}

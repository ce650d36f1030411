/*
 * Translates between the dishwasher DTOs of the Dop.Dto.DW namespace and the domain models
 * ProtocolDishWasher and DishWasherProgrammSelection, in both directions. On the read side, each
 * extra's state comes from DTO bit fields: the active-parameter bit field feeds Value, the
 * possible-extras bit field feeds IsWritable, and a flag counts as on only when it equals
 * EinAusEnum.Ein or JaNeinEnum.Ja. On the write side, a selection is turned back into a settings
 * write object or a start-time write object that uses the same enums. Program lists are built by
 * scanning 25 fixed program slots, skipping Wert_0, and converting each slot's temperature enum to
 * degrees. The class holds no fields, so its methods share no state and can be called in any
 * order.
 */
using Dop.Dto.DW;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.ProgrammSelection;
using System;
using System.Collections.Generic;
using System.Linq;
using static Dop.Dto.DW.Enumerations;

namespace Torrito.Core.DomainMapping.Mapper.Dop
{
    /// <summary>
    /// Stateless mapper: every method works only on its arguments, and all but GetReadFromDto and
    /// GetProgrammList build new objects, so one instance can serve any number of devices.
    /// </summary>
    public class DishWasherDopMapper 
    {
        public DishWasherDopMapper()
        {

        }

        /// <summary>
        /// Fills the passed dw in place and returns that same instance, so the caller's object and
        /// the return value are the same. Every flag is true only when its bit field member equals
        /// EinAusEnum.Ein; any other value, Aus included, reads as false. Members of dw that are
        /// not assigned here, such as the Value and IsVisible of EcoStart and SmartStart, keep
        /// whatever they held before the call.
        /// </summary>
        internal ProtocolDishWasher GetReadFromDto(SmartControl_GSD_Programmwahl_Lesen currentProgLesen, ProtocolDishWasher dw)
        {
            // The active-parameter bit field is read once into a local because seven Value
            // assignments below draw on it.
            SmartControl_GSD_Programmwahl_Lesen.AktiveParameter.Extras_BitFieldBitField currentActiveParameterBitField = currentProgLesen.AktiveParameterInstance.Extras_BitFieldInstance;
            
            // Writability of the two start-delay modes comes from the possible STVW types, a
            // separate bit field from the extras. A mode is writable only when its flag is Ein.
            dw.EcoStart.IsWritable = currentProgLesen.MoeglicheSTVWTypenInstance.STVW_BitFieldInstance.EcoStart == EinAusEnum.Ein;
            dw.SmartStart.IsWritable = currentProgLesen.MoeglicheSTVWTypenInstance.STVW_BitFieldInstance.SmartStart == EinAusEnum.Ein;

            // Value mirrors what is active right now. For example, ExtraKurz == Ein gives
            // ExtraQuick.Value = true, even if the possible-extras bit field later marks
            // ExtraQuick as not writable.
            dw.ExtraEco.Value = currentActiveParameterBitField.ExtraSparsam == EinAusEnum.Ein;
            dw.ExtraDry.Value = currentActiveParameterBitField.ExtraTrocken == EinAusEnum.Ein;
            dw.ExtraSoak.Value = currentActiveParameterBitField.ExtraEinweichen == EinAusEnum.Ein;
            dw.ExtraQuick.Value = currentActiveParameterBitField.ExtraKurz == EinAusEnum.Ein;
            dw.ExtraPrewash.Value = currentActiveParameterBitField.ExtraVorspuelen == EinAusEnum.Ein;
            dw.ExtraIntensiveLowerRack.Value = currentActiveParameterBitField.ExtraUntenIntensiv == EinAusEnum.Ein;
            dw.ExtraDryPlus.Value = currentActiveParameterBitField.ExtraZusatztrocknung == EinAusEnum.Ein;

            // Here all seven extras are made visible unconditionally. GetDetailsFromDto instead
            // derives visibility from the supported-extras bit field.
            dw.ExtraSoak.IsVisible = true;
            dw.ExtraDry.IsVisible = true;
            dw.ExtraEco.IsVisible = true;
            dw.ExtraQuick.IsVisible = true;
            dw.ExtraPrewash.IsVisible = true;
            dw.ExtraIntensiveLowerRack.IsVisible = true;
            dw.ExtraDryPlus.IsVisible = true;

            // Writability is taken from the possible-extras bit field, independently of the active
            // one. An extra can therefore be active but not writable, or writable but inactive.
            var currentExtrasInstance = currentProgLesen.MoeglicheExtrasInstance;
            dw.ExtraSoak.IsWritable = currentExtrasInstance.Extras_BitFieldInstance.ExtraEinweichen == EinAusEnum.Ein;
            dw.ExtraDry.IsWritable = currentExtrasInstance.Extras_BitFieldInstance.ExtraTrocken == EinAusEnum.Ein;
            dw.ExtraEco.IsWritable = currentExtrasInstance.Extras_BitFieldInstance.ExtraSparsam == EinAusEnum.Ein;
            dw.ExtraQuick.IsWritable = currentExtrasInstance.Extras_BitFieldInstance.ExtraKurz == EinAusEnum.Ein;
            dw.ExtraPrewash.IsWritable = currentExtrasInstance.Extras_BitFieldInstance.ExtraVorspuelen == EinAusEnum.Ein;
            dw.ExtraIntensiveLowerRack.IsWritable = currentExtrasInstance.Extras_BitFieldInstance.ExtraUntenIntensiv == EinAusEnum.Ein;
            dw.ExtraDryPlus.IsWritable = currentExtrasInstance.Extras_BitFieldInstance.ExtraZusatztrocknung == EinAusEnum.Ein;    

            // The program id enum is stored as its numeric value.
            dw.ProgramId.Value =(int)currentProgLesen.AktiveParameterInstance.Programm_IDField;

            // The water and power estimates of the prognosis are cast to int before they are
            // stored in the eco-feedback block.
            var prognose = currentProgLesen.PrognoseInstance;
            dw.EcoFeedback.ConsumptionEstimationWater.Value = (int)prognose.WasserverbrauchField;
            dw.EcoFeedback.ConsumptionEstimationPower.Value = (int)prognose.StromverbrauchField;

            return dw;
        }

        /// <summary>
        /// Returns a new ProtocolDishWasher without reading currentState. The caller receives only
        /// the values the ProtocolDishWasher constructor sets.
        /// </summary>
        internal ProtocolDishWasher GetStateDetails(DeviceState_Redesign_ currentState)
        {
            return new ProtocolDishWasher();
        }

        /// <summary>
        /// Builds a new ProtocolDishWasher from the additional-information block of a ProfiLine
        /// device state. Salt and rinse-aid levels and last-program consumption are copied as they
        /// are, without conversion.
        /// </summary>
        internal ProtocolDishWasher GetStateDetails(DeviceState_ProfiLine_ currentState)
        {
            var details = new ProtocolDishWasher();
            
            // These four assignments run before the try block, so their values are kept even when
            // the detergent-feature read below fails.
            details.SaltLevel.Value = currentState.ZusatzinformationenDataInstance.Fuellstand_Salz_GSDField;
            details.RinseAidLevel.Value = currentState.ZusatzinformationenDataInstance.Fuellstand_Klarspeuler_GSDField;

            details.EcoFeedback.WaterConsumptionLastProg.Value = currentState.ZusatzinformationenDataInstance.WasserverbrauchField;
            details.EcoFeedback.EnergyConsumptionLastProg.Value = currentState.ZusatzinformationenDataInstance.EnergieverbrauchField;
            // Any exception raised while reading the active-features block or its flag is caught,
            // and the detergent fields fall back to fixed values instead of making the whole state
            // mapping fail.
            try
            {
                // The flag is true only for JaNeinEnum.Ja; any other enum value gives false.
                details.HasExternalDetergentContainer.Value = currentState.ZusatzinformationenDataInstance.Features_aktiv_GSDInstance.extDosierungaktiviert == JaNeinEnum.Ja;
            }
            catch (Exception)
            {
                // In the fallback, the external container is reported as absent with fill level 0.
                // ExternalDetergentFillLevel is written only on this path, so after a successful
                // read it keeps the constructor's value.
                details.HasExternalDetergentContainer.Value = false;
                details.ExternalDetergentFillLevel.Value = 0;
            
            }

            return details;
        }

        /// <summary>
        /// Builds a fresh selection from a settings-write DTO. Writability comes from the
        /// possible-extras bit field, and Value and the program id come from the active parameters.
        /// Only six extras are mapped here; ExtraDryPlus and all IsVisible flags keep what a new
        /// DishWasherProgrammSelection gives them.
        /// </summary>
        internal DishWasherProgrammSelection GetProgrammSelectionFromDto(SmartControl_GSD_Programmwahl_Setzen currentProgLesen)
        {
            var progSelection = new DishWasherProgrammSelection();

            // Each IsWritable is true only when the matching possible-extras member equals Ein.
            // For example, ExtraTrocken == Ein makes ExtraDry writable.
            var extrasInstance = currentProgLesen.MoeglicheExtrasInstance;
            progSelection.ExtraSoak.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraEinweichen == EinAusEnum.Ein;
            progSelection.ExtraDry.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraTrocken == EinAusEnum.Ein;
            progSelection.ExtraEco.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraSparsam == EinAusEnum.Ein;
            progSelection.ExtraQuick.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraKurz == EinAusEnum.Ein;
            progSelection.ExtraPrewash.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraVorspuelen == EinAusEnum.Ein;
            progSelection.ExtraIntensiveLowerRack.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraUntenIntensiv == EinAusEnum.Ein;

            // Current values come from the active-parameter block. That block is also the source
            // of the program id further down.
            var extrasCurrentInstance = currentProgLesen.AktiveParameterInstance;
            progSelection.ExtraSoak.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraEinweichen == EinAusEnum.Ein;
            progSelection.ExtraDry.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraTrocken == EinAusEnum.Ein;
            progSelection.ExtraEco.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraSparsam == EinAusEnum.Ein;
            progSelection.ExtraQuick.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraKurz == EinAusEnum.Ein;
            progSelection.ExtraPrewash.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraVorspuelen == EinAusEnum.Ein;
            progSelection.ExtraIntensiveLowerRack.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraUntenIntensiv == EinAusEnum.Ein;

            // The program enum is cast to int before it is stored in Programm.Value.
            progSelection.Programm.Value = (int)extrasCurrentInstance.Programm_IDField;

            return progSelection;
        }

        /// <summary>
        /// Builds a fresh selection from a read DTO. Like GetProgrammSelectionFromDto, it sets
        /// writability and values, but it also maps ExtraDryPlus and takes visibility from the
        /// supported-extras bit field. The read order is fixed: writability, then visibility with
        /// its fallback, then current values, then the program id.
        /// </summary>
        internal DishWasherProgrammSelection GetDetailsFromDto(SmartControl_GSD_Programmwahl_Lesen currentProgLesen)
        {
            var progSelection = new DishWasherProgrammSelection();

            // IsWritable is true for each extra whose possible-extras member equals Ein,
            // ExtraZusatztrocknung included.
            var extrasInstance = currentProgLesen.MoeglicheExtrasInstance;
            progSelection.ExtraSoak.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraEinweichen == EinAusEnum.Ein;
            progSelection.ExtraDry.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraTrocken == EinAusEnum.Ein;
            progSelection.ExtraEco.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraSparsam == EinAusEnum.Ein;
            progSelection.ExtraQuick.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraKurz == EinAusEnum.Ein;
            progSelection.ExtraPrewash.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraVorspuelen == EinAusEnum.Ein;
            progSelection.ExtraIntensiveLowerRack.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraUntenIntensiv == EinAusEnum.Ein;
            progSelection.ExtraDryPlus.IsWritable = extrasInstance.Extras_BitFieldInstance.ExtraZusatztrocknung == EinAusEnum.Ein;

            // The supported-extras bit field is fetched outside the try block, so a failure to
            // obtain it is not covered by the catch below. Only exceptions from the individual
            // member reads are caught.
            var supportedExtras = currentProgLesen.ExtrasunterstuetztInstance.Extrasunterstuetzt_BitFieldInstance;
            // A visibility flag is true only when its supported-extras member equals
            // JaNeinEnum.Ja.
            try
            {
                progSelection.ExtraSoak.IsVisible = supportedExtras.ExtraEinweichenunterstuetzt == JaNeinEnum.Ja;
                progSelection.ExtraDry.IsVisible = supportedExtras.ExtraTrockenunterstuetzt == JaNeinEnum.Ja;
                progSelection.ExtraEco.IsVisible = supportedExtras.ExtraSparsamunterstuetzt == JaNeinEnum.Ja;
                progSelection.ExtraQuick.IsVisible = supportedExtras.ExtraKurzunterstuetzt == JaNeinEnum.Ja;
                progSelection.ExtraPrewash.IsVisible = supportedExtras.ExtraVorspuelenunterstuetzt == JaNeinEnum.Ja;
                progSelection.ExtraIntensiveLowerRack.IsVisible = supportedExtras.ExtraUntenIntensivunterstuetzt == JaNeinEnum.Ja;
                progSelection.ExtraDryPlus.IsVisible = supportedExtras.ExtraZusatztrocknungunterstuetzt == JaNeinEnum.Ja;
            }
            catch (ArgumentOutOfRangeException)
            {
                // When the flag read throws ArgumentOutOfRangeException, all seven IsVisible flags
                // are overwritten, so a flag written in the try block before the throw does not
                // survive. The fallback shows the six classic extras and hides ExtraDryPlus.
                progSelection.ExtraSoak.IsVisible = true;
                progSelection.ExtraDry.IsVisible = true;
                progSelection.ExtraEco.IsVisible = true;
                progSelection.ExtraQuick.IsVisible = true;
                progSelection.ExtraPrewash.IsVisible = true;
                progSelection.ExtraIntensiveLowerRack.IsVisible = true;
                progSelection.ExtraDryPlus.IsVisible = false;
            }

            // Values come from the active-parameter bit field. Each is true only for Ein, in the
            // same way GetReadFromDto sets them.
            var extrasCurrentInstance = currentProgLesen.AktiveParameterInstance;
            progSelection.ExtraSoak.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraEinweichen == EinAusEnum.Ein;
            progSelection.ExtraDry.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraTrocken == EinAusEnum.Ein;
            progSelection.ExtraEco.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraSparsam == EinAusEnum.Ein;
            progSelection.ExtraQuick.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraKurz == EinAusEnum.Ein;
            progSelection.ExtraPrewash.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraVorspuelen == EinAusEnum.Ein;
            progSelection.ExtraIntensiveLowerRack.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraUntenIntensiv == EinAusEnum.Ein;
            progSelection.ExtraDryPlus.Value = extrasCurrentInstance.Extras_BitFieldInstance.ExtraZusatztrocknung == EinAusEnum.Ein;

            // The program id is read from the same active-parameter instance held in
            // extrasCurrentInstance and stored as int.
            progSelection.Programm.Value = (int)currentProgLesen.AktiveParameterInstance.Programm_IDField;

            var prognose = currentProgLesen.PrognoseInstance;

            return progSelection;
        }

        /// <summary>
        /// Builds the settings write object. Version is always Wert_1 and Programm_ID is the
        /// selection's program. Extras are written only when that program matches the device's
        /// current program.
        /// </summary>
        internal SmartControl_GSD_Programmwahl_Setzen.SettingsWriteObject GetSetDTOFromSelectModel(DishWasherProgrammSelection dishWasherProgrammSelection, Cloud.DataModels.Device.Device currentDeviceState)
        {
            var setDTO = new SmartControl_GSD_Programmwahl_Setzen.SettingsWriteObject();

            setDTO.Version = SmartControl_GSD_VersionEnum.Wert_1;
            // The selection's numeric program value is cast straight to the enum, so no range
            // check happens here.
            setDTO.Programm_ID = (SmartControl_GSD_ProgrammIdEnum)dishWasherProgrammSelection.Programm.Value;
            // If the device is running a different program, the object goes back with only Version
            // and Programm_ID set and the extras bit field untouched. For example, device
            // ProgramId 5 and selection 7 leads to an early return; 7 and 7 goes on to write all
            // seven extras.
            if(currentDeviceState.DeviceState.ProgramId != (int)setDTO.Programm_ID)
            {
                return setDTO;
            }

            // Each boolean becomes Ein when true and Aus when false, then is cast to int for the
            // bit field member. For example, ExtraSoak.Value true gives ExtraEinweichen =
            // (int)EinAusEnum.Ein.
            setDTO.Extras_BitField.ExtraEinweichen = (int)(dishWasherProgrammSelection.ExtraSoak.Value ? EinAusEnum.Ein : EinAusEnum.Aus);
            setDTO.Extras_BitField.ExtraKurz = (int)(dishWasherProgrammSelection.ExtraQuick.Value ? EinAusEnum.Ein : EinAusEnum.Aus);
            setDTO.Extras_BitField.ExtraTrocken = (int)(dishWasherProgrammSelection.ExtraDry.Value ? EinAusEnum.Ein : EinAusEnum.Aus);
            setDTO.Extras_BitField.ExtraSparsam = (int)(dishWasherProgrammSelection.ExtraEco.Value ? EinAusEnum.Ein : EinAusEnum.Aus);
            setDTO.Extras_BitField.ExtraVorspuelen = (int)(dishWasherProgrammSelection.ExtraPrewash.Value ? EinAusEnum.Ein : EinAusEnum.Aus);
            setDTO.Extras_BitField.ExtraUntenIntensiv = (int)(dishWasherProgrammSelection.ExtraIntensiveLowerRack.Value ? EinAusEnum.Ein : EinAusEnum.Aus);
            setDTO.Extras_BitField.ExtraZusatztrocknung = (int)(dishWasherProgrammSelection.ExtraDryPlus.Value ? EinAusEnum.Ein : EinAusEnum.Aus);
            return setDTO;
        }

        /// <summary>
        /// Builds the start-time write object from StartTime and StartOption. The structure version
        /// is fixed at 1.
        /// </summary>
        internal SmartControl_GSD_StartTime.StartTimeWriteObject GetTimeSetDTOFromSelectModel(DishWasherProgrammSelection dishWasherProgrammSelection)
        {
            var setDTO = new SmartControl_GSD_StartTime.StartTimeWriteObject();
            setDTO.StrukturVersion = 1;
            // Hours and Minutes are taken as separate components and narrowed to short. For
            // example, a start time of 2 h 30 min gives Stunden 2 and Minuten 30.
            setDTO.Stunden = (short)dishWasherProgrammSelection.StartTime.Value.Hours;
            setDTO.Minuten = (short)dishWasherProgrammSelection.StartTime.Value.Minutes;
            // This default delay type stays in place unless StartOption is SmartStart or EcoStart.
            setDTO.STVW_Typ = SmartControl_GSD_STVW_Typ.AusStVTypEntfernenWert_1;

            // The two checks compare StartOption with different values, so at most one of them can
            // replace the default. SmartStart maps to Smart_Start_TrocknenWert_3, and EcoStart
            // maps to Eco_Start_TrocknenWert_4.
            if (dishWasherProgrammSelection.StartOption == DishWasherStartOptions.SmartStart)
            {
                setDTO.STVW_Typ = SmartControl_GSD_STVW_Typ.Smart_Start_TrocknenWert_3;
            }
            if (dishWasherProgrammSelection.StartOption == DishWasherStartOptions.EcoStart)
            {
                setDTO.STVW_Typ = SmartControl_GSD_STVW_Typ.Eco_Start_TrocknenWert_4;
            }

            return setDTO;
        }

        /// <summary>
        /// Collects the program ids of the 25 fixed slots in slot order, from 01 to 25. Slots
        /// holding Wert_0 are skipped, so a list with every slot at Wert_0 comes back empty.
        /// Duplicate ids are not removed.
        /// </summary>
        internal List<long> GetProgramIds(global::Dop.Dto.DW.SmartControl_GSD_Programmliste currentProgLesen)
        {
            var programModels = new List<long>();
            
            // Each slot is tested the same way: a non-Wert_0 id is cast to int and widened to long
            // as it is added. For example, slots 01 = 3, 02 = Wert_0 and 03 = 8 yield [3, 8].
            if (currentProgLesen.ReadInstance.Programm01Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm01Field);
            }
            if (currentProgLesen.ReadInstance.Programm02Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm02Field);
            }
            if (currentProgLesen.ReadInstance.Programm03Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm03Field);
            }
            if (currentProgLesen.ReadInstance.Programm04Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm04Field);
            }
            if (currentProgLesen.ReadInstance.Programm05Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm05Field);
            }
            if (currentProgLesen.ReadInstance.Programm06Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm06Field);
            }
            if (currentProgLesen.ReadInstance.Programm07Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm07Field);
            }
            if (currentProgLesen.ReadInstance.Programm08Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm08Field);
            }
            if (currentProgLesen.ReadInstance.Programm09Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm09Field);
            }
            if (currentProgLesen.ReadInstance.Programm10Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm10Field);
            }
            if (currentProgLesen.ReadInstance.Programm11Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm11Field);
            }
            if (currentProgLesen.ReadInstance.Programm12Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm12Field);
            }
            if (currentProgLesen.ReadInstance.Programm13Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm13Field);
            }
            if (currentProgLesen.ReadInstance.Programm14Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm14Field);
            }
            if (currentProgLesen.ReadInstance.Programm15Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm15Field);
            }
            if (currentProgLesen.ReadInstance.Programm16Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm16Field);
            }
            if (currentProgLesen.ReadInstance.Programm17Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm17Field);
            }
            if (currentProgLesen.ReadInstance.Programm18Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm18Field);
            }
            if (currentProgLesen.ReadInstance.Programm19Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int) currentProgLesen.ReadInstance.Programm19Field);
            }
            if (currentProgLesen.ReadInstance.Programm20Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm20Field);
            }
            if (currentProgLesen.ReadInstance.Programm21Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm21Field);
            }
            if (currentProgLesen.ReadInstance.Programm22Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm22Field);
            }
            if (currentProgLesen.ReadInstance.Programm23Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm23Field);
            }
            if (currentProgLesen.ReadInstance.Programm24Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm24Field);
            }
            if (currentProgLesen.ReadInstance.Programm25Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                programModels.Add((int)currentProgLesen.ReadInstance.Programm25Field);
            }

            return programModels;
        }

        /// <summary>
        /// Records a temperature in degrees for each non-Wert_0 slot, keyed by program id, then
        /// replaces Programm with a property whose possible values are the slot ids. When selection
        /// is null, a new one is made. Otherwise the given one is extended in place and returned.
        /// </summary>
        internal DishWasherProgrammSelection GetProgrammList(global::Dop.Dto.DW.SmartControl_GSD_Programmliste currentProgLesen, DishWasherProgrammSelection selection = null)
        {
            // When a selection is passed in, its existing entries stay, and the same ids are added
            // again if this runs twice on it.
            if(selection == null)
            {
                selection = new DishWasherProgrammSelection();
            }
            // Every slot's temperature is read from that slot's own options instance, so slot 01
            // pairs with Programm01OptionenInstance. For example, program 3 with
            // VierzigGradCWert_3 adds the entry 3 → 40.
            if (currentProgLesen.ReadInstance.Programm01Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int) currentProgLesen.ReadInstance.Programm01Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm01OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm02Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm02Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm02OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm03Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm03Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm03OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm04Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm04Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm04OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm05Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm05Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm05OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm06Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm06Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm06OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm07Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm07Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm07OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm08Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm08Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm08OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm09Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm09Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm09OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm10Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm10Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm10OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm11Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm11Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm11OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm12Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm12Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm12OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm13Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm13Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm13OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm14Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm14Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm14OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm15Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm15Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm15OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm16Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm16Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm16OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm17Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm17Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm17OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm18Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm18Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm18OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm19Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm19Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm19OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm20Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm20Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm20OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm21Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm21Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm21OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm22Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm22Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm22OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm23Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm23Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm23OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm24Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm24Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm24OptionenInstance.Temperatur));
            }
            if (currentProgLesen.ReadInstance.Programm25Field != SmartControl_GSD_ProgrammIdEnum.Wert_0)
            {
                selection.ProjectIdTemperatureMapping.Add((int)currentProgLesen.ReadInstance.Programm25Field, GetTemperatureMapping(currentProgLesen.ReadInstance.Programm25OptionenInstance.Temperatur));
            }

            
            // Programm is assigned a new instance, so any previous value on a passed-in selection
            // is lost. Its possible values are the GetProgramIds list with any id equal to 0
            // removed, in slot order.
            selection.Programm = new DomainPropertyEnum<long>(true, true) { PossibleValues = GetProgramIds(currentProgLesen).Where(x => x != 0).ToList() };

            return selection;
        }

        /// <summary>
        /// Turns the temperature enum into degrees through a fixed table. For example,
        /// VierzigGradCWert_3 gives 40 and FuenfzigGradCWert_5 gives 50.
        /// </summary>
        private int GetTemperatureMapping(SmartControl_GSD_TemperaturEnum temperatur)
        {
            switch (temperatur)
            {
                // KeineWert_0 returns 0, the same as the default branch, so a caller cannot tell
                // "no temperature" from an unlisted enum value.
                case SmartControl_GSD_TemperaturEnum.KeineWert_0:
                    return 0;
                case SmartControl_GSD_TemperaturEnum.DreiysigGradCWert_1:
                    return 30;
                case SmartControl_GSD_TemperaturEnum.DreifuenfGradCWert_2:
                    return 35;
                case SmartControl_GSD_TemperaturEnum.VierzigGradCWert_3:
                    return 40;
                case SmartControl_GSD_TemperaturEnum.VierfuenfGradCWert_4:
                    return 45;
                case SmartControl_GSD_TemperaturEnum.FuenfzigGradCWert_5:
                    return 50;
                case SmartControl_GSD_TemperaturEnum.FuenfundfuenfzigGradCWert_6:
                    return 55;
                case SmartControl_GSD_TemperaturEnum.SechzigGradCWert_7:
                    return 60;
                case SmartControl_GSD_TemperaturEnum.SechsundsechzigGradWert_8:
                    return 65;
                case SmartControl_GSD_TemperaturEnum.SiebzigGradCWert_9:
                    return 70;
                case SmartControl_GSD_TemperaturEnum.FuenfundsiebzigGradCWert_10:
                    return 75;
                case SmartControl_GSD_TemperaturEnum.AchtzigGradCWert_11:
                    return 80;
                case SmartControl_GSD_TemperaturEnum.AchtundachtzigGradWert_12:
                    return 85;
                case SmartControl_GSD_TemperaturEnum.NeunzigGradCCWert_13:
                    return 90;
                case SmartControl_GSD_TemperaturEnum.NeunundneunzigGradCWert_14:
                    return 95;
                // Any enum value without a case of its own, such as one added to the DTO later,
                // also yields 0 instead of throwing.
                default:
                    return 0;

            }
            
        }
    }
}

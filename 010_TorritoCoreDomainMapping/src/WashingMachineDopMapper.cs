/*
 * Translates washing-machine settings in both directions between the domain's program-selection
 * model and the protocol DTOs. The constructor fills five lookup dictionaries that the read and
 * write paths share; indexer lookups into them throw KeyNotFoundException for unmapped values, and
 * the reverse lookups for temperature and speed scan the same dictionaries. On the write side,
 * GetSetDTOFromSelectModel builds the program call, while separate methods build the fill-level
 * and start-time objects from the same selection. On the read side, GetProgrammSelectionFromDto
 * combines the active, possible and supported parameter blocks of a read DTO with device state
 * into a selection whose properties carry value, writability, support and possible values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Core.Model.Devices;
using static Torrito.Core.Model.Devices.ProtocolWashingMachine;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Core.Protocols.Dop2;
using Dop.Dto.Dop.Dto;
using static Dop.Dto.Dop.Dto.WM.Enumerations;
using Dop.Dto.Dop.Dto.WM;
using static Dop.Dto.Dop.Dto.WM.AppDataSetTwin_DosFillLevel;
using static Dop.Dto.Dop.Dto.WM.StartTime;

namespace Torrito.Core.DomainMapping
{
    /// <summary>
    /// Keeps no per-call state: the five dictionaries are filled once in the constructor and only
    /// read afterwards, so conversions do not depend on call order. The helpers decode support
    /// masks in two ways. Most read the last two decimal digits of the mask's integer value.
    /// Temperature and speed instead compare the mask against exact enum members.
    /// </summary>
    public class WashingMachineDopMapper
    {

        /// <summary>
        /// used for Soiling degree conversion
        /// </summary>
        private Dictionary<WA_VerschmutzungsgradEnum, Int16> SoilingDegreeMapping;

        /// <summary>
        /// used for Detergent auto conversion
        /// </summary>
        private Dictionary<WA_WaschmittelArtenEnum, DetergentTypes> DetergentAutoMapping;

        /// <summary>
        /// used for temperature conversion
        /// </summary>
        private Dictionary<WA_TemperaturEnum, Temperature> TemperatureMapping;

        /// <summary>
        /// used for spinning speed conversion
        /// </summary>
        private Dictionary<WA_DrehzahlEnum, SpinningSpeed> SpinningSpeedMapping;

        /// <summary>
        /// used for program Id conversion
        /// </summary>
        private Dictionary<WA_ProgrammIdEnum, WashingMachineProgrammId> ProgIdMapping;

        /// <summary>
        /// constructor
        /// </summary>
        public WashingMachineDopMapper()
        {
            // Maps the protocol soiling degrees to 0 through 3. The read path uses it for the
            // active and possible values. The write path does not consult it: it casts the domain
            // value straight back to the protocol enum.
            SoilingDegreeMapping = new Dictionary<WA_VerschmutzungsgradEnum, Int16>() 
            {
                { WA_VerschmutzungsgradEnum.kein_Verschmutzungsgrad, (Int16)0 }
                ,{ WA_VerschmutzungsgradEnum.leicht_verschmutzt, (Int16)1 }
                ,{ WA_VerschmutzungsgradEnum.normal_verschmutzt, (Int16)2 }
                ,{ WA_VerschmutzungsgradEnum.stark_verschmutzt, (Int16)3 }
            };

            // Twelve protocol detergent kinds map one-to-one to domain types.
            // GenerateCanisterDetergent indexes this table, so a configured container detergent
            // outside these keys throws KeyNotFoundException. The write path does not use it and
            // instead parses the domain value's string back into the protocol enum.
            DetergentAutoMapping = new Dictionary<WA_WaschmittelArtenEnum, DetergentTypes>()
            {
                { WA_WaschmittelArtenEnum.TORRITOUltraPhase1, DetergentTypes.TORRITO_ULTRA_PHASE1 }
                ,{ WA_WaschmittelArtenEnum.TORRITOUltraPhase2, DetergentTypes.TORRITO_ULTRA_PHASE2 }
                ,{ WA_WaschmittelArtenEnum.TORRITOUltraWhite, DetergentTypes.TORRITO_ULTRA_WHITE }
                ,{ WA_WaschmittelArtenEnum.Color, DetergentTypes.COLOR }
                ,{ WA_WaschmittelArtenEnum.TORRITOUltraColor, DetergentTypes.TORRITO_ULTRA_COLOR }
                ,{ WA_WaschmittelArtenEnum.Fein, DetergentTypes.DELICATES }
                ,{ WA_WaschmittelArtenEnum.Keine, DetergentTypes.NO_DETERGENT }
                ,{ WA_WaschmittelArtenEnum.TORRITOWollwaschmittel, DetergentTypes.TORRITO_WOOL_DETERGENT }
                ,{ WA_WaschmittelArtenEnum.Woll, DetergentTypes.WOOL }
                ,{ WA_WaschmittelArtenEnum.TORRITOWeichspueler, DetergentTypes.TORRITO_FABRICSOFTENER }
                ,{ WA_WaschmittelArtenEnum.Weichspueler, DetergentTypes.FABRICSOFTENER }
                ,{ WA_WaschmittelArtenEnum.Universal, DetergentTypes.UNIVERSAL }
            };

            // Each protocol temperature maps to a distinct domain value, which
            // GetTemperaturFromModelEnum relies on when it searches by value; keeping the values
            // unique keeps that reverse search unambiguous. ECO40 and ECO60 are separate keys from
            // C40 and C60, with their own domain values.
            TemperatureMapping = new Dictionary<WA_TemperaturEnum, Temperature>()
            {
                { WA_TemperaturEnum.Kalt, Temperature.Cold }
                ,{ WA_TemperaturEnum.C20, Temperature._20_DEG }
                ,{ WA_TemperaturEnum.C25, Temperature._25_DEG }
                ,{ WA_TemperaturEnum.C30, Temperature._30_DEG }
                ,{ WA_TemperaturEnum.C35, Temperature._35_DEG }
                ,{ WA_TemperaturEnum.ECO40, Temperature.ECO_40_39_DEG }
                ,{ WA_TemperaturEnum.C40, Temperature._40_DEG }
                ,{ WA_TemperaturEnum.C45, Temperature._45_DEG }
                ,{ WA_TemperaturEnum.C50, Temperature._50_DEG }
                ,{ WA_TemperaturEnum.C55, Temperature._55_DEG }
                ,{ WA_TemperaturEnum.ECO60, Temperature.ECO_60_59_DEG }
                ,{ WA_TemperaturEnum.C60, Temperature._60_DEG }
                ,{ WA_TemperaturEnum.C65, Temperature._65_DEG }
                ,{ WA_TemperaturEnum.C70, Temperature._70_DEG }
                ,{ WA_TemperaturEnum.C75, Temperature._75_DEG }
                ,{ WA_TemperaturEnum.C80, Temperature._80_DEG }
                ,{ WA_TemperaturEnum.C85, Temperature._85_DEG }
                ,{ WA_TemperaturEnum.C90, Temperature._90_DEG }
                ,{ WA_TemperaturEnum.C95, Temperature._95_DEG }
            };

            // Same one-to-one shape as the temperature table: Keine plus one key per protocol
            // speed from D400 to D2000 in steps of 100. Each value is distinct, so
            // GetSppedFromModelEnum can search by value.
            SpinningSpeedMapping = new Dictionary<WA_DrehzahlEnum, SpinningSpeed>()
            {
                { WA_DrehzahlEnum.Keine, SpinningSpeed.NO_SPIN }
                ,{ WA_DrehzahlEnum.D400, SpinningSpeed._400U_MIN }
                ,{ WA_DrehzahlEnum.D500, SpinningSpeed._500U_MIN }
                ,{ WA_DrehzahlEnum.D600, SpinningSpeed._600U_MIN }
                ,{ WA_DrehzahlEnum.D700, SpinningSpeed._700U_MIN }
                ,{ WA_DrehzahlEnum.D800, SpinningSpeed._800U_MIN }
                ,{ WA_DrehzahlEnum.D900, SpinningSpeed._900U_MIN }
                ,{ WA_DrehzahlEnum.D1000, SpinningSpeed._1000U_MIN }
                ,{ WA_DrehzahlEnum.D1100, SpinningSpeed._1100U_MIN }
                ,{ WA_DrehzahlEnum.D1200, SpinningSpeed._1200U_MIN }
                ,{ WA_DrehzahlEnum.D1300, SpinningSpeed._1300U_MIN }
                ,{ WA_DrehzahlEnum.D1400, SpinningSpeed._1400U_MIN }
                ,{ WA_DrehzahlEnum.D1500, SpinningSpeed._1500U_MIN }
                ,{ WA_DrehzahlEnum.D1600, SpinningSpeed._1600U_MIN }
                ,{ WA_DrehzahlEnum.D1700, SpinningSpeed._1700U_MIN }
                ,{ WA_DrehzahlEnum.D1800, SpinningSpeed._1800U_MIN }
                ,{ WA_DrehzahlEnum.D1900, SpinningSpeed._1900U_MIN }
                ,{ WA_DrehzahlEnum.D2000, SpinningSpeed._2000U_MIN }
            };

            // Filled by the loop and the single Add below. Dictionary.Add throws on a duplicate
            // key, so the numeric value of illegaler_Wert must not fall inside the looped range.
            ProgIdMapping = new Dictionary<WA_ProgrammIdEnum, WashingMachineProgrammId>();

            // program ids 0 to 151 are identical in protocol and domain, 120 is not assigned
            for (int progId = 0; progId <= 151; progId++)
            {
                // Skipping 120 leaves it unmapped. A read DTO carrying program 120 therefore makes
                // the indexer in GetProgrammSelectionFromDto or GetProgrammlistFromDto throw
                // KeyNotFoundException. For example, 119 maps to domain 119 and 121 to domain 121,
                // but 120 has no entry.
                if (progId != 120)
                {
                    // Both enums are cast from the same integer, so the mapping is an identity by
                    // number: protocol value 42 becomes domain value 42.
                    ProgIdMapping.Add((WA_ProgrammIdEnum)progId, (WashingMachineProgrammId)progId);
                }
            }

            // The only entry whose two sides are not tied by number. It lets an explicit illegal
            // protocol id read back as the domain's reserved invalid program instead of throwing.
            ProgIdMapping.Add(WA_ProgrammIdEnum.illegaler_Wert, WashingMachineProgrammId.GLOBAL_PRG_RESERVED_INVALID);
        }
        #region Write params (program selection)

        /// <summary>
        /// Generates a Program Call DTO according to the Program selection
        /// </summary>
        /// <param name="washSelect"></param>
        /// <returns>Program Call to send to the WashingMachine</returns>
        internal WA_Programmwahl_Setzen.SettingsWriteObject GetSetDTOFromSelectModel(WashingMachineProgrammSelection washSelect)
        {
            // Each property's Value is dereferenced without a null check, so every domain property
            // read here must be present on the selection. The program, speed and temperature
            // conversions throw KeyNotFoundException when the domain value has no protocol
            // counterpart, which aborts the whole call before anything is returned.
            WA_Programmwahl_Setzen.SettingsWriteObject progCall = new WA_Programmwahl_Setzen.SettingsWriteObject();

            // default version
            progCall.Version = WA_VersionEnum.Eins;

            // MasterCare
            progCall.Mastercare = GenerateMasterCareFromDomain(washSelect.MasterCare.Value);

            // basic settings
            progCall.Programm_ID = GetProgFromModelEnum(washSelect.Programm.Value);
            // Reverse lookup by scanning SpinningSpeedMapping; for example,
            // SpinningSpeed._1200U_MIN yields WA_DrehzahlEnum.D1200.
            progCall.Drehzahl = GetSppedFromModelEnum(washSelect.SpinningSpeed.Value);
            // Reverse lookup by scanning TemperatureMapping; Temperature.ECO_40_39_DEG yields
            // ECO40, not C40.
            progCall.Temperatur = GetTemperaturFromModelEnum(washSelect.Temperature.Value);

            // CapType
            if (washSelect.CapType.IsWritable)
            { 
                // Set only when the domain reports the cap property as writable; otherwise the
                // field stays as the newly created object had it. The domain value is cast by
                // number to the protocol enum, whereas the read path converts through GetCapType.
                // A value therefore survives a round trip only where the two enums agree
                // numerically.
                progCall.Kapseldosierung = (WA_KapseldosierungEnum)washSelect.CapType.Value;
            }

            // no detergent unless a container is selected
            WA_WaschmittelArtenEnum tempDetergentType = WA_WaschmittelArtenEnum.Keine;

            // A container whose detergent is not marked selected is written as Keine, whatever
            // detergent it stores.
            if (washSelect.ContainerOne.IsDetergentSelected.Value)
            {
                // The domain value's string form is parsed back into the protocol enum.
                // Enum.TryParse accepts a member name or a numeric string, so a number is taken as
                // the protocol enum's underlying value, not translated through
                // DetergentAutoMapping. If parsing fails, TryParse still assigns the out variable,
                // setting the enum's zero value rather than keeping Keine; the return value is
                // ignored.
                Enum.TryParse<WA_WaschmittelArtenEnum>(washSelect.ContainerOne.Detergent.Value.ToString(), out tempDetergentType);
            }

            // Assigned after the branch, so container one gets either Keine or the parsed type.
            progCall.Auto_DOSBehaelter1 = tempDetergentType;

            // The temporary still holds container one's result. Without this reset, an unselected
            // container two would inherit container one's detergent.
            tempDetergentType = WA_WaschmittelArtenEnum.Keine;

            // Same rule for the second container: unselected means Keine.
            if (washSelect.ContainerTwo.IsDetergentSelected.Value)
            {
                // As for container one, a failed parse leaves the enum's zero value in the
                // temporary.
                Enum.TryParse<WA_WaschmittelArtenEnum>(washSelect.ContainerTwo.Detergent.Value.ToString(), out tempDetergentType);
            }

            progCall.Auto_DOSBehaelter2 = tempDetergentType;

            // stains settings
            progCall.Extras_BitField0.ExtraFleckenUniversal = washSelect.StainsUniversal.Value ? (short)1 : (short)0;
            // Each flag below follows the same rule: true becomes short 1 and false 0. No flag is
            // checked for being writable or supported before it is set.
            progCall.Extras_BitField0.ExtraFleckenBlut = washSelect.StainsBlood.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenCola = washSelect.StainsCola.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenEi = washSelect.StainsEgg.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenFett = washSelect.StainsFat.Value ? (short)1 : (short)0;
            // StainsJuice goes to the fruit-and-vegetable flag, which is separate from the
            // vegetable-only flag on the next line. The read path pairs the same two fields.
            progCall.Extras_BitField0.ExtraFleckenFrucht_Gemuese = washSelect.StainsJuice.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenGemuese = washSelect.StainsVegetables.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenGras = washSelect.StainsGrass.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenKaffee = washSelect.StainsCoffee.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenKakao = washSelect.StainsCocoa.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenKetchup = washSelect.StainsKetchup.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenKragenschmutz = washSelect.StainsCollarSoiling.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenLippenstift = washSelect.StainsLipStick.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenMakeup = washSelect.StainsMakeUp.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenMayonnaise = washSelect.StainsMayo.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenObst = washSelect.StainsFruit.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenOele = washSelect.StainsOilGrease.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraFleckenRotwein = washSelect.StainsRedWine.Value ? (short)1 : (short)0;
            // From here the remaining stain flags go into Extras_BitField1. The read path takes
            // them from Extras_BitField1Instance too, so moving a flag between bit fields must be
            // done on both sides.
            progCall.Extras_BitField1.ExtraFleckenSandundErde = washSelect.StainsSandSoil.Value ? (short)1 : (short)0;
            progCall.Extras_BitField1.ExtraFleckenSchokolade = washSelect.StainsChocolate.Value ? (short)1 : (short)0;
            progCall.Extras_BitField1.ExtraFleckenSchweiss = washSelect.StainsSweat.Value ? (short)1 : (short)0;
            progCall.Extras_BitField1.ExtraFleckenTee = washSelect.StainsTea.Value ? (short)1 : (short)0;
            progCall.Extras_BitField1.ExtraFleckenUrin = washSelect.StainsUrine.Value ? (short)1 : (short)0;

            // soiling degree
            progCall.Verschmutzungsgrad = (WA_VerschmutzungsgradEnum)washSelect.Soiling.Value;

            // special settings
            progCall.Extras_BitField0.ExtraECO = washSelect.Eco.Value ? (short)1 : (short)0;
            // The special options use the same 1/0 encoding. ExtreGentle maps to ExtraSchonen,
            // which is also the active flag read back into ExtreGentle.
            progCall.Extras_BitField0.ExtraSchonen = washSelect.ExtreGentle.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraExtraleise = washSelect.ExtraQuiet.Value ? (short)1 : (short)0;
            // AllergoWash is carried by the ExtraKeineSeife flag, the same flag
            // GetProgrammSelectionFromDto reads it from.
            progCall.Extras_BitField0.ExtraKeineSeife = washSelect.AllergoWash.Value ? (short)1 : (short)0;
            // ExtraQuick maps to ExtraKurz, which is also the flag read back into ExtraQuick.
            progCall.Extras_BitField0.ExtraKurz = washSelect.ExtraQuick.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraSpuelstop = washSelect.RinseHold.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraVorwaesche = washSelect.PreWash.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraWasserplus = washSelect.WaterPlus.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraSpuelenplus = washSelect.RinsingPlus.Value ? (short)1 : (short)0;
            progCall.Extras_BitField0.ExtraEinweichen = washSelect.Soaking.Value ? (short)1 : (short)0;
            // Last flag set. The returned object carries only what this method wrote; start time
            // and fill levels travel in their own write objects.
            progCall.Extras_BitField0.ExtraDampfglaetten = washSelect.SteamSmoothing.Value ? (short)1 : (short)0;

            return progCall;
        }

        /// <summary>
        /// Inverse of GetDomainMasterCare for the seven listed options. Any unlisted value falls
        /// back to Ohne, so it is written as no MasterCare instead of failing.
        /// </summary>
        private WA_MastercareEnum GenerateMasterCareFromDomain(MasterCareOption value)
        {
            switch (value)
            {
                case MasterCareOption.NO_MASTERCARE:
                    return WA_MastercareEnum.Ohne;
                case MasterCareOption.EXTRA_GENTLE:
                    return WA_MastercareEnum.ExtraSchonend_Gentle_;
                case MasterCareOption.EXTRA_QUIET:
                    return WA_MastercareEnum.ExtraLeise_Silent_;
                case MasterCareOption.ALLERGOWASH:
                    return WA_MastercareEnum.AllergoWash_Health_;
                case MasterCareOption.INTENSIVE:
                    return WA_MastercareEnum.Intensiv_Quick_;
                case MasterCareOption.ECO:
                    return WA_MastercareEnum.ECO_Eco_;
                case MasterCareOption.SHORT:
                    return WA_MastercareEnum.kurz_X_;
                default:
                    return WA_MastercareEnum.Ohne;
            }
        }

        /// <summary>
        /// Generates Twin Dos container one fill level DTO according to the Program selection
        /// </summary>
        /// <param name="selection"></param>
        /// <returns>Twin Dos container one fill level DTO</returns>
        internal SetTwinDosFillLevelWriteObject GetTwinDosContainer1FillLevelWriteObject(WashingMachineProgrammSelection selection)
        {
            // Container one is addressed as Behaelter 0 and container two as 1 in the companion
            // method. The fill level is passed through unchanged.
            SetTwinDosFillLevelWriteObject fillLevelObject = new SetTwinDosFillLevelWriteObject()
                                                                { Behaelter = 0,
                                                                    Fuellstand = selection.ContainerOne.FillLevel.Value
                                                                };
            return fillLevelObject;
        }

        /// <summary>
        /// Generates Twin Dos container two fill level DTO according to the Program selection
        /// </summary>
        /// <param name="selection"></param>
        /// <returns>Twin Dos container two fill level DTO</returns>
        internal SetTwinDosFillLevelWriteObject GetTwinDosContainer2FillLevelWriteObject(WashingMachineProgrammSelection selection)
        {
            // Behaelter 1 selects the second container; swapping the indices between the two
            // methods would write each level to the other container.
            SetTwinDosFillLevelWriteObject fillLevelObject = new SetTwinDosFillLevelWriteObject()
            {
                Behaelter = 1,
                Fuellstand = selection.ContainerTwo.FillLevel.Value
            };
            return fillLevelObject;
        }
        
        /// <summary>
        /// Generates Start time DTO according to the Program selection
        /// </summary>
        /// <param name="selection"></param>
        /// <returns>Start time DTO</returns>
        internal StartTimeWriteObject GetStartTimeWriteObject(WashingMachineProgrammSelection selection)
        {
            // StrukturVersion is fixed at 1. Only the Hours and Minutes components of the user
            // value are sent, each narrowed to short.
            StartTimeWriteObject dto = new StartTimeWriteObject() { StrukturVersion = 1, Stunden = (short)selection.StartTime.UserValue.Hours,
                                                                    Minuten = (short)selection.StartTime.UserValue.Minutes
            };
            return dto;
        }

        /// <summary>
        /// Generates a Program selection for the Domain according to the DTO
        /// </summary>
        /// <param name="lesen"></param>
        /// <returns>The Washing machine program selection</returns>
        public WashingMachineProgrammSelection GetProgrammSelectionFromDto(WA_Programmwahl_Lesen lesen, DeviceState deviceState)
        {
            // Builds a fresh selection and overwrites its properties from the DTO. The table
            // lookups below throw KeyNotFoundException for any protocol value missing from their
            // dictionaries, for example program 120, so one unmapped active value aborts the whole
            // read.
            WashingMachineProgrammSelection selection = new WashingMachineProgrammSelection();
            // The protocol id goes through ProgIdMapping, an identity by number, and the domain
            // enum is widened to Int64 for the property.
            selection.Programm.Value = (Int64)ProgIdMapping[lesen.AktiveParameterInstance.Programm_IDField];
            // Temperature and speed share one support bit field in the supported-parameter block
            // and are read through different members of it. Their active values are translated
            // here through the dictionaries before the helpers see them.
            selection.SpinningSpeed = GenerateSpinningSpeed(lesen.UnterstuetzteParameterInstance.Temperatur_DrehzahlInstance,
                                    SpinningSpeedMapping[lesen.AktiveParameterInstance.DrehzahlField],
                                    GetPossibleSpinningSpeed(lesen.MoeglicheParameterInstance.Drehzahl_BitFieldInstance));
            selection.Temperature = GenerateTemperature(lesen.UnterstuetzteParameterInstance.Temperatur_DrehzahlInstance,
                                    TemperatureMapping[lesen.AktiveParameterInstance.TemperaturField],
                                    GetPossibleTemperatures(lesen.MoeglicheParameterInstance.Temperatur_BitFieldInstance));
            // The active MasterCare option is converted on its own, apart from the list of offered
            // options below.
            selection.MasterCare.Value = GetDomainMasterCare(lesen.AktiveParameterInstance.MastercareField);
            var possValues = new List<MasterCareOption>();
            // Only the first MastercareAnzahlField entries count. Unlike the soiling and cap
            // helpers, there is no length check, so the list must hold at least that many entries
            // or indexing throws. Ohne entries are dropped, so no-MasterCare never appears among
            // the possible values, even though it can be the active value.
            for (var i = 0; i < lesen.MoeglicheParameterInstance.MastercareAnzahlField; i++)
            {
                if (lesen.MoeglicheParameterInstance.MastercareField[i] != WA_MastercareEnum.Ohne)
                    possValues.Add(GetDomainMasterCare(lesen.MoeglicheParameterInstance.MastercareField[i]));
            }
            selection.MasterCare.PossibleValues = possValues;

            // in this case both Containers are supported
            selection.ContainerOne.Detergent = GenerateCanisterDetergent(lesen.UnterstuetzteParameterInstance.AutoDosBehaelter1_AutoDosBehaelter2Instance.AutoDosBehaelter1,
                                                                            deviceState.ZusatzinformationenDataInstance.AutoDosWaschmittelart1_Einstellung_Field);

            // Each container's detergent property takes its support from its own mask and its type
            // from the detergent configured in device state, not from the active parameters.
            selection.ContainerTwo.Detergent = GenerateCanisterDetergent(lesen.UnterstuetzteParameterInstance.AutoDosBehaelter1_AutoDosBehaelter2Instance.AutoDosBehaelter2,
                                                                            deviceState.ZusatzinformationenDataInstance.AutoDosWaschmittelart2_Einstellung_Field);

            // A container counts as selected when its active dosing entry equals the detergent
            // configured on the device. For example, configured Universal with active Keine yields
            // false, and the write path then sends Keine for that container.
            selection.ContainerOne.IsDetergentSelected.Value = (lesen.AktiveParameterInstance.Auto_DOSBehaelter1Field == deviceState.ZusatzinformationenDataInstance.AutoDosWaschmittelart1_Einstellung_Field);
            selection.ContainerTwo.IsDetergentSelected.Value = (lesen.AktiveParameterInstance.Auto_DOSBehaelter2Field == deviceState.ZusatzinformationenDataInstance.AutoDosWaschmittelart2_Einstellung_Field);

            // Detergent Recommendation
            selection.ContainerOne.Recommendation = new DomainPropertyEnum<Int64>(false, true) { Value = (Int64)lesen.WaschmittelempfehlungenInstance.Behaelter1Field };
            // Both recommendations are built not writable but supported, following the isWritable,
            // isSupported constructor order noted in the helpers. They carry the raw protocol
            // number rather than a DetergentAutoMapping translation.
            selection.ContainerTwo.Recommendation = new DomainPropertyEnum<Int64>(false, true) { Value = (Int64)lesen.WaschmittelempfehlungenInstance.Behaelter2Field };

            // GenerateCapDosing takes writability and support from the digits of the cap mask. The
            // possible values set next replace whatever that helper left.
            selection.CapType = GenerateCapDosing(lesen.UnterstuetzteParameterInstance.Verschmutzungsgrad_KapseldosierungInstance.Kapseldosierung,
                                                    lesen.AktiveParameterInstance.KapseldosierungField);
            // set possible values
            selection.CapType.PossibleValues = GeneratePossibleCapTypes(lesen.MoeglicheParameterInstance.KapseldosierungAnzahlField,
                                                    lesen.MoeglicheParameterInstance.KapseldosierungField);

            // Soiling is handed the whole DTO because its helper takes both the mask and the
            // active value from it. Its possible values are then set from the offered list.
            selection.Soiling = GenerateSoilingDegree(lesen);
            // set possible values
            selection.Soiling.PossibleValues = GeneratePossibleSoilingDegrees(lesen.MoeglicheParameterInstance.VerschmutzungsgradAnzahlField,
                                                lesen.MoeglicheParameterInstance.VerschmutzungsgradField);

            // stains
            selection.StainsUniversal = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckFleckenUniversal_FleckFruchtGemueseSaftInstance.FleckFleckenUniversal, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenUniversal);
            // Each stain pairs one member of a two-option support mask with the matching active
            // flag. The flags arrive as EinAusEnum, and only Ein reads as true.
            selection.StainsBlood = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckBlut_FleckColaInstance.FleckBlut, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenBlut);
            selection.StainsCola = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckBlut_FleckColaInstance.FleckCola, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenCola);
            selection.StainsEgg = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckEi_FleckFettInstance.FleckEi, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenEi);
            selection.StainsFat = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckEi_FleckFettInstance.FleckFett, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenFett);
            // StainsJuice reads the fruit-vegetable-juice support member and the
            // fruit-and-vegetable flag, the same flag the write path sets.
            selection.StainsJuice = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckFleckenUniversal_FleckFruchtGemueseSaftInstance.FleckFruchtGemueseSaft, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenFrucht_Gemuese);
            selection.StainsVegetables = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckGemuese_FleckGrasInstance.FleckGemuese, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenGemuese);
            selection.StainsGrass = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckGemuese_FleckGrasInstance.FleckGras, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenGras);
            selection.StainsCoffee = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckKaffee_FleckKakaoInstance.FleckKaffee, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenKaffee);
            selection.StainsCocoa = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckKaffee_FleckKakaoInstance.FleckKakao, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenKakao);
            selection.StainsKetchup = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckKetchup_FleckKragenschmutzInstance.FleckKetchup, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenKetchup);
            selection.StainsCollarSoiling = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckKetchup_FleckKragenschmutzInstance.FleckKragenschmutz, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenKragenschmutz);
            selection.StainsLipStick = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckLippenstift_FleckMakeupInstance.FleckLippenstift, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenLippenstift);
            selection.StainsMakeUp = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckLippenstift_FleckMakeupInstance.FleckMakeup, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenMakeup);
            selection.StainsMayo = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckMayonnaise_FleckObstInstance.FleckMayonnaise, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenMayonnaise);
            selection.StainsFruit = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckMayonnaise_FleckObstInstance.FleckObst, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenObst);
            selection.StainsOilGrease = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckOelSchmiere_FleckRotweinInstance.FleckOelSchmiere, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenOele);
            selection.StainsRedWine = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckOelSchmiere_FleckRotweinInstance.FleckRotwein, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraFleckenRotwein);
            // The last five stains read their active flags from Extras_BitField1Instance, matching
            // where the write path puts them.
            selection.StainsSandSoil = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckSandErde_FleckSchokoladeInstance.FleckSandErde, lesen.AktiveParameterInstance.Extras_BitField1Instance.ExtraFleckenSandundErde);
            selection.StainsChocolate = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckSandErde_FleckSchokoladeInstance.FleckSchokolade, lesen.AktiveParameterInstance.Extras_BitField1Instance.ExtraFleckenSchokolade);
            selection.StainsSweat = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckSchweiss_FleckTeeInstance.FleckSchweiss, lesen.AktiveParameterInstance.Extras_BitField1Instance.ExtraFleckenSchweiss);
            selection.StainsTea = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckSchweiss_FleckTeeInstance.FleckTee, lesen.AktiveParameterInstance.Extras_BitField1Instance.ExtraFleckenTee);
            selection.StainsUrine = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.FleckUrin_Fleck23Instance.FleckUrin, lesen.AktiveParameterInstance.Extras_BitField1Instance.ExtraFleckenUrin);

            // special features
            selection.Intensive = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraSpuelStop_ExtraIntensivInstance.ExtraIntensiv, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraIntensiv);
            // Support masks are shared in pairs, so each special option picks its own member of
            // its pair.
            selection.Eco = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraEco_Extra13Instance.ExtraEco, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraECO);
            selection.ExtreGentle = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraSchonen_ExtraDampfglaettenInstance.ExtraSchonen, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraSchonen);
            selection.ExtraQuiet = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraKeineSeife_ExtraExtraLeiseInstance.ExtraExtraLeise, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraExtraleise);
            // AllergoWash is read from the ExtraKeineSeife support member and flag, the same flag
            // the write path sets for it.
            selection.AllergoWash = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraKeineSeife_ExtraExtraLeiseInstance.ExtraKeineSeife, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraKeineSeife);
            selection.Soaking = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraEinweichen_ExtraVorwaescheInstance.ExtraEinweichen, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraEinweichen);
            selection.ExtraQuick = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraKurz_ExtraWasserPlusInstance.ExtraKurz, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraKurz);
            // RinseHold and Intensive come from the same support mask, each through its own
            // member.
            selection.RinseHold = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraSpuelStop_ExtraIntensivInstance.ExtraSpuelStop, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraSpuelstop);
            selection.PreWash = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraEinweichen_ExtraVorwaescheInstance.ExtraVorwaesche, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraVorwaesche);
            selection.WaterPlus = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraKurz_ExtraWasserPlusInstance.ExtraWasserPlus, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraWasserplus);
            selection.RinsingPlus = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraSpuelenPlus_ExtraStaerkeStopInstance.ExtraSpuelenPlus, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraSpuelenplus);
            // SteamSmoothing shares its mask with ExtraSchonen, which feeds ExtreGentle above.
            selection.SteamSmoothing = GenerateBoolValueBySupportEnum(lesen.UnterstuetzteParameterInstance.ExtraSchonen_ExtraDampfglaettenInstance.ExtraDampfglaetten, lesen.AktiveParameterInstance.Extras_BitField0Instance.ExtraDampfglaetten);

            return selection;
        }
        #endregion

        #region Menu factories

        /// <summary>
        /// Seven protocol options map to their domain counterparts. Anything else, including an
        /// undefined number, returns NO_MASTERCARE instead of throwing.
        /// </summary>
        MasterCareOption GetDomainMasterCare(WA_MastercareEnum mastercareField)
        {
            switch (mastercareField)
            {
                case WA_MastercareEnum.Ohne:
                    return MasterCareOption.NO_MASTERCARE;
                case WA_MastercareEnum.ExtraSchonend_Gentle_:
                    return MasterCareOption.EXTRA_GENTLE;
                case WA_MastercareEnum.ExtraLeise_Silent_:
                    return MasterCareOption.EXTRA_QUIET;
                case WA_MastercareEnum.AllergoWash_Health_:
                    return MasterCareOption.ALLERGOWASH;
                case WA_MastercareEnum.Intensiv_Quick_:
                    return MasterCareOption.INTENSIVE;
                case WA_MastercareEnum.ECO_Eco_:
                    return MasterCareOption.ECO;
                case WA_MastercareEnum.kurz_X_:
                    return MasterCareOption.SHORT;
            }

            return MasterCareOption.NO_MASTERCARE;
        }
        /// <summary>
        /// Walks the first verschmutzungsgradAnzahlField entries and skips indices past the list's
        /// end, so a count larger than the list is tolerated: count 3 with two entries yields two
        /// degrees. Each entry is translated through SoilingDegreeMapping, which throws
        /// KeyNotFoundException if the entry is unmapped. The Int16 result widens to Int64.
        /// </summary>
        List<Int64> GeneratePossibleSoilingDegrees(Int64 verschmutzungsgradAnzahlField, List<WA_VerschmutzungsgradEnum> verschmutzungsgradField)
        {
            var result = new List<Int64>();

            for (int i = 0; i < verschmutzungsgradAnzahlField; i++)
            {
                // Needed because the count field and the list length are separate values in the
                // DTO; indexing past the list would throw.
                if (verschmutzungsgradField.Count > i)
                {
                    result.Add(SoilingDegreeMapping[verschmutzungsgradField[i]]);
                }
            }

            return result;
        }

        /// <summary>
        /// Same count-and-guard walk as the soiling list. Each cap entry goes through GetCapType,
        /// so unknown entries become NoCapsule instead of throwing, and is then passed through
        /// UInt16 to Int64.
        /// </summary>
        List<Int64> GeneratePossibleCapTypes(Int64 kapseldosierungAnzahlField, List<WA_KapseldosierungEnum> kapseldosierungField)
        {
            var result = new List<Int64>();

            for (int i = 0; i < kapseldosierungAnzahlField; i++)
            {
                if (kapseldosierungField.Count > i)
                {
                    result.Add((UInt16)GetCapType(kapseldosierungField[i]));
                }
            }

            return result;
        }

        /// <summary>
        /// Generates TWIN DOS cap Support
        /// </summary>
        /// <param name="capSupport"></param>
        /// <param name="captype"></param>
        /// <returns>TWIN DOS cap DomainProperty</returns>
        DomainPropertyEnum<Int64> GenerateCapDosing(WA_MaskeUnterstuetztEnum capSupport, WA_KapseldosierungEnum captype)
        {
            // The mask's integer value is written in decimal and left-padded to at least four
            // characters, so index 3 is the ones digit and index 2 the tens digit. Value 10 gives
            // "0010": not writable but supported. Value 1 gives "0001": writable and supported.
            // Value 0 gives neither. A value of five digits or more is not truncated, so the
            // indices then no longer address the last two digits.
            var dopString = ((int)capSupport).ToString().PadLeft(4, '0');

            // DomainProperty<T> constructor
            // bool isWritable, bool isSupported, WA_KapseldosierungEnum dtoType, string description
            var result = new DomainPropertyEnum<Int64>(dopString[3] == '1',
                                               dopString[2] == '1' || dopString[3] == '1',
                                               captype,
                                               "TODO"); // Embedded Description
            // actual value 
            result.Value = (UInt16)GetCapType(captype);

            // The returned Value is the GetCapType translation, while the raw protocol enum was
            // passed to the constructor.
            return result;
        }

        /// <summary>
        /// Generates Detergent Support
        /// </summary>
        /// <param name="dosContainerSupport"></param>
        /// <param name="detergentType"></param>
        /// <returns>Canister Detergent DomainProperty</returns>
        DomainPropertyEnum<Int64> GenerateCanisterDetergent(WA_MaskeUnterstuetztEnum dosContainerSupport, WA_WaschmittelArtenEnum detergentType)
        {
            // Same digit decoding as GenerateCapDosing. The raw protocol number goes to the
            // constructor, while Value is the DetergentAutoMapping translation, which throws
            // KeyNotFoundException for a detergent kind outside its twelve keys.
            var dopString = ((int)dosContainerSupport).ToString().PadLeft(4, '0');

            // DomainProperty<T> constructor
            // bool isWritable, bool isSupported, WA_KapseldosierungEnum dtoType, string description
            var result = new DomainPropertyEnum<Int64>(dopString[3] == '1',
                                               dopString[2] == '1' || dopString[3] == '1',
                                               (Int64)detergentType,
                                               "TODO"); // Embedded Description
            // actual value
            result.Value = (Int64)DetergentAutoMapping[detergentType];

            return result;
        }

        /// <summary>
        /// Generates soiling degree support
        /// </summary>
        /// <param name="lesen"></param>
        /// <returns>Soiling degree Uint16 DomainProperty</returns>
        public DomainPropertyEnum<Int64> GenerateSoilingDegree(WA_Programmwahl_Lesen lesen)
        {
            // Same digit decoding, applied to the soiling member of the combined soiling and cap
            // mask. The active degree then becomes 0 to 3 through SoilingDegreeMapping; for
            // example, normal_verschmutzt yields 2.
            var dopString = ((int)lesen.UnterstuetzteParameterInstance.Verschmutzungsgrad_KapseldosierungInstance.Verschmutzungsgrad).ToString().PadLeft(4, '0');

            // DomainProperty<T> constructor
            // bool isWritable, bool isSupported, WA_KapseldosierungEnum dtoType, string description
            var result = new DomainPropertyEnum<Int64>(dopString[3] == '1',
                                               dopString[2] == '1' || dopString[3] == '1',
                                               lesen.AktiveParameterInstance.VerschmutzungsgradField,
                                               "TODO"); // Embedded Description
            // actual value
            result.Value = SoilingDegreeMapping[lesen.AktiveParameterInstance.VerschmutzungsgradField];

            return result;
        }


        /// <summary>
        /// Uses the same digit decoding for writability and support. The value is true only for
        /// Ein, and the default Aus means a caller that omits the flag gets false. For example,
        /// mask value 11 with Ein gives writable, supported and true.
        /// </summary>
        public DomainProperty<bool> GenerateBoolValueBySupportEnum(WA_MaskeUnterstuetztEnum supportedEnum, EinAusEnum onOff = EinAusEnum.Aus)
        {
            var dopString = ((int)supportedEnum).ToString().PadLeft(4, '0');

            // DomainProperty<T> constructor
            // bool isWritable, bool isSupported
            var result = new DomainProperty<bool>(dopString[3] == '1',
                                               dopString[2] == '1' || dopString[3] == '1')
            {
                // actual value
                Value = (onOff == EinAusEnum.Ein)
            };

            return result;
        }

        #endregion
        #region Model Converter Methods

        /// <summary>
        /// Returns the cap type according to the Read DTO type
        /// </summary>
        /// <param name="dtoEnum"></param>
        /// <returns>Cap type from the write DTO</returns>
        CapType GetCapType(WA_KapseldosierungEnum dtoEnum)
        {
            // Four protocol cap kinds map to domain cap types; any other value falls back to
            // NoCapsule, so callers never get an exception from this conversion.
            switch (dtoEnum)
            {
                case WA_KapseldosierungEnum.Keine:
                    return CapType.NoCapsule;
                case WA_KapseldosierungEnum.Waschmittel:
                    return CapType.Detergent;
                case WA_KapseldosierungEnum.Pflegemittel:
                    return CapType.CareDetergent;
                case WA_KapseldosierungEnum.Additiv:
                    return CapType.Additive;
            }

            return CapType.NoCapsule;
        }


        /// <summary>
        /// Generates a list of program IDs for the Domain according to the DTO
        /// </summary>
        /// <param name="lesen"></param>
        /// <returns>List of program Ids</returns>
        public List<Int64> GetProgrammlistFromDto(WA_Programmliste lesen)
        {
            // Each entry of Programm0150Field goes through ProgIdMapping, so an unmapped id such
            // as 120 throws and no list is returned. The result keeps the DTO's order and any
            // duplicates. Each domain id is narrowed to short and then widened into the Int64
            // list.
            List<Int64> result = new List<Int64>();
            foreach (var progId in lesen.ReadInstance.Programm0150Field)
            {
                result.Add((short)ProgIdMapping[progId]);
            }
            return result;
        }

        
        /// <summary>
        /// Builds the temperature property from an active value the caller has already translated
        /// and possible values decoded from the bit field. The dtoType passed to the constructor is
        /// 0 and the description is empty.
        /// </summary>
        DomainPropertyEnum<Temperature> GenerateTemperature(WA_Programmwahl_Lesen.UnterstuetzteParameter.Temperatur_DrehzahlBitField temperatur_DrehzahlInstance,
                                                            Temperature activeTemperature, List<Temperature> possibleValues)
        {
            // Unlike the digit-based helpers, temperature support compares the mask against exact
            // enum members: writable only for Geschrieben, supported for Gelesen or Geschrieben,
            // so a mask equal to neither leaves both false.
            var result = new DomainPropertyEnum<Temperature>(temperatur_DrehzahlInstance.Temperatur == WA_MaskeUnterstuetztEnum.Geschrieben,
                                                        temperatur_DrehzahlInstance.Temperatur == WA_MaskeUnterstuetztEnum.Gelesen || temperatur_DrehzahlInstance.Temperatur == WA_MaskeUnterstuetztEnum.Geschrieben,
                                                        0, "");
            result.Value = activeTemperature;
            result.PossibleValues = possibleValues;

            return result;
        }

        /// <summary>
        /// Applies the same exact-member rule as GenerateTemperature, but to the Drehzahl member of
        /// the shared mask, with dtoType 0 and an empty description.
        /// </summary>
        DomainPropertyEnum<SpinningSpeed> GenerateSpinningSpeed(WA_Programmwahl_Lesen.UnterstuetzteParameter.Temperatur_DrehzahlBitField temperatur_DrehzahlInstance,
                                                                SpinningSpeed activeSpeed, List<SpinningSpeed> possibleValues)
        {
            var result = new DomainPropertyEnum<SpinningSpeed>(temperatur_DrehzahlInstance.Drehzahl == WA_MaskeUnterstuetztEnum.Geschrieben,
                                                                temperatur_DrehzahlInstance.Drehzahl == WA_MaskeUnterstuetztEnum.Gelesen || temperatur_DrehzahlInstance.Drehzahl == WA_MaskeUnterstuetztEnum.Geschrieben,
                                                                0, "");
            result.Value = activeSpeed;
            result.PossibleValues = possibleValues;

            return result;
        }

        /// <summary>
        /// Collects every speed whose bit is exactly 1; any other bit value counts as unset. The
        /// list follows the order of these checks, not ascending speed: NO_SPIN, 900, 400 to 800,
        /// 1600, 1000 to 1400, 2000, 1900, 1800, 1500, 1700. A bit field with D400 and D900 set
        /// therefore yields 900 before 400.
        /// </summary>
        private List<SpinningSpeed> GetPossibleSpinningSpeed(WA_Programmwahl_Lesen.MoeglicheParameter.Drehzahl_BitFieldBitField drehzahl_BitFieldInstance)
        {
            var possibleValues = new List<SpinningSpeed>();

            if (drehzahl_BitFieldInstance.D0 == 1)
                possibleValues.Add(SpinningSpeed.NO_SPIN);
            if (drehzahl_BitFieldInstance.D900 == 1)
                possibleValues.Add(SpinningSpeed._900U_MIN);
            if (drehzahl_BitFieldInstance.D400 == 1)
                possibleValues.Add(SpinningSpeed._400U_MIN);
            if (drehzahl_BitFieldInstance.D500 == 1)
                possibleValues.Add(SpinningSpeed._500U_MIN);
            if (drehzahl_BitFieldInstance.D600 == 1)
                possibleValues.Add(SpinningSpeed._600U_MIN);
            if (drehzahl_BitFieldInstance.D700 == 1)
                possibleValues.Add(SpinningSpeed._700U_MIN);
            if (drehzahl_BitFieldInstance.D800 == 1)
                possibleValues.Add(SpinningSpeed._800U_MIN);
            if (drehzahl_BitFieldInstance.D1600 == 1)
                possibleValues.Add(SpinningSpeed._1600U_MIN);
            if (drehzahl_BitFieldInstance.D1000 == 1)
                possibleValues.Add(SpinningSpeed._1000U_MIN);
            if (drehzahl_BitFieldInstance.D1100 == 1)
                possibleValues.Add(SpinningSpeed._1100U_MIN);
            if (drehzahl_BitFieldInstance.D1200 == 1)
                possibleValues.Add(SpinningSpeed._1200U_MIN);
            if (drehzahl_BitFieldInstance.D1300 == 1)
                possibleValues.Add(SpinningSpeed._1300U_MIN);
            if (drehzahl_BitFieldInstance.D1400 == 1)
                possibleValues.Add(SpinningSpeed._1400U_MIN);
            if (drehzahl_BitFieldInstance.D2000 == 1)
                possibleValues.Add(SpinningSpeed._2000U_MIN);
            if (drehzahl_BitFieldInstance.D1900 == 1)
                possibleValues.Add(SpinningSpeed._1900U_MIN);
            if (drehzahl_BitFieldInstance.D1800 == 1)
                possibleValues.Add(SpinningSpeed._1800U_MIN);
            if (drehzahl_BitFieldInstance.D1500 == 1)
                possibleValues.Add(SpinningSpeed._1500U_MIN);
            if (drehzahl_BitFieldInstance.D1700 == 1)
                possibleValues.Add(SpinningSpeed._1700U_MIN);

            return possibleValues;
        }
     

        /// <summary>
        /// Generates a temperature DTO according to the model enum
        /// </summary>
        /// <param name="value">The temperature model value inleuding the unit that is to be converted into a dto</param>
        /// <returns></returns>
        WA_TemperaturEnum GetTemperaturFromModelEnum(Temperature value)
        {
            // Linear reverse search over the mapping's pairs. Each domain value occurs once, so
            // the first match is the only one; for example, Temperature._30_DEG returns C30.
            foreach(var kv in TemperatureMapping)
            {
                if (kv.Value == value)
                {
                    return kv.Key;
                }
            }

            // A domain temperature with no protocol counterpart ends the conversion here. The
            // exception propagates out of GetSetDTOFromSelectModel.
            throw new KeyNotFoundException("Given value could not be found in Mapping dictionary");
        }

        /// <summary>
        /// Generates a speed DTO according to the model enum
        /// </summary>
        /// <param name="value">The speed model value inleuding the unit that is to be converted into a dto</param>
        /// <returns></returns>
        WA_DrehzahlEnum GetSppedFromModelEnum(SpinningSpeed value)
        {
            // Same linear reverse search over SpinningSpeedMapping; for example, NO_SPIN returns
            // Keine.
            foreach (var kv in SpinningSpeedMapping)
            {
                if (kv.Value == value)
                {
                    return kv.Key;
                }
            }

            // A speed missing from the table aborts building the program call, just as an
            // unmatched temperature does.
            throw new KeyNotFoundException("Given value could not be found in Mapping dictionary");
        }

        /// <summary>
        /// Gets the program Id according to the model enum
        /// </summary>
        /// <param name="selectedProgramm">The model value that is to be converted to a dto</param>
        /// <returns></returns>
        WA_ProgrammIdEnum GetProgFromModelEnum(Int64 selectedProgramm)
        {
            // Casts the domain id straight to the protocol enum and accepts it when that enum
            // declares a member with that number. It checks the enum, not ProgIdMapping, so
            // acceptance here does not depend on the read-side table.
            var id = (WA_ProgrammIdEnum)selectedProgramm;
            if (Enum.IsDefined(typeof(WA_ProgrammIdEnum), id))
            {
                return id;
            }

            // Any id the enum does not declare ends here, even though no dictionary is consulted
            // despite the message.
            throw new KeyNotFoundException("Given key could not be found in Mapping dictionary");
        }

        /// <summary>
        /// Collects every temperature whose bit is exactly 1, in the order of the checks rather
        /// than ascending: Cold, 20, 65 to 95, 60, 25 to 55, then ECO40 and ECO60. A bit field with
        /// only C30 and C90 set yields 90 before 30.
        /// </summary>
        List<Temperature> GetPossibleTemperatures(WA_Programmwahl_Lesen.MoeglicheParameter.Temperatur_BitFieldBitField bitfield)
        {
            var possibleValues = new List<Temperature>();

            if (bitfield.Kalt == 1)
                possibleValues.Add(Temperature.Cold);
            if (bitfield.C20 == 1)
                possibleValues.Add(Temperature._20_DEG);
            if (bitfield.C65 == 1)
                possibleValues.Add(Temperature._65_DEG);
            if (bitfield.C70 == 1)
                possibleValues.Add(Temperature._70_DEG);
            if (bitfield.C75 == 1)
                possibleValues.Add(Temperature._75_DEG);
            if (bitfield.C80 == 1)
                possibleValues.Add(Temperature._80_DEG);
            if (bitfield.C85 == 1)
                possibleValues.Add(Temperature._85_DEG);
            if (bitfield.C90 == 1)
                possibleValues.Add(Temperature._90_DEG);
            if (bitfield.C95 == 1)
                possibleValues.Add(Temperature._95_DEG);
            if (bitfield.C60 == 1)
                possibleValues.Add(Temperature._60_DEG);
            if (bitfield.C25 == 1)
                possibleValues.Add(Temperature._25_DEG);
            if (bitfield.C30 == 1)
                possibleValues.Add(Temperature._30_DEG);
            if (bitfield.C35 == 1)
                possibleValues.Add(Temperature._35_DEG);
            if (bitfield.C40 == 1)
                possibleValues.Add(Temperature._40_DEG);
            if (bitfield.C45 == 1)
                possibleValues.Add(Temperature._45_DEG);
            if (bitfield.C50 == 1)
                possibleValues.Add(Temperature._50_DEG);
            if (bitfield.C55 == 1)
                possibleValues.Add(Temperature._55_DEG);
            if (bitfield.ECO40 == 1)
                possibleValues.Add(Temperature.ECO_40_39_DEG);
            if (bitfield.ECO60 == 1)
                possibleValues.Add(Temperature.ECO_60_59_DEG);

            return possibleValues;
        }

        #endregion


    }
}

/*
 * Translates tumble dryer program data between the device-side DTO types and the
 * TumbleDryerProgrammSelection model, in both directions. On the read side, GetProgrammList fills
 * the offered program numbers from a program-list DTO. GetProgrammFromDto builds a fresh selection
 * from a program-choice DTO, with the program, the residual-moisture options and the extra flags.
 * On the write side, two GetSetDTOFromSelectModel overloads turn a selection into a start-time
 * write object or a program-setting write object; the second checks the device's current program
 * to decide how much to send. Private switch helpers convert the enums name by name and fall back
 * to defaults, while the program-list loop throws on values it does not know. The class has no
 * fields, so each call depends only on its arguments.
 */
using System;
using System.Collections.Generic;
using Dop.Dto.Dop.Dto.TD;
using static Dop.Dto.Dop.Dto.TD.Enumerations;
using static Dop.Dto.Dop.Dto.TD.StartTime;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.ProgrammSelection;

namespace Torrito.Core.DomainMapping.Mapper.Dop
{
    /// <summary>
    /// mapper fpr tumble dryer dops
    /// </summary>
    public class TumbleDryerDopMapper
    {

        /// <summary>
        /// gives a list of possible programms
        /// </summary>
        internal TumbleDryerProgrammSelection GetProgrammList(AppDataProgrammliste_LE_ currentProgLesen, TumbleDryerProgrammSelection selection = null)
        {
            // A caller may pass an existing selection so that only its Programm possible values
            // are replaced and its other settings are kept; without one, a new empty selection is
            // filled.
            if (selection == null)
            {
                // The new selection starts with whatever defaults its constructor gives; only
                // Programm.PossibleValues is set below.
                selection = new TumbleDryerProgrammSelection();
            }

            // Program numbers are collected in the order the DTO lists them; because a plain list
            // is used, a value that appears twice in the source appears twice here.
            var sel = new List<long>();
            // GetConverted yields the device enum values of the offered programs, and each one is
            // translated to a numeric program id by the switch below.
            foreach (var v in currentProgLesen.StatusInstance.ProgrammeField.GetConverted())
            {
                // The switch maps each program by name to a fixed number, so reordering the device
                // enum does not change the numbers produced here.
                switch (v)
                {
                        // The "no program chosen" entry is skipped, so it never appears among the
                        // possible values.
                        case AppDataProgrammwahlProgrammIdEnum.keinProgrammgewaehlt: break;
                        // Regular programs map to the consecutive numbers 1 through 38 in case
                        // order, e.g. Automatik gives 1 and Glaetten gives 38.
                        case AppDataProgrammwahlProgrammIdEnum.Automatik: sel.Add(1); break;
                        case AppDataProgrammwahlProgrammIdEnum.Kochbunt: sel.Add(2); break;
                        case AppDataProgrammwahlProgrammIdEnum.Pflegeleicht: sel.Add(3); break;
                        case AppDataProgrammwahlProgrammIdEnum.Wolle: sel.Add(4); break;
                        case AppDataProgrammwahlProgrammIdEnum.Fein: sel.Add(5); break;
                        case AppDataProgrammwahlProgrammIdEnum.ZeitWarm: sel.Add(6); break;
                        case AppDataProgrammwahlProgrammIdEnum.ZeitKalt: sel.Add(7); break;
                        case AppDataProgrammwahlProgrammIdEnum.Express: sel.Add(8); break;
                        case AppDataProgrammwahlProgrammIdEnum.Baumwolle: sel.Add(9); break;
                        case AppDataProgrammwahlProgrammIdEnum.Schonglaetten: sel.Add(10); break;
                        case AppDataProgrammwahlProgrammIdEnum.Hygiene: sel.Add(11); break;
                        case AppDataProgrammwahlProgrammIdEnum.Impraegnieren: sel.Add(12); break;
                        case AppDataProgrammwahlProgrammIdEnum.Jeans: sel.Add(13); break;
                        case AppDataProgrammwahlProgrammIdEnum.Oberhemden: sel.Add(14); break;
                        case AppDataProgrammwahlProgrammIdEnum.Sport: sel.Add(15); break;
                        case AppDataProgrammwahlProgrammIdEnum.Outdoor: sel.Add(16); break;
                        case AppDataProgrammwahlProgrammIdEnum.Seide: sel.Add(17); break;
                        case AppDataProgrammwahlProgrammIdEnum.Frottier: sel.Add(18); break;
                        case AppDataProgrammwahlProgrammIdEnum.Kopfkissen: sel.Add(19); break;
                        case AppDataProgrammwahlProgrammIdEnum.KopfkissenGross: sel.Add(20); break;
                        case AppDataProgrammwahlProgrammIdEnum.KopfkissenSensitiv: sel.Add(21); break;
                        case AppDataProgrammwahlProgrammIdEnum.KorbKochbunt: sel.Add(22); break;
                        case AppDataProgrammwahlProgrammIdEnum.KorbKochbuntSensitiv: sel.Add(23); break;
                        case AppDataProgrammwahlProgrammIdEnum.Befeuchten: sel.Add(24); break;
                        case AppDataProgrammwahlProgrammIdEnum.GuteNacht: sel.Add(25); break;
                        case AppDataProgrammwahlProgrammIdEnum.BaumwollePRO: sel.Add(26); break;
                        case AppDataProgrammwahlProgrammIdEnum.Kochbunt40_Prozent: sel.Add(27); break;
                        case AppDataProgrammwahlProgrammIdEnum.Kochbunt25_Prozent: sel.Add(28); break;
                        case AppDataProgrammwahlProgrammIdEnum.Pflegeleicht25_Prozent: sel.Add(29); break;
                        case AppDataProgrammwahlProgrammIdEnum.BettwareSynthetik: sel.Add(30); break;
                        case AppDataProgrammwahlProgrammIdEnum.BettwareDaunen: sel.Add(31); break;
                        case AppDataProgrammwahlProgrammIdEnum.Microfaser: sel.Add(32); break;
                        case AppDataProgrammwahlProgrammIdEnum.WetCareIntensive: sel.Add(33); break;
                        case AppDataProgrammwahlProgrammIdEnum.WetCareSensitive: sel.Add(34); break;
                        case AppDataProgrammwahlProgrammIdEnum.WetCareSeide: sel.Add(35); break;
                        case AppDataProgrammwahlProgrammIdEnum.Großtextilien: sel.Add(36); break;
                        case AppDataProgrammwahlProgrammIdEnum.Reaktivieren: sel.Add(37); break;
                        case AppDataProgrammwahlProgrammIdEnum.Glaetten: sel.Add(38); break;
                        // The five Betreiberprogramm entries use the block 6500 to 6504, e.g.
                        // Betreiberprogramm3 gives 6502.
                        case AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm1: sel.Add(6500); break;
                        case AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm2: sel.Add(6501); break;
                        case AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm3: sel.Add(6502); break;
                        case AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm4: sel.Add(6503); break;
                        case AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm5: sel.Add(6504); break;
                        // Verbrauchertest, Bandende and EMV_Testprogramm take 32768 to 32770, and
                        // Multiartikel below takes 65532.
                        case AppDataProgrammwahlProgrammIdEnum.Verbrauchertest: sel.Add(32768); break;
                        case AppDataProgrammwahlProgrammIdEnum.Bandende: sel.Add(32769); break;
                        case AppDataProgrammwahlProgrammIdEnum.EMV_Testprogramm: sel.Add(32770); break;
                        case AppDataProgrammwahlProgrammIdEnum.Multiartikel: sel.Add(65532); break;
                        // A value without a case aborts the whole call before anything is
                        // assigned, so the selection keeps its previous possible values; each new
                        // device enum value needs its own case here.
                        default:
                            throw new ArgumentOutOfRangeException();
                }
            }
            // The list replaces any earlier possible values rather than being appended to them; a
            // device list that is empty, or that holds only "no program chosen", leaves an empty
            // list.
            selection.Programm.PossibleValues = sel;
            // The same instance that was passed in, or the newly created one, is returned, so a
            // caller that passed a selection can also ignore the return value.
            return selection;
        }

        /// <summary>
        /// Builds the start-time write object with StrukturVersion fixed at 1. Only the Hours and
        /// Minutes components of StartTime.Value are sent, each narrowed to short; any other part
        /// of the value is not carried over.
        /// </summary>
        internal StartTimeWriteObject GetSetDTOFromSelectModel(TumbleDryerProgrammSelection dryerSettings)
        {
            // The object is created and filled in one initializer; no check is made on the
            // selection before its start time is read.
            return new StartTimeWriteObject()
            {
                StrukturVersion = 1,
                Stunden = (short)dryerSettings.StartTime.Value.Hours,
                Minuten = (short)dryerSettings.StartTime.Value.Minutes
            };
        }

        /// <summary>
        /// Builds a new selection from a program-choice read DTO: the offered residual-moisture
        /// levels, the current program, the current moisture level and each extra option flag.
        /// </summary>
        internal TumbleDryerProgrammSelection GetProgrammFromDto(AppDataProgrammwahlLesen_LE_ progResult)
        {
            // A fresh selection is always created here, unlike GetProgrammList, so no earlier
            // state is carried over.
            var sel = new TumbleDryerProgrammSelection();
            // Only the first OptionenRestfeuchteStufenAnzahlField entries of the level array are
            // read, so the count field and not the array length decides how many levels are
            // offered; a count of zero leaves the possible values empty.
            for (var i = 0; i < progResult.StatusInstance.OptionenRestfeuchteStufenAnzahlField; i++)
            {
                // Each level goes through GetResidualMoistureFromDto, so device levels without a
                // case show up as None and can add None more than once.
                sel.ResidualMoisture.PossibleValues.Add(GetResidualMoistureFromDto(progResult.StatusInstance.OptionenRestfeuchteStufenField[i]));
            }
            
            // The program is stored as the numeric value of the device enum, cast straight to long
            // instead of going through a name mapping such as GetModelProgramByDto.
            sel.Programm.Value = (long)progResult.StatusInstance.Programm_IDField;
            // The current level uses the same mapping as the offered levels, so an unknown device
            // level reads as None.
            sel.ResidualMoisture.Value = GetResidualMoistureFromDto(progResult.StatusInstance.RestfeuchteStufeField);
            // Each extra reads as true only when its DTO field is exactly Ein; Aus or any other
            // value reads as false.
            sel.ExtraEco.Value = progResult.StatusInstance.ExtraEcoField == EinAusEnum.Ein;
            sel.ExtraShort.Value = progResult.StatusInstance.ExtraKurzField == EinAusEnum.Ein;
            sel.ExtraGentle.Value = progResult.StatusInstance.ExtraSchonenField == EinAusEnum.Ein;
            sel.ExtraHygiene.Value = progResult.StatusInstance.ExtraHygieneField == EinAusEnum.Ein;
            sel.ExtraRefresh.Value = progResult.StatusInstance.ExtraAuffrischenField == EinAusEnum.Ein;
            sel.ExtraAntiCrease.Value = progResult.StatusInstance.ExtraKnitterschutzField == EinAusEnum.Ein;
            sel.ExtraAutomaticLoadControl.Value = progResult.StatusInstance.ExtraMengenautomatikField == EinAusEnum.Ein;
            // The returned selection has no possible program values set here; GetProgrammList
            // fills those separately.
            return sel;
        }

        /// <summary>
        /// Maps device residual-moisture levels to model levels by name.
        /// </summary>
        private ResidualMoistureLevel GetResidualMoistureFromDto(AppDataProgrammwahlRestfeuchtestufeEnum residualmoistureValue)
        {
            // Keine and any value without a case both give None, so the caller cannot tell an
            // unknown level from no level.
            switch (residualmoistureValue)
            {

                case AppDataProgrammwahlRestfeuchtestufeEnum.SchranktrockenPlus: return ResidualMoistureLevel.ClosetDryPlus;
                case AppDataProgrammwahlRestfeuchtestufeEnum.Extratrocken: return ResidualMoistureLevel.ExtraDry;
                case AppDataProgrammwahlRestfeuchtestufeEnum.Schranktrocken: return ResidualMoistureLevel.ClosetDry;
                case AppDataProgrammwahlRestfeuchtestufeEnum.Leichttrocken: return ResidualMoistureLevel.SlightlyDry;
                case AppDataProgrammwahlRestfeuchtestufeEnum.Buegelfeucht1: return ResidualMoistureLevel.IronHumid1;
                case AppDataProgrammwahlRestfeuchtestufeEnum.Buegelfeucht2: return ResidualMoistureLevel.IronHumid2;
                case AppDataProgrammwahlRestfeuchtestufeEnum.Mangelfeucht: return ResidualMoistureLevel.MangelHumid;
                case AppDataProgrammwahlRestfeuchtestufeEnum.Keine: return ResidualMoistureLevel.None;
                default: return ResidualMoistureLevel.None;
            }
        }
        
        /// <summary>
        /// Maps a device program enum to the model program enum case by case with identical names.
        /// A value without a case becomes keinProgrammgewaehlt instead of throwing, unlike the list
        /// mapping in GetProgrammList.
        /// </summary>
        private TumbleDryerProgrammId GetModelProgramByDto(AppDataProgrammwahlProgrammIdEnum programm_IDField)
        {
            switch (programm_IDField)
            {
                case AppDataProgrammwahlProgrammIdEnum.keinProgrammgewaehlt: return TumbleDryerProgrammId.keinProgrammgewaehlt;
                case AppDataProgrammwahlProgrammIdEnum.Automatik: return TumbleDryerProgrammId.Automatik;
                case AppDataProgrammwahlProgrammIdEnum.Kochbunt: return TumbleDryerProgrammId.Kochbunt;
                case AppDataProgrammwahlProgrammIdEnum.Pflegeleicht: return TumbleDryerProgrammId.Pflegeleicht;
                case AppDataProgrammwahlProgrammIdEnum.Wolle: return TumbleDryerProgrammId.Wolle;
                case AppDataProgrammwahlProgrammIdEnum.Fein: return TumbleDryerProgrammId.Fein;
                case AppDataProgrammwahlProgrammIdEnum.ZeitWarm: return TumbleDryerProgrammId.ZeitWarm;
                case AppDataProgrammwahlProgrammIdEnum.ZeitKalt: return TumbleDryerProgrammId.ZeitKalt;
                case AppDataProgrammwahlProgrammIdEnum.Express: return TumbleDryerProgrammId.Express;
                case AppDataProgrammwahlProgrammIdEnum.Baumwolle: return TumbleDryerProgrammId.Baumwolle;
                case AppDataProgrammwahlProgrammIdEnum.Schonglaetten: return TumbleDryerProgrammId.Schonglaetten;
                case AppDataProgrammwahlProgrammIdEnum.Hygiene: return TumbleDryerProgrammId.Hygiene;
                case AppDataProgrammwahlProgrammIdEnum.Impraegnieren: return TumbleDryerProgrammId.Impraegnieren;
                case AppDataProgrammwahlProgrammIdEnum.Jeans: return TumbleDryerProgrammId.Jeans;
                case AppDataProgrammwahlProgrammIdEnum.Oberhemden: return TumbleDryerProgrammId.Oberhemden;
                case AppDataProgrammwahlProgrammIdEnum.Sport: return TumbleDryerProgrammId.Sport;
                case AppDataProgrammwahlProgrammIdEnum.Outdoor: return TumbleDryerProgrammId.Outdoor;
                case AppDataProgrammwahlProgrammIdEnum.Seide: return TumbleDryerProgrammId.Seide;
                case AppDataProgrammwahlProgrammIdEnum.Frottier: return TumbleDryerProgrammId.Frottier;
                case AppDataProgrammwahlProgrammIdEnum.Kopfkissen: return TumbleDryerProgrammId.Kopfkissen;
                case AppDataProgrammwahlProgrammIdEnum.KopfkissenGross: return TumbleDryerProgrammId.KopfkissenGross;
                case AppDataProgrammwahlProgrammIdEnum.KopfkissenSensitiv: return TumbleDryerProgrammId.KopfkissenSensitiv;
                case AppDataProgrammwahlProgrammIdEnum.KorbKochbunt: return TumbleDryerProgrammId.KorbKochbunt;
                case AppDataProgrammwahlProgrammIdEnum.KorbKochbuntSensitiv: return TumbleDryerProgrammId.KorbKochbuntSensitiv;
                case AppDataProgrammwahlProgrammIdEnum.Befeuchten: return TumbleDryerProgrammId.Befeuchten;
                case AppDataProgrammwahlProgrammIdEnum.GuteNacht: return TumbleDryerProgrammId.GuteNacht;
                case AppDataProgrammwahlProgrammIdEnum.BaumwollePRO: return TumbleDryerProgrammId.BaumwollePRO;
                case AppDataProgrammwahlProgrammIdEnum.Kochbunt40_Prozent: return TumbleDryerProgrammId.Kochbunt40_Prozent;
                case AppDataProgrammwahlProgrammIdEnum.Kochbunt25_Prozent: return TumbleDryerProgrammId.Kochbunt25_Prozent;
                case AppDataProgrammwahlProgrammIdEnum.Pflegeleicht25_Prozent: return TumbleDryerProgrammId.Pflegeleicht25_Prozent;
                case AppDataProgrammwahlProgrammIdEnum.BettwareSynthetik: return TumbleDryerProgrammId.BettwareSynthetik;
                case AppDataProgrammwahlProgrammIdEnum.BettwareDaunen: return TumbleDryerProgrammId.BettwareDaunen;
                case AppDataProgrammwahlProgrammIdEnum.Microfaser: return TumbleDryerProgrammId.Microfaser;
                case AppDataProgrammwahlProgrammIdEnum.WetCareIntensive: return TumbleDryerProgrammId.WetCareIntensive;
                case AppDataProgrammwahlProgrammIdEnum.WetCareSensitive: return TumbleDryerProgrammId.WetCareSensitive;
                case AppDataProgrammwahlProgrammIdEnum.WetCareSeide: return TumbleDryerProgrammId.WetCareSeide;
                case AppDataProgrammwahlProgrammIdEnum.Großtextilien: return TumbleDryerProgrammId.Großtextilien;
                case AppDataProgrammwahlProgrammIdEnum.Reaktivieren: return TumbleDryerProgrammId.Reaktivieren;
                case AppDataProgrammwahlProgrammIdEnum.Glaetten: return TumbleDryerProgrammId.Glaetten;
                case AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm1: return TumbleDryerProgrammId.Betreiberprogramm1;
                case AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm2: return TumbleDryerProgrammId.Betreiberprogramm2;
                case AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm3: return TumbleDryerProgrammId.Betreiberprogramm3;
                case AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm4: return TumbleDryerProgrammId.Betreiberprogramm4;
                case AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm5: return TumbleDryerProgrammId.Betreiberprogramm5;
                case AppDataProgrammwahlProgrammIdEnum.Verbrauchertest: return TumbleDryerProgrammId.Verbrauchertest;
                case AppDataProgrammwahlProgrammIdEnum.Bandende: return TumbleDryerProgrammId.Bandende;
                case AppDataProgrammwahlProgrammIdEnum.EMV_Testprogramm: return TumbleDryerProgrammId.EMV_Testprogramm;
                case AppDataProgrammwahlProgrammIdEnum.Multiartikel: return TumbleDryerProgrammId.Multiartikel;
                // The fallback means a new device program that is missing here quietly reads as no
                // program chosen.
                default: return TumbleDryerProgrammId.keinProgrammgewaehlt;
            }
        }

        /// <summary>
        /// Builds the program-setting write object. The program id is always set, but the duration,
        /// extras and moisture level are filled only when the requested program matches the one the
        /// device reports now. When the program changes, only the program id is sent and the other
        /// fields stay at their defaults.
        /// </summary>
        internal AppDataProgrammwahlSetzen_LE_.SettingWriteObject GetSetDTOFromSelectModel(TumbleDryerProgrammSelection dryerSettings, Device currentDevice)
        {
            // A new write object is created on each call, so fields skipped by the early return
            // keep the object's default values.
            var setting = new AppDataProgrammwahlSetzen_LE_.SettingWriteObject();
            // The version is the enum value Aktuell, whereas the start-time object uses the
            // literal 1.
            setting.StrukturVersion = VersionEnum.Aktuell;
            // GetDtoProgramm turns the model's long id into the device enum; ids it does not know
            // become keinProgrammgewaehlt.
            setting.Programm_ID = this.GetDtoProgramm(dryerSettings.Programm.Value);
            // This stays 0 when the device reports no positive program id.
            int currentProgram = 0;

            if (currentDevice.DeviceState.ProgramId >0)
            {
                // The id is cast to int first and then divided by ten in integer arithmetic to
                // compare with the DTO program number, e.g. a ProgramId of 30 or of 35 both give
                // 3.
                currentProgram = (int)currentDevice.DeviceState.ProgramId/10;
            }

            // The numeric value of the device enum is compared with the derived current program; a
            // device without a positive id is compared against 0.
            if ((int)setting.Programm_ID != currentProgram)
            {
                // The early return leaves only StrukturVersion and Programm_ID set.
                return setting;
            }

            // A zero duration leaves Trockenzeit at its default, so zero is never written
            // explicitly.
            if (dryerSettings.SetDuration.Value != TimeSpan.Zero)
            {
                // Only whole minutes are sent, because the cast truncates TotalMinutes, e.g. 1 h
                // 30 min 40 s gives 90.
                setting.Trockenzeit = (UInt16)dryerSettings.SetDuration.Value.TotalMinutes;
            }
            
            // Each flag is sent as Ein when true and Aus otherwise, mirroring how
            // GetProgrammFromDto reads them.
            setting.ExtraEco = boolToEinAusEnum(dryerSettings.ExtraEco.Value);
            setting.ExtraAuffrischen = boolToEinAusEnum(dryerSettings.ExtraRefresh.Value);
            setting.ExtraHygiene = boolToEinAusEnum(dryerSettings.ExtraHygiene.Value);
            setting.ExtraKnitterschutz = boolToEinAusEnum(dryerSettings.ExtraAntiCrease.Value);
            setting.ExtraKurz = boolToEinAusEnum(dryerSettings.ExtraShort.Value);
            setting.ExtraMengenautomatik = boolToEinAusEnum(dryerSettings.ExtraAutomaticLoadControl.Value);
            setting.ExtraSchonen = boolToEinAusEnum(dryerSettings.ExtraGentle.Value);
            // The moisture level uses the reverse of GetResidualMoistureFromDto, and model values
            // without a case are sent as Keine.
            setting.RestfeuchteStufe = this.GetResidualMoistureDtoByModel(dryerSettings.ResidualMoisture.Value);

            // Reaching here means every field set above came from the selection, alongside the
            // program id.
            return setting;
        }

        /// <summary>
        /// This is the inverse of GetResidualMoistureFromDto; None and any model value without a
        /// case both give Keine.
        /// </summary>
        private AppDataProgrammwahlRestfeuchtestufeEnum GetResidualMoistureDtoByModel(ResidualMoistureLevel residualValue)
        {
            switch (residualValue)
            {
                case ResidualMoistureLevel.None: return AppDataProgrammwahlRestfeuchtestufeEnum.Keine;
                case ResidualMoistureLevel.ClosetDryPlus: return AppDataProgrammwahlRestfeuchtestufeEnum.SchranktrockenPlus;
                case ResidualMoistureLevel.ExtraDry: return AppDataProgrammwahlRestfeuchtestufeEnum.Extratrocken;
                case ResidualMoistureLevel.ClosetDry: return AppDataProgrammwahlRestfeuchtestufeEnum.Schranktrocken;
                case ResidualMoistureLevel.SlightlyDry: return AppDataProgrammwahlRestfeuchtestufeEnum.Leichttrocken;
                case ResidualMoistureLevel.IronHumid1: return AppDataProgrammwahlRestfeuchtestufeEnum.Buegelfeucht1;
                case ResidualMoistureLevel.IronHumid2: return AppDataProgrammwahlRestfeuchtestufeEnum.Buegelfeucht2;
                case ResidualMoistureLevel.MangelHumid: return AppDataProgrammwahlRestfeuchtestufeEnum.Mangelfeucht;
                default: return AppDataProgrammwahlRestfeuchtestufeEnum.Keine;
            }
        }
        /// <summary>
        /// The long id is cast to TumbleDryerProgrammId and then mapped by name to the device enum.
        /// </summary>
        private AppDataProgrammwahlProgrammIdEnum GetDtoProgramm(long modelId)
        {
            // A number that matches no case, including any id the model enum does not name, falls
            // to the default branch.
            switch ((TumbleDryerProgrammId)modelId)
            {
                case TumbleDryerProgrammId.keinProgrammgewaehlt: return AppDataProgrammwahlProgrammIdEnum.keinProgrammgewaehlt;
                case TumbleDryerProgrammId.Automatik: return AppDataProgrammwahlProgrammIdEnum.Automatik;
                case TumbleDryerProgrammId.Kochbunt: return AppDataProgrammwahlProgrammIdEnum.Kochbunt;
                case TumbleDryerProgrammId.Pflegeleicht: return AppDataProgrammwahlProgrammIdEnum.Pflegeleicht;
                case TumbleDryerProgrammId.Wolle: return AppDataProgrammwahlProgrammIdEnum.Wolle;
                case TumbleDryerProgrammId.Fein: return AppDataProgrammwahlProgrammIdEnum.Fein;
                case TumbleDryerProgrammId.ZeitWarm: return AppDataProgrammwahlProgrammIdEnum.ZeitWarm;
                case TumbleDryerProgrammId.ZeitKalt: return AppDataProgrammwahlProgrammIdEnum.ZeitKalt;
                case TumbleDryerProgrammId.Express: return AppDataProgrammwahlProgrammIdEnum.Express;
                case TumbleDryerProgrammId.Baumwolle: return AppDataProgrammwahlProgrammIdEnum.Baumwolle;
                case TumbleDryerProgrammId.Schonglaetten: return AppDataProgrammwahlProgrammIdEnum.Schonglaetten;
                case TumbleDryerProgrammId.Hygiene: return AppDataProgrammwahlProgrammIdEnum.Hygiene;
                case TumbleDryerProgrammId.Impraegnieren: return AppDataProgrammwahlProgrammIdEnum.Impraegnieren;
                case TumbleDryerProgrammId.Jeans: return AppDataProgrammwahlProgrammIdEnum.Jeans;
                case TumbleDryerProgrammId.Oberhemden: return AppDataProgrammwahlProgrammIdEnum.Oberhemden;
                case TumbleDryerProgrammId.Sport: return AppDataProgrammwahlProgrammIdEnum.Sport;
                case TumbleDryerProgrammId.Outdoor: return AppDataProgrammwahlProgrammIdEnum.Outdoor;
                case TumbleDryerProgrammId.Seide: return AppDataProgrammwahlProgrammIdEnum.Seide;
                case TumbleDryerProgrammId.Frottier: return AppDataProgrammwahlProgrammIdEnum.Frottier;
                case TumbleDryerProgrammId.Kopfkissen: return AppDataProgrammwahlProgrammIdEnum.Kopfkissen;
                case TumbleDryerProgrammId.KopfkissenGross: return AppDataProgrammwahlProgrammIdEnum.KopfkissenGross;
                case TumbleDryerProgrammId.KopfkissenSensitiv: return AppDataProgrammwahlProgrammIdEnum.KopfkissenSensitiv;
                case TumbleDryerProgrammId.KorbKochbunt: return AppDataProgrammwahlProgrammIdEnum.KorbKochbunt;
                case TumbleDryerProgrammId.KorbKochbuntSensitiv: return AppDataProgrammwahlProgrammIdEnum.KorbKochbuntSensitiv;
                case TumbleDryerProgrammId.Befeuchten: return AppDataProgrammwahlProgrammIdEnum.Befeuchten;
                case TumbleDryerProgrammId.GuteNacht: return AppDataProgrammwahlProgrammIdEnum.GuteNacht;
                case TumbleDryerProgrammId.BaumwollePRO: return AppDataProgrammwahlProgrammIdEnum.BaumwollePRO;
                case TumbleDryerProgrammId.Kochbunt40_Prozent: return AppDataProgrammwahlProgrammIdEnum.Kochbunt40_Prozent;
                case TumbleDryerProgrammId.Kochbunt25_Prozent: return AppDataProgrammwahlProgrammIdEnum.Kochbunt25_Prozent;
                case TumbleDryerProgrammId.Pflegeleicht25_Prozent: return AppDataProgrammwahlProgrammIdEnum.Pflegeleicht25_Prozent;
                case TumbleDryerProgrammId.BettwareSynthetik: return AppDataProgrammwahlProgrammIdEnum.BettwareSynthetik;
                case TumbleDryerProgrammId.BettwareDaunen: return AppDataProgrammwahlProgrammIdEnum.BettwareDaunen;
                case TumbleDryerProgrammId.Microfaser: return AppDataProgrammwahlProgrammIdEnum.Microfaser;
                case TumbleDryerProgrammId.WetCareIntensive: return AppDataProgrammwahlProgrammIdEnum.WetCareIntensive;
                case TumbleDryerProgrammId.WetCareSensitive: return AppDataProgrammwahlProgrammIdEnum.WetCareSensitive;
                case TumbleDryerProgrammId.WetCareSeide: return AppDataProgrammwahlProgrammIdEnum.WetCareSeide;
                case TumbleDryerProgrammId.Großtextilien: return AppDataProgrammwahlProgrammIdEnum.Großtextilien;
                case TumbleDryerProgrammId.Reaktivieren: return AppDataProgrammwahlProgrammIdEnum.Reaktivieren;
                case TumbleDryerProgrammId.Glaetten: return AppDataProgrammwahlProgrammIdEnum.Glaetten;
                case TumbleDryerProgrammId.Betreiberprogramm1: return AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm1;
                case TumbleDryerProgrammId.Betreiberprogramm2: return AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm2;
                case TumbleDryerProgrammId.Betreiberprogramm3: return AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm3;
                case TumbleDryerProgrammId.Betreiberprogramm4: return AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm4;
                case TumbleDryerProgrammId.Betreiberprogramm5: return AppDataProgrammwahlProgrammIdEnum.Betreiberprogramm5;
                case TumbleDryerProgrammId.Verbrauchertest: return AppDataProgrammwahlProgrammIdEnum.Verbrauchertest;
                case TumbleDryerProgrammId.Bandende: return AppDataProgrammwahlProgrammIdEnum.Bandende;
                case TumbleDryerProgrammId.EMV_Testprogramm: return AppDataProgrammwahlProgrammIdEnum.EMV_Testprogramm;
                case TumbleDryerProgrammId.Multiartikel: return AppDataProgrammwahlProgrammIdEnum.Multiartikel;
                // Unknown ids become keinProgrammgewaehlt instead of throwing, so a wrong id is
                // sent as no program rather than reported.
                default: return AppDataProgrammwahlProgrammIdEnum.keinProgrammgewaehlt;
            }
        }

        /// <summary>
        /// Converts a flag to the device on/off enum: true gives Ein and false gives Aus.
        /// </summary>
        private EinAusEnum boolToEinAusEnum(bool selection)
        {
            if (selection)
                return EinAusEnum.Ein;
            return EinAusEnum.Aus;
        }
    }
}

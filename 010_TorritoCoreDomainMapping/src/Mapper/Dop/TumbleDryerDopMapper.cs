using System;
using System.Collections.Generic;
using Dop.Dto.Dop.Dto.TD;
using Dop.Dto.Dop.Dto.TD.Enumerations;
using Dop.Dto.Dop.Dto.TD.StartTime;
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
            // Callers may pass an existing selection so that only its list of possible programs is
            // replaced and its other settings are kept; without one, a fresh selection is created.
            if (selection == null)
            {
                selection = new TumbleDryerProgrammSelection();
            }

            // The list is built up in full first and then assigned once, so any earlier
            // PossibleValues are replaced rather than added to.
            var sel = new List<long>();
            // The values are added in the order the device reports them, and duplicates are kept
            // as they are.
            foreach (var v in currentProgLesen.StatusInstance.ProgrammeField.GetConverted())
            {
                // Each device program is turned into the numeric id the model uses for Programm.
                // GetDtoProgramm turns such a number back into a device program by casting it to
                // TumbleDryerProgrammId, so a number added here has to be one that cast can map.
                switch (v)
                {
                        // The "no program selected" entry is not offered as a choice, so it is
                        // left out of the list.
                        case AppDataProgrammwahlProgrammIdEnum.SchleuderngangKeineProgrammwahl: break;
                        case AppDataProgrammwahlProgrammIdEnum.Baumwolle: sel.Add(1); break;
                        case AppDataProgrammwahlProgrammIdEnum.Gemixt: sel.Add(2); break;
                        case AppDataProgrammwahlProgrammIdEnum.Pflegeleicht: sel.Add(3); break;
                        case AppDataProgrammwahlProgrammIdEnum.Pflegeleicht_Plus: sel.Add(4); break;
                        case AppDataProgrammwahlProgrammIdEnum.Wolle: sel.Add(5); break;
                        case AppDataProgrammwahlProgrammIdEnum.Spezial: sel.Add(6); break;
                        case AppDataProgrammwahlProgrammIdEnum.Spezial_Plus: sel.Add(7); break;
                        case AppDataProgrammwahlProgrammIdEnum.Abends: sel.Add(8); break;
                        case AppDataProgrammwahlProgrammIdEnum.Ruecklauf: sel.Add(9); break;
                        case AppDataProgrammwahlProgrammIdEnum.Hemden: sel.Add(10); break;
                        case AppDataProgrammwahlProgrammIdEnum.Stueckgut: sel.Add(11); break;
                        case AppDataProgrammwahlProgrammIdEnum.Softtrocknen: sel.Add(12); break;
                        case AppDataProgrammwahlProgrammIdEnum.Gefrorenes_Waesche: sel.Add(13); break;
                        case AppDataProgrammwahlProgrammIdEnum.Mangelfertig: sel.Add(14); break;
                        case AppDataProgrammwahlProgrammIdEnum.Auffrischen: sel.Add(15); break;
                        case AppDataProgrammwahlProgrammIdEnum.Schraenkchentrocken: sel.Add(16); break;
                        case AppDataProgrammwahlProgrammIdEnum.Buegelfertig: sel.Add(17); break;
                        case AppDataProgrammwahlProgrammIdEnum.Buegelfertig_Plus: sel.Add(18); break;
                        case AppDataProgrammwahlProgrammIdEnum.Buegelfeucht: sel.Add(19); break;
                        case AppDataProgrammwahlProgrammIdEnum.Buegelfeucht_Plus: sel.Add(20); break;
                        case AppDataProgrammwahlProgrammIdEnum.Sport_Outdoor: sel.Add(21); break;
                        case AppDataProgrammwahlProgrammIdEnum.Sport_Outdoor_Plus: sel.Add(22); break;
                        case AppDataProgrammwahlProgrammIdEnum.Fein_Intensiv: sel.Add(23); break;
                        case AppDataProgrammwahlProgrammIdEnum.Fein_Intensiv_Plus: sel.Add(24); break;
                        case AppDataProgrammwahlProgrammIdEnum.Intensive_Plus: sel.Add(25); break;
                        case AppDataProgrammwahlProgrammIdEnum.Fein_Schonen: sel.Add(26); break;
                        case AppDataProgrammwahlProgrammIdEnum.Fein_Schonen_Plus: sel.Add(27); break;
                        case AppDataProgrammwahlProgrammIdEnum.Duenne_Waesche: sel.Add(28); break;
                        case AppDataProgrammwahlProgrammIdEnum.Duenne_Waesche_Plus: sel.Add(29); break;
                        case AppDataProgrammwahlProgrammIdEnum.Delikat: sel.Add(30); break;
                        case AppDataProgrammwahlProgrammIdEnum.Delikat_Plus: sel.Add(31); break;
                        case AppDataProgrammwahlProgrammIdEnum.Nachttemperatur: sel.Add(32); break;
                        case AppDataProgrammwahlProgrammIdEnum.Super_40_Min: sel.Add(33); break;
                        case AppDataProgrammwahlProgrammIdEnum.Super_40_Min_Plus: sel.Add(34); break;
                        case AppDataProgrammwahlProgrammIdEnum.Warm_Lueften: sel.Add(35); break;
                        case AppDataProgrammwahlProgrammIdEnum.Waesche_Daempfen: sel.Add(36); break;
                        case AppDataProgrammwahlProgrammIdEnum.Waesche_Daempfen_Plus: sel.Add(37); break;
                        case AppDataProgrammwahlProgrammIdEnum.Pflege: sel.Add(38); break;
                        // Ids from 6500 upward, 32768 upward and 65532 are kept exactly as they
                        // are listed here. They are not part of the run 1 to 38 above.
                        case AppDataProgrammwahlProgrammIdEnum.Endlos_Befuellen: sel.Add(6500); break;
                        case AppDataProgrammwahlProgrammIdEnum.Endlos_Waehlen: sel.Add(6501); break;
                        case AppDataProgrammwahlProgrammIdEnum.Dauerbetrieb_Dampf: sel.Add(6502); break;
                        case AppDataProgrammwahlProgrammIdEnum.Trocknen_Lueftung_Kalt: sel.Add(6503); break;
                        case AppDataProgrammwahlProgrammIdEnum.Trocknen_Lueftung_Warm: sel.Add(6504); break;
                        case AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm: sel.Add(32768); break;
                        case AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm1: sel.Add(32769); break;
                        case AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm2: sel.Add(32770); break;
                        case AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm_setzen: sel.Add(65532); break;
                        // Any device value without a case here aborts the whole list with an
                        // exception, so a new device program needs a case before a device can
                        // report it.
                        default:
                            throw new ArgumentOutOfRangeException();
                }
            }
            selection.Programm.PossibleValues = sel;
            return selection;
        }

        /// <summary>
        /// Builds the start time command from the selection. Only the hour and minute parts of the
        /// TimeSpan are sent, and whole days are dropped. For example, 1.02:30:00 gives Stunden 2
        /// and Minuten 30.
        /// </summary>
        internal StartTimeWriteObject GetSetDTOFromSelectModel(TumbleDryerProgrammSelection dryerSettings)
        {
            return new StartTimeWriteObject()
            {
                StrukturVersion = 1,
                Stunden = (short)dryerSettings.StartTime.Value.Hours,
                Minuten = (short)dryerSettings.StartTime.Value.Minutes
            };
        }

        /// <summary>
        /// Reads the device's current program state into a new selection, covering the program, the
        /// moisture levels on offer with the one in use, and the on or off state of each extra.
        /// </summary>
        internal TumbleDryerProgrammSelection GetProgrammFromDto(AppDataProgrammwahlLesen_LE_ progResult)
        {
            var sel = new TumbleDryerProgrammSelection();
            // Only the first OptionenRestfeuchteStufenAnzahlField entries of the level array are
            // used, so that array has to hold at least that many. For example, a count of 3 reads
            // indexes 0 to 2. A count of zero leaves the list empty.
            for (var i = 0; i < progResult.StatusInstance.OptionenRestfeuchteStufenAnzahlField; i++)
            {
                sel.ResidualMoisture.PossibleValues.Add(GetResidualMoistureFromDto(progResult.StatusInstance.OptionenRestfeuchteStufenField[i]));
            }
            
            // The device enum is stored as a raw number. GetDtoProgramm reverses this by casting
            // that number to TumbleDryerProgrammId.
            sel.Programm.Value = (long)progResult.StatusInstance.Programm_IDField;
            sel.ResidualMoisture.Value = GetResidualMoistureFromDto(progResult.StatusInstance.RestfeuchteStufeField);
            // An extra counts as on only when the device reports Ein. Every other value reads as
            // off.
            sel.ExtraEco.Value = progResult.StatusInstance.ExtraEcoField == EinAusEnum.Ein;
            sel.ExtraShort.Value = progResult.StatusInstance.ExtraKurzField == EinAusEnum.Ein;
            sel.ExtraGentle.Value = progResult.StatusInstance.ExtraSchonenField == EinAusEnum.Ein;
            sel.ExtraHygiene.Value = progResult.StatusInstance.ExtraHygieneField == EinAusEnum.Ein;
            sel.ExtraRefresh.Value = progResult.StatusInstance.ExtraAuffrischenField == EinAusEnum.Ein;
            sel.ExtraAntiCrease.Value = progResult.StatusInstance.ExtraKnitterschutzField == EinAusEnum.Ein;
            sel.ExtraAutomaticLoadControl.Value = progResult.StatusInstance.ExtraMengenautomatikField == EinAusEnum.Ein;
            return sel;
        }

        /// <summary>
        /// Turns a device moisture level into the model level. Any value without its own case
        /// becomes NONE, the same as the "no level available" value, so an unknown level never
        /// throws.
        /// </summary>
        private ResidualMoistureLevel GetResidualMoistureFromDto(AppDataProgrammwahlRestfeuchtestufeEnum residualmoistureValue)
        {
            switch (residualmoistureValue)
            {

                case AppDataProgrammwahlRestfeuchtestufeEnum.Trocken: return ResidualMoistureLevel.Dry;
                case AppDataProgrammwahlRestfeuchtestufeEnum.ExtraTrocken: return ResidualMoistureLevel.ExtraDry;
                case AppDataProgrammwahlRestfeuchtestufeEnum.SchrankTrocken: return ResidualMoistureLevel.CupboardDry;
                case AppDataProgrammwahlRestfeuchtestufeEnum.EisenTrocken: return ResidualMoistureLevel.IronDry;
                case AppDataProgrammwahlRestfeuchtestufeEnum.NormalFeucht: return ResidualMoistureLevel.NormalMoist;
                case AppDataProgrammwahlRestfeuchtestufeEnum.SchleuderfestTrocken: return ResidualMoistureLevel.DrySpinDry;
                case AppDataProgrammwahlRestfeuchtestufeEnum.GefalteTrocken: return ResidualMoistureLevel.DryFolded;
                case AppDataProgrammwahlRestfeuchtestufeEnum.SchleudergangKeineRestfeuchtestufeverfuegbar: return ResidualMoistureLevel.NONE;
                default: return ResidualMoistureLevel.NONE;
            }
        }
        
        /// <summary>
        /// Turns a device program into the model program id. Any unknown device value falls back to
        /// "no program selected".
        /// </summary>
        private TumbleDryerProgrammId GetModelProgramByDto(AppDataProgrammwahlProgrammIdEnum programm_IDField)
        {
            switch (programm_IDField)
            {
                case AppDataProgrammwahlProgrammIdEnum.SchleuderngangKeineProgrammwahl: return TumbleDryerProgrammId.SchleuderngangKeineProgrammwahl;
                case AppDataProgrammwahlProgrammIdEnum.Baumwolle: return TumbleDryerProgrammId.Baumwolle;
                case AppDataProgrammwahlProgrammIdEnum.Gemixt: return TumbleDryerProgrammId.Gemixt;
                case AppDataProgrammwahlProgrammIdEnum.Pflegeleicht: return TumbleDryerProgrammId.Pflegeleicht;
                case AppDataProgrammwahlProgrammIdEnum.Pflegeleicht_Plus: return TumbleDryerProgrammId.Pflegeleicht_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Wolle: return TumbleDryerProgrammId.Wolle;
                case AppDataProgrammwahlProgrammIdEnum.Spezial: return TumbleDryerProgrammId.Spezial;
                case AppDataProgrammwahlProgrammIdEnum.Spezial_Plus: return TumbleDryerProgrammId.Spezial_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Abends: return TumbleDryerProgrammId.Abends;
                case AppDataProgrammwahlProgrammIdEnum.Ruecklauf: return TumbleDryerProgrammId.Ruecklauf;
                case AppDataProgrammwahlProgrammIdEnum.Hemden: return TumbleDryerProgrammId.Hemden;
                case AppDataProgrammwahlProgrammIdEnum.Stueckgut: return TumbleDryerProgrammId.Stueckgut;
                case AppDataProgrammwahlProgrammIdEnum.Softtrocknen: return TumbleDryerProgrammId.Softtrocknen;
                case AppDataProgrammwahlProgrammIdEnum.Gefrorenes_Waesche: return TumbleDryerProgrammId.Gefrorenes_Waesche;
                case AppDataProgrammwahlProgrammIdEnum.Mangelfertig: return TumbleDryerProgrammId.Mangelfertig;
                case AppDataProgrammwahlProgrammIdEnum.Auffrischen: return TumbleDryerProgrammId.Auffrischen;
                case AppDataProgrammwahlProgrammIdEnum.Schraenkchentrocken: return TumbleDryerProgrammId.Schraenkchentrocken;
                case AppDataProgrammwahlProgrammIdEnum.Buegelfertig: return TumbleDryerProgrammId.Buegelfertig;
                case AppDataProgrammwahlProgrammIdEnum.Buegelfertig_Plus: return TumbleDryerProgrammId.Buegelfertig_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Buegelfeucht: return TumbleDryerProgrammId.Buegelfeucht;
                case AppDataProgrammwahlProgrammIdEnum.Buegelfeucht_Plus: return TumbleDryerProgrammId.Buegelfeucht_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Sport_Outdoor: return TumbleDryerProgrammId.Sport_Outdoor;
                case AppDataProgrammwahlProgrammIdEnum.Sport_Outdoor_Plus: return TumbleDryerProgrammId.Sport_Outdoor_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Fein_Intensiv: return TumbleDryerProgrammId.Fein_Intensiv;
                case AppDataProgrammwahlProgrammIdEnum.Fein_Intensiv_Plus: return TumbleDryerProgrammId.Fein_Intensiv_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Intensive_Plus: return TumbleDryerProgrammId.Intensive_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Fein_Schonen: return TumbleDryerProgrammId.Fein_Schonen;
                case AppDataProgrammwahlProgrammIdEnum.Fein_Schonen_Plus: return TumbleDryerProgrammId.Fein_Schonen_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Duenne_Waesche: return TumbleDryerProgrammId.Duenne_Waesche;
                case AppDataProgrammwahlProgrammIdEnum.Duenne_Waesche_Plus: return TumbleDryerProgrammId.Duenne_Waesche_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Delikat: return TumbleDryerProgrammId.Delikat;
                case AppDataProgrammwahlProgrammIdEnum.Delikat_Plus: return TumbleDryerProgrammId.Delikat_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Nachttemperatur: return TumbleDryerProgrammId.Nachttemperatur;
                case AppDataProgrammwahlProgrammIdEnum.Super_40_Min: return TumbleDryerProgrammId.Super_40_Min;
                case AppDataProgrammwahlProgrammIdEnum.Super_40_Min_Plus: return TumbleDryerProgrammId.Super_40_Min_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Warm_Lueften: return TumbleDryerProgrammId.Warm_Lueften;
                case AppDataProgrammwahlProgrammIdEnum.Waesche_Daempfen: return TumbleDryerProgrammId.Waesche_Daempfen;
                case AppDataProgrammwahlProgrammIdEnum.Waesche_Daempfen_Plus: return TumbleDryerProgrammId.Waesche_Daempfen_Plus;
                case AppDataProgrammwahlProgrammIdEnum.Pflege: return TumbleDryerProgrammId.Pflege;
                case AppDataProgrammwahlProgrammIdEnum.Endlos_Befuellen: return TumbleDryerProgrammId.Endlos_Befuellen;
                case AppDataProgrammwahlProgrammIdEnum.Endlos_Waehlen: return TumbleDryerProgrammId.Endlos_Waehlen;
                case AppDataProgrammwahlProgrammIdEnum.Dauerbetrieb_Dampf: return TumbleDryerProgrammId.Dauerbetrieb_Dampf;
                case AppDataProgrammwahlProgrammIdEnum.Trocknen_Lueftung_Kalt: return TumbleDryerProgrammId.Trocknen_Lueftung_Kalt;
                case AppDataProgrammwahlProgrammIdEnum.Trocknen_Lueftung_Warm: return TumbleDryerProgrammId.Trocknen_Lueftung_Warm;
                case AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm: return TumbleDryerProgrammId.Eigenes_Programm;
                case AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm1: return TumbleDryerProgrammId.Eigenes_Programm1;
                case AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm2: return TumbleDryerProgrammId.Eigenes_Programm2;
                case AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm_setzen: return TumbleDryerProgrammId.Eigenes_Programm_setzen;
                default: return TumbleDryerProgrammId.SchleuderngangKeineProgrammwahl;
            }
        }

        /// <summary>
        /// Builds the command that sets the program. The time and option fields are filled only
        /// when the requested program is the one the device is already running.
        /// </summary>
        internal AppDataProgrammwahlSetzen_LE_.SettingWriteObject GetSetDTOFromSelectModel(TumbleDryerProgrammSelection dryerSettings, Device currentDevice)
        {
            var setting = new AppDataProgrammwahlSetzen_LE_.SettingWriteObject();
            // The write object is marked with the current structure version.
            setting.StrukturVersion = VersionEnum.Aktuell;
            setting.Programm_ID = this.GetDtoProgramm(dryerSettings.Programm.Value);
            // If the device has no program id above zero, this stays 0.
            int currentProgram = 0;

            if (currentDevice.DeviceState.ProgramId >0)
            {
                // The device state holds the program id times ten, and integer division removes
                // that factor. For example, a ProgramId of 30 gives 3, and 35 also gives 3.
                currentProgram = (int)currentDevice.DeviceState.ProgramId/10;
            }

            // When the requested program differs from the running one, only the version and the
            // program id go out, and the options keep their defaults. This makes switching
            // programs and setting options two separate steps.
            if ((int)setting.Programm_ID != currentProgram)
            {
                return setting;
            }

            // A zero duration means no drying time was chosen, so Trockenzeit is left at its
            // default instead of being sent as 0.
            if (dryerSettings.SetDuration.Value != TimeSpan.Zero)
            {
                // The time is sent in whole minutes, and any fraction is dropped by the cast. For
                // example, 1:30:45 gives 90.
                setting.Trockenzeit = (UInt16)dryerSettings.SetDuration.Value.TotalMinutes;
            }
            
            // Every extra is always written, both on and off, so the command replaces the device's
            // whole set of extras rather than changing only the ones that were switched on.
            setting.ExtraEco = boolToEinAusEnum(dryerSettings.ExtraEco.Value);
            setting.ExtraAuffrischen = boolToEinAusEnum(dryerSettings.ExtraRefresh.Value);
            setting.ExtraHygiene = boolToEinAusEnum(dryerSettings.ExtraHygiene.Value);
            setting.ExtraKnitterschutz = boolToEinAusEnum(dryerSettings.ExtraAntiCrease.Value);
            setting.ExtraKurz = boolToEinAusEnum(dryerSettings.ExtraShort.Value);
            setting.ExtraMengenautomatik = boolToEinAusEnum(dryerSettings.ExtraAutomaticLoadControl.Value);
            setting.ExtraSchonen = boolToEinAusEnum(dryerSettings.ExtraGentle.Value);
            // Goes through GetResidualMoistureDtoByModel, which sends any model level without a
            // mapping as "no level available".
            setting.RestfeuchteStufe = this.GetResidualMoistureDtoByModel(dryerSettings.ResidualMoisture.Value);

            return setting;
        }

        /// <summary>
        /// The reverse of GetResidualMoistureFromDto. NONE and any unknown model level both give
        /// the device's "no level available" value.
        /// </summary>
        private AppDataProgrammwahlRestfeuchtestufeEnum GetResidualMoistureDtoByModel(ResidualMoistureLevel residualValue)
        {
            switch (residualValue)
            {
                case ResidualMoistureLevel.NONE: return AppDataProgrammwahlRestfeuchtestufeEnum.SchleudergangKeineRestfeuchtestufeverfuegbar;
                case ResidualMoistureLevel.Dry: return AppDataProgrammwahlRestfeuchtestufeEnum.Trocken;
                case ResidualMoistureLevel.ExtraDry: return AppDataProgrammwahlRestfeuchtestufeEnum.ExtraTrocken;
                case ResidualMoistureLevel.CupboardDry: return AppDataProgrammwahlRestfeuchtestufeEnum.SchrankTrocken;
                case ResidualMoistureLevel.IronDry: return AppDataProgrammwahlRestfeuchtestufeEnum.EisenTrocken;
                case ResidualMoistureLevel.NormalMoist: return AppDataProgrammwahlRestfeuchtestufeEnum.NormalFeucht;
                case ResidualMoistureLevel.DrySpinDry: return AppDataProgrammwahlRestfeuchtestufeEnum.SchleuderfestTrocken;
                case ResidualMoistureLevel.DryFolded: return AppDataProgrammwahlRestfeuchtestufeEnum.GefalteTrocken;
                default: return AppDataProgrammwahlRestfeuchtestufeEnum.SchleudergangKeineRestfeuchtestufeverfuegbar;
            }
        }
        /// <summary>
        /// Casts the stored numeric id to TumbleDryerProgrammId and maps it to the device program.
        /// Any number that matches no case gives "no program selected" instead of throwing.
        /// </summary>
        private AppDataProgrammwahlProgrammIdEnum GetDtoProgramm(long modelId)
        {
            switch ((TumbleDryerProgrammId)modelId)
            {
                case TumbleDryerProgrammId.SchleuderngangKeineProgrammwahl: return AppDataProgrammwahlProgrammIdEnum.SchleuderngangKeineProgrammwahl;
                case TumbleDryerProgrammId.Baumwolle: return AppDataProgrammwahlProgrammIdEnum.Baumwolle;
                case TumbleDryerProgrammId.Gemixt: return AppDataProgrammwahlProgrammIdEnum.Gemixt;
                case TumbleDryerProgrammId.Pflegeleicht: return AppDataProgrammwahlProgrammIdEnum.Pflegeleicht;
                case TumbleDryerProgrammId.Pflegeleicht_Plus: return AppDataProgrammwahlProgrammIdEnum.Pflegeleicht_Plus;
                case TumbleDryerProgrammId.Wolle: return AppDataProgrammwahlProgrammIdEnum.Wolle;
                case TumbleDryerProgrammId.Spezial: return AppDataProgrammwahlProgrammIdEnum.Spezial;
                case TumbleDryerProgrammId.Spezial_Plus: return AppDataProgrammwahlProgrammIdEnum.Spezial_Plus;
                case TumbleDryerProgrammId.Abends: return AppDataProgrammwahlProgrammIdEnum.Abends;
                case TumbleDryerProgrammId.Ruecklauf: return AppDataProgrammwahlProgrammIdEnum.Ruecklauf;
                case TumbleDryerProgrammId.Hemden: return AppDataProgrammwahlProgrammIdEnum.Hemden;
                case TumbleDryerProgrammId.Stueckgut: return AppDataProgrammwahlProgrammIdEnum.Stueckgut;
                case TumbleDryerProgrammId.Softtrocknen: return AppDataProgrammwahlProgrammIdEnum.Softtrocknen;
                case TumbleDryerProgrammId.Gefrorenes_Waesche: return AppDataProgrammwahlProgrammIdEnum.Gefrorenes_Waesche;
                case TumbleDryerProgrammId.Mangelfertig: return AppDataProgrammwahlProgrammIdEnum.Mangelfertig;
                case TumbleDryerProgrammId.Auffrischen: return AppDataProgrammwahlProgrammIdEnum.Auffrischen;
                case TumbleDryerProgrammId.Schraenkchentrocken: return AppDataProgrammwahlProgrammIdEnum.Schraenkchentrocken;
                case TumbleDryerProgrammId.Buegelfertig: return AppDataProgrammwahlProgrammIdEnum.Buegelfertig;
                case TumbleDryerProgrammId.Buegelfertig_Plus: return AppDataProgrammwahlProgrammIdEnum.Buegelfertig_Plus;
                case TumbleDryerProgrammId.Buegelfeucht: return AppDataProgrammwahlProgrammIdEnum.Buegelfeucht;
                case TumbleDryerProgrammId.Buegelfeucht_Plus: return AppDataProgrammwahlProgrammIdEnum.Buegelfeucht_Plus;
                case TumbleDryerProgrammId.Sport_Outdoor: return AppDataProgrammwahlProgrammIdEnum.Sport_Outdoor;
                case TumbleDryerProgrammId.Sport_Outdoor_Plus: return AppDataProgrammwahlProgrammIdEnum.Sport_Outdoor_Plus;
                case TumbleDryerProgrammId.Fein_Intensiv: return AppDataProgrammwahlProgrammIdEnum.Fein_Intensiv;
                case TumbleDryerProgrammId.Fein_Intensiv_Plus: return AppDataProgrammwahlProgrammIdEnum.Fein_Intensiv_Plus;
                case TumbleDryerProgrammId.Intensive_Plus: return AppDataProgrammwahlProgrammIdEnum.Intensive_Plus;
                case TumbleDryerProgrammId.Fein_Schonen: return AppDataProgrammwahlProgrammIdEnum.Fein_Schonen;
                case TumbleDryerProgrammId.Fein_Schonen_Plus: return AppDataProgrammwahlProgrammIdEnum.Fein_Schonen_Plus;
                case TumbleDryerProgrammId.Duenne_Waesche: return AppDataProgrammwahlProgrammIdEnum.Duenne_Waesche;
                case TumbleDryerProgrammId.Duenne_Waesche_Plus: return AppDataProgrammwahlProgrammIdEnum.Duenne_Waesche_Plus;
                case TumbleDryerProgrammId.Delikat: return AppDataProgrammwahlProgrammIdEnum.Delikat;
                case TumbleDryerProgrammId.Delikat_Plus: return AppDataProgrammwahlProgrammIdEnum.Delikat_Plus;
                case TumbleDryerProgrammId.Nachttemperatur: return AppDataProgrammwahlProgrammIdEnum.Nachttemperatur;
                case TumbleDryerProgrammId.Super_40_Min: return AppDataProgrammwahlProgrammIdEnum.Super_40_Min;
                case TumbleDryerProgrammId.Super_40_Min_Plus: return AppDataProgrammwahlProgrammIdEnum.Super_40_Min_Plus;
                case TumbleDryerProgrammId.Warm_Lueften: return AppDataProgrammwahlProgrammIdEnum.Warm_Lueften;
                case TumbleDryerProgrammId.Waesche_Daempfen: return AppDataProgrammwahlProgrammIdEnum.Waesche_Daempfen;
                case TumbleDryerProgrammId.Waesche_Daempfen_Plus: return AppDataProgrammwahlProgrammIdEnum.Waesche_Daempfen_Plus;
                case TumbleDryerProgrammId.Pflege: return AppDataProgrammwahlProgrammIdEnum.Pflege;
                case TumbleDryerProgrammId.Endlos_Befuellen: return AppDataProgrammwahlProgrammIdEnum.Endlos_Befuellen;
                case TumbleDryerProgrammId.Endlos_Waehlen: return AppDataProgrammwahlProgrammIdEnum.Endlos_Waehlen;
                case TumbleDryerProgrammId.Dauerbetrieb_Dampf: return AppDataProgrammwahlProgrammIdEnum.Dauerbetrieb_Dampf;
                case TumbleDryerProgrammId.Trocknen_Lueftung_Kalt: return AppDataProgrammwahlProgrammIdEnum.Trocknen_Lueftung_Kalt;
                case TumbleDryerProgrammId.Trocknen_Lueftung_Warm: return AppDataProgrammwahlProgrammIdEnum.Trocknen_Lueftung_Warm;
                case TumbleDryerProgrammId.Eigenes_Programm: return AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm;
                case TumbleDryerProgrammId.Eigenes_Programm1: return AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm1;
                case TumbleDryerProgrammId.Eigenes_Programm2: return AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm2;
                case TumbleDryerProgrammId.Eigenes_Programm_setzen: return AppDataProgrammwahlProgrammIdEnum.Eigenes_Programm_setzen;
                default: return AppDataProgrammwahlProgrammIdEnum.SchleuderngangKeineProgrammwahl;
            }
        }

        /// <summary>
        /// Turns a model flag into the device's on or off value. True gives Ein and false gives
        /// Aus.
        /// </summary>
        private EinAusEnum boolToEinAusEnum(bool selection)
        {
            if (selection)
                return EinAusEnum.Ein;
            return EinAusEnum.Aus;
        }
    }
}

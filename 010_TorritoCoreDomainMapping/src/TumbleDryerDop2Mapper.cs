/*
 * Translates tumble dryer DOP2 protocol messages into domain model objects and writes a program
 * selection back into a protocol message. Device-context messages update a ProtocolTumbleDryer.
 * Program-list messages become a list of program ids. Program-selection context and select
 * messages become TumbleDryerProgrammSelection objects, and GetDtoFromModel fills a select message
 * from such a selection. Every method reads or writes only the first instance of its message. Enum
 * values are translated through private lookup tables and by expanding supported-bits masks into
 * one possible value per set bit; the class keeps no state beyond these tables.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.Dop2.ManualConstants;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.ProgrammSelection;
using Torrito.Core.Protocols.Dop2.Dto.TD;
using Torrito.Core.Protocols.Dop2.Dto.TD.EnumDefinitions;
using Torrito.Core.Protocols.Utils;
using Torrito.Logging;
using ProgrammPhase = Torrito.Core.Model.Devices.ProtocolTumbleDryer.ProgrammPhase;
using ProgrammSelection = Torrito.Core.Model.ProgrammSelection;

namespace Torrito.Core.DomainMapping
{
    /// <summary>
    /// The only fields are the lookup tables below. Each instance builds its own copies, so
    /// instances share nothing.
    /// </summary>
    class TumbleDryerDop2Mapper
    {
        /// <summary>
        /// Used through the dictionary indexer in the device-context mapping, so a max-load type
        /// missing from this table throws KeyNotFoundException instead of falling back.
        /// </summary>
        private Dictionary<GLOBAL_EnumMaxLoad, ProtocolTumbleDryer.LoadType> Dop2LoadingMapping  = new Dictionary<GLOBAL_EnumMaxLoad, ProtocolTumbleDryer.LoadType>{
            {GLOBAL_EnumMaxLoad.GLOBAL_MAX_LOAD_NONE, ProtocolTumbleDryer.LoadType.None},
            {GLOBAL_EnumMaxLoad.GLOBAL_MAX_LOAD_PIECE, ProtocolTumbleDryer.LoadType.Piece},
            {GLOBAL_EnumMaxLoad.GLOBAL_MAX_LOAD_PAIR, ProtocolTumbleDryer.LoadType.Pair},
            {GLOBAL_EnumMaxLoad.GLOBAL_MAX_LOAD_TYPE_GRAM, ProtocolTumbleDryer.LoadType.Gram} };

        /// <summary>
        /// Also read with the plain indexer: a door state without an entry here throws
        /// KeyNotFoundException, and the whole device mapping fails.
        /// </summary>
        private Dictionary<GLOBAL_EnumDoorState, ProtocolTumbleDryer.DoorStates> Dop2DoorStateMapping = new Dictionary<GLOBAL_EnumDoorState, ProtocolTumbleDryer.DoorStates>
        {
            {GLOBAL_EnumDoorState.GLOBAL_DOOR_STATE_UNKNOWN,ProtocolTumbleDryer.DoorStates.UNKNOWN },
            {GLOBAL_EnumDoorState.GLOBAL_DOOR_STATE_OPEN, ProtocolTumbleDryer.DoorStates.OPEN},
            {GLOBAL_EnumDoorState.GLOBAL_DOOR_STATE_CLOSED, ProtocolTumbleDryer.DoorStates.CLOSED},
            {GLOBAL_EnumDoorState.GLOBAL_DOOR_STATE_LOCKED, ProtocolTumbleDryer.DoorStates.LOCKED},
        };

        /// <summary>
        /// Used in both directions by the two GetProgPhase overloads. Every domain phase appears
        /// once as a value, so the reverse search finds exactly one key for any listed phase.
        /// </summary>
        private Dictionary<GLOBAL_EnumPPhaseId, ProtocolTumbleDryer.ProgrammPhase> Dop2ProgrammPhaseMapping = new Dictionary<GLOBAL_EnumPPhaseId, ProtocolTumbleDryer.ProgrammPhase>()
        {
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_NO_PHASE        ,ProgrammPhase.NO_PHASE    },
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_SMART_GRID           ,ProgrammPhase.SMART_GRID       },
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_REMOTE_START             ,ProgrammPhase.REMOTE_START         },
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_DELAY_START     ,ProgrammPhase.DELAY_START },
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_PROGRAM_RUNNING     ,ProgrammPhase.PROGRAM_RUNNING },
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_DRYING          ,ProgrammPhase.DRYING      },
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_DRYING_MACHINE_IRON,ProgrammPhase.DRYING_MACHINE_IRON},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_DRYING_HAND_IRON_2            ,ProgrammPhase.DRYING_HAND_IRON_2        },
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_DRYING_HAND_IRON_1          ,ProgrammPhase.DRYING_HAND_IRON_1      },
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_DRYING_SLIGHTLY_DRY       ,ProgrammPhase.DRYING_SLIGHTLY_DRY   },
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_DRYING_NORMAL ,ProgrammPhase.DRYING_NORMAL},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_DRYING_NORMAL_PLUS ,ProgrammPhase.DRYING_NORMAL_PLUS},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_DRYING_EXTRA_DRY ,ProgrammPhase.DRYING_EXTRA_DRY},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_COOLING_DOWN ,ProgrammPhase.COOLING_DOWN},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_ANTI_CREASE ,ProgrammPhase.ANTI_CREASE},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_FINISHED ,ProgrammPhase.FINISHED},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_DRYING_HYGIENE ,ProgrammPhase.DRYING_HYGIENE},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_AIR ,ProgrammPhase.AIR},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_WARM_AIR ,ProgrammPhase.WARM_AIR},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_STEAM_SMOOTHING ,ProgrammPhase.STEAM_SMOOTHING},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_COMFORT_COOLING ,ProgrammPhase.COMFORT_COOLING},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_SAFETY_COOLING ,ProgrammPhase.SAFETY_COOLING},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_FLUFF_RINSING ,ProgrammPhase.FLUFF_RINSING},
        {GLOBAL_EnumPPhaseId.GLOBAL_PPHASE_RESERVED_INVALID           ,ProgrammPhase.RESERVED_INVALID       }        };

        private Dictionary<GLOBAL_EnumPrgId, TumbleDryerProgrammId> Dop2ProgIdMapping = new Dictionary<GLOBAL_EnumPrgId, ProgrammSelection.TumbleDryerProgrammId>()
        {
            {GLOBAL_EnumPrgId.GLOBAL_PRG_NO_PROGRAM_SELECTED , TumbleDryerProgrammId.keinProgrammgewaehlt},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_COTTONS_WHITES , TumbleDryerProgrammId.Kochbunt},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_DELICATES , TumbleDryerProgrammId.Fein},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_HOT_AIR , TumbleDryerProgrammId.ZeitWarm},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_COOL_AIR , TumbleDryerProgrammId.ZeitKalt},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_EXPRESS , TumbleDryerProgrammId.Express},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_GENTLE_SMOOTHING, TumbleDryerProgrammId.Schonglaetten},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_PROOFING , TumbleDryerProgrammId.Impraegnieren},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_SPORTSWEAR , TumbleDryerProgrammId.Sport},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_SILKS , TumbleDryerProgrammId.Seide},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_WOOLENS , TumbleDryerProgrammId.Wolle},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_OUTERWEAR , TumbleDryerProgrammId.Outdoor},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_TOWELLING , TumbleDryerProgrammId.Frottier},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_AUTOMATIC , TumbleDryerProgrammId.Automatik},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_COTTONS_HYGIENE , TumbleDryerProgrammId.Hygiene},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_PILLOWS , TumbleDryerProgrammId.Kopfkissen},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_LARGE_PILLOWS , TumbleDryerProgrammId.KopfkissenGross},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_PILLOWS_SENSITIVE , TumbleDryerProgrammId.KopfkissenSensitiv},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_BASKET_STANDARD_TEMP , TumbleDryerProgrammId.KorbKochbunt},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_BASKET_LOW_TEMP , TumbleDryerProgrammId.KorbKochbuntSensitiv},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_DRENCHING , TumbleDryerProgrammId.Befeuchten},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_GOOD_NIGHT , TumbleDryerProgrammId.GuteNacht},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_COTTONS_PRO , TumbleDryerProgrammId.BaumwollePRO},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_COTTONS , TumbleDryerProgrammId.Baumwolle},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_MINIMUM_IRON , TumbleDryerProgrammId.Pflegeleicht},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_COTTONS_40 , TumbleDryerProgrammId.Kochbunt40_Prozent},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_COTTONS_25 , TumbleDryerProgrammId.Kochbunt25_Prozent},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_MINIMUM_IRON_25 , TumbleDryerProgrammId.Pflegeleicht25_Prozent},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_SYNTHETIC_BEDDING , TumbleDryerProgrammId.BettwareSynthetik},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_DOWN_BEDDING, TumbleDryerProgrammId.BettwareDaunen},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_MICROFIBRE , TumbleDryerProgrammId.Microfaser},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_WETCARE_INTENSIVE , TumbleDryerProgrammId.WetCareIntensive},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_WETCARE_SENSITIVE , TumbleDryerProgrammId.WetCareSensitive},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_SHIRTS , TumbleDryerProgrammId.Oberhemden},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_DENIM , TumbleDryerProgrammId.Jeans},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_WETCARE_SILKS , TumbleDryerProgrammId.WetCareSeide},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_LARGE_ITEMS , TumbleDryerProgrammId.Großtextilien},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_REACTIVATE , TumbleDryerProgrammId.Reaktivieren},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_SMOOTHING , TumbleDryerProgrammId.Glaetten},
            {GLOBAL_EnumPrgId.GLOBAL_PRG_COTTONS_WHITE_HYGIENE , TumbleDryerProgrammId.GLOBAL_PRG_COTTONS_WHITE_HYGIENE},
            };

         /// <summary>
         /// Each UserInteraction value appears once, so both GetUserInteraction overloads can
         /// translate in either direction without ambiguity.
         /// </summary>
         private Dictionary<GLOBAL_EnumUserRequestId, UserInteraction> Dop2UserReqMapping = new Dictionary<GLOBAL_EnumUserRequestId, UserInteraction>()
         {
              {GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_NONE, UserInteraction.NONE},
              {GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_SWITCH_ON, UserInteraction.POWER},
              {GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_START, UserInteraction.START},
              {GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_PAUSE, UserInteraction.PAUSE},
              {GLOBAL_EnumUserRequestId.GLOBAL_USER_REQ_STOP,  UserInteraction.STOP}
         };

        /// <summary>
        /// Returns the passed-in dryer, updated in place, so callers can keep one model object
        /// across successive device-context messages.
        /// </summary>
        public ProtocolTumbleDryer GetModelFromDto(Dop2Message<GLOBAL_DeviceContext> preset,  ProtocolTumbleDryer dryer = null)
        {
            // A null argument makes a fresh model. A supplied one keeps any properties this method
            // does not set.
            if (dryer == null)
            { dryer = new ProtocolTumbleDryer(); }

            // Only instance 0 is read; a message without instances throws here before anything is
            // changed.
            GLOBAL_DeviceContext attributes = preset.Instances[0].Object;
            var doorStato = new DomainPropertyEnum<ProtocolTumbleDryer.DoorStates>(false, true);
            // A door state or max-load type that is missing from its table throws
            // KeyNotFoundException. The program phase below goes through GetProgPhase instead, so
            // an unknown phase still succeeds and becomes RESERVED_INVALID.
            doorStato.Value = Dop2DoorStateMapping[attributes.DeviceAttributesDWTDWMField.DoorStateField];

            dryer.DoorState = doorStato;

            // Each property is replaced with a new DomainProperty object rather than updating its
            // Value. Anything attached to the old property object is therefore dropped.
            dryer.MaxLoadType = new DomainProperty<ProtocolTumbleDryer.LoadType>(false, true)
            { Value = Dop2LoadingMapping[attributes.ProgAttributesDWTDWMField.LoadInfoField.MaxLoadTypeField] };
            // The protocol elapsed time is cast to int; a value above int.MaxValue would wrap to a
            // negative number in an unchecked context.
            dryer.ElapsedTime =
                new DomainProperty<int>(false, true) { Value = (int)attributes.ProgAttributesDWTDWMField.ElapsedTimeField };
            dryer.HoursOfOperation =
                new DomainProperty<int>(false, true) { Value = attributes.ProgAttributesDWTDWMField.HoursOfOperationField };

            // Unlike the other properties here, the phase property is built with both constructor
            // flags false.
            var prog = new DomainPropertyEnum<ProgrammPhase>(false, false);

            prog.Value = GetProgPhase(attributes.ProgAttributesDWTDWMField.ProgPhaseField);

            dryer.ProgPhase = prog;

            return dryer;
        }

        internal List<long> GetPossibleProgramms(Dop2Message<GLOBAL_ProgramList> programcontext)
        {
            List<long> res = new List<long>();

            
            
            // The field is cast to an array of unsigned 16-bit elements. A different runtime type
            // throws InvalidCastException.
            var progs = ((Dop2Array<Dop2_U16>)programcontext.Instances[0].Object.ProgramIdsField).DataArray;
           
            // Only the first ValidElementsField entries count; the array may be longer. For
            // example, with 3 valid elements in a 10-slot array, only the first three ids are
            // returned. A count larger than the array throws an index exception.
            for (int i = 0; i < programcontext.Instances[0].Object.ValidElementsField; i++)
            { 
                res.Add(progs[i].GetData());
            }

            return res;
        }
        /// <summary>
        /// Reads back the selection that a select message carries: the program id, delayed start,
        /// and extras flags.
        /// </summary>
        internal TumbleDryerProgrammSelection GetProgrammSelectionFromDto(Dop2Message<GLOBAL_PS_Select> writeResultmessage)
        {
            var resultObj = new TumbleDryerProgrammSelection();
            GLOBAL_PS_Select selectObject = writeResultmessage.Instances[0].Object;
            // The protocol program id is cast to int and stored as a long-typed enum property, so
            // any id is accepted, including one without a named domain program.
            resultObj.Programm = new DomainPropertyEnum<long>(true, true, ((int) selectObject.ProgIdField),"");
            
           
            // These assignments set Value on the property objects the new
            // TumbleDryerProgrammSelection already holds; no new property objects are created.
            resultObj.DelayedStart.Value = selectObject.SelectionParaTDField.DelayedStartField;
            // Plain cast with no table, so the protocol number becomes the domain enum value even
            // when no member carries that number.
            resultObj.DelayedStartMode.Value = (ProtocolTumbleDryer.DelayedStartModes) selectObject.SelectionParaTDField.DelayedStartModeField;

            resultObj.ExtraAntiCrease.Value = selectObject.SelectionParaTDField.ExtrasField.AntiCreaseField;
            resultObj.ExtraEco.Value = selectObject.SelectionParaTDField.ExtrasField.EcoField;
            resultObj.ExtraShort.Value = selectObject.SelectionParaTDField.ExtrasField.ShortField;
            resultObj.ExtraGentle.Value = selectObject.SelectionParaTDField.ExtrasField.GentleField;
            resultObj.ExtraHygiene.Value = selectObject.SelectionParaTDField.ExtrasField.HygieneField;
            resultObj.ExtraRefresh.Value = selectObject.SelectionParaTDField.ExtrasField.RefreshField;
            resultObj.ExtraAutomaticLoadControl.Value = selectObject.SelectionParaTDField.ExtrasField.AutomaticLoadControlField;

            return resultObj;
        }

        /// <summary>
        /// Builds a fresh dryer model holding only the delayed start mode and the current values of
        /// the extras from a selection context message. The possible values and request masks are
        /// not copied.
        /// </summary>
        public ProtocolTumbleDryer GetDetailModelFromDto(Dop2Message<GLOBAL_PS_Context> preset)
        {
            ProtocolTumbleDryer selectObject = new ProtocolTumbleDryer();
            GLOBAL_PS_Context message = preset.Instances[0].Object;

            selectObject.DelayedStartMode = new DomainPropertyEnum<ProtocolTumbleDryer.DelayedStartModes>(true, true);
            // Only the current value is taken from the delayed-start-mode field; its supported
            // bits are ignored here.
            selectObject.DelayedStartMode.Value = (ProtocolTumbleDryer.DelayedStartModes)message.ContextParaTDField.DelayedStartModeField.CurrentValueField;
            GLOBAL_PS_ContextExtrasTD Extrasttd = message.ContextParaTDField.ExtrasField;
            selectObject.ExtraAntiCrease.Value  = Extrasttd.AntiCreaseField.CurrentValueField;
            selectObject.ExtraAutomaticLoadControl.Value  =Extrasttd.AutomaticLoadControlField.CurrentValueField;
            selectObject.ExtraEco.Value  = Extrasttd.EcoField.CurrentValueField;
            selectObject.ExtraGentle.Value  = Extrasttd.GentleField.CurrentValueField;
            selectObject.ExtraRefresh.Value  = Extrasttd.RefreshField.CurrentValueField;
            selectObject.ExtraShort.Value  = Extrasttd.ShortField.CurrentValueField;

            return selectObject;
        }


        /// <summary>
        /// Turns a program selection context into a selection model. For each parameter it keeps
        /// the current value, plus the possible values or request mask where the protocol provides
        /// them.
        /// </summary>
        public ProgrammSelection.TumbleDryerProgrammSelection GetModelFromDto(Dop2Message<GLOBAL_PS_Context> preset)
        {
            var selectObject = new TumbleDryerProgrammSelection();
            GLOBAL_PS_Context message = preset.Instances[0].Object;
            
            var prog = new DomainPropertyEnum<long>(true, true, ((int)message.ProgAttributesDWTDWMField.ProgIdField),"");
            // Programm.Value is set on the selection's existing property. The local prog built
            // just above is not assigned anywhere.
            selectObject.Programm.Value = (int)message.ProgAttributesDWTDWMField.ProgIdField;

            // The supported-bits word is read as a flag set. Relative is chosen whenever its bit
            // is present, even if other modes are also supported; otherwise the start mode is Off.
            var allSupportedStartTypes = (Dop2DelayedStartMode)message.ContextParaTDField.DelayedStartModeField.SupportedBitsField;
            if (allSupportedStartTypes.HasFlag(Dop2DelayedStartMode.Relative))
            {
                selectObject.StartMode.Value = (byte)Dop2DelayedStartMode.Relative;
            }
            else
            {
                selectObject.StartMode.Value = (byte)Dop2DelayedStartMode.Off;
            }

            //Residual Moisture
            
            try
            {
                // Convert.ToString with base 2 writes the most significant bit first, so the
                // string is reversed to make index i equal bit i. For example, supported bits 37
                // gives "100101", reversed to "101001". Bits 0, 2 and 5 yield 1, 4 and 32, which
                // map to ExtraDry, ClosetDry and IronHumid2. A mask of 0 gives "0" and adds
                // nothing.
                string binModes = Convert.ToString((int) message.ContextParaTDField.ResidualMoistureField.SupportedBitsField, 2);
                var charArray = binModes.ToCharArray();
                Array.Reverse(charArray);
                binModes = new string(charArray);

                for (int i = 0; i < binModes.Length; i++)
                {
                    if ((binModes[i] == '1'))
                    {
                        // Math.Pow returns a double, which is cast back to int, so bit i becomes
                        // the single-bit protocol value 2^i. A set bit above 64 has no case and
                        // adds None to the possible values.
                        selectObject.ResidualMoisture.PossibleValues.Add(
                    DtoIntToModelResidualMoisture((int)Math.Pow(2,i)));
                    }
                }

                // The current value goes through the same single-bit translation, so a current
                // value of 0 or any unlisted number becomes None.
                selectObject.ResidualMoisture.Value = DtoIntToModelResidualMoisture(message.ContextParaTDField.ResidualMoistureField.CurrentValueField);

            }
            catch (Exception ex)
            {
                // Any exception in the residual moisture block is logged and swallowed. A failure
                // partway through leaves the possible values added so far and skips setting the
                // current value, and the mapping continues.
                LogService.Instance.Error("TumbleDryerDop2Mapper",ex.Message);
                //ignore
            }
              
            try
            {
                // Same pattern: if building the drying time fails, DryingTime keeps whatever the
                // new selection held, and the rest of the mapping still runs.
                selectObject.DryingTime = new DomainProperty<int>(
                    message.ContextParaTDField.DryingTimeField.RequestMaskField,
                    message.ContextParaTDField.DryingTimeField.CurrentValueField);
            }
            catch (Exception ex)
            {
                LogService.Instance.Error("TumbleDryerDop2Mapper",ex.Message);
                //ignore
            }
            // Delayed start and its mode are replaced with new property objects. Their Value is
            // the raw protocol current value, cast to the domain enum without a table.
            selectObject.DelayedStart = new DomainProperty<ulong>(true, true) { Value = message.ContextParaTDField.DelayedStartField.CurrentValueField };
            selectObject.DelayedStartMode = new DomainPropertyEnum<ProtocolTumbleDryer.DelayedStartModes>(true,true);
            selectObject.DelayedStartMode.Value = (ProtocolTumbleDryer.DelayedStartModes)message.ContextParaTDField.DelayedStartModeField.CurrentValueField;

            // Same bit expansion as for residual moisture, but outside any try block, so an
            // exception here propagates to the caller. For example, supported bits 6 gives "110",
            // reversed to "011", which adds the mode values 2 and 4.
            string binDelayedStartMode = Convert.ToString((int)message.ContextParaTDField.DelayedStartModeField.SupportedBitsField, 2);
            var delayedStartModeChars = binDelayedStartMode.ToCharArray();
            Array.Reverse(delayedStartModeChars);
            binDelayedStartMode = new string(delayedStartModeChars);
            for (int i = 0; i < binDelayedStartMode.Length; i++)
            {
                if ((binDelayedStartMode[i] == '1'))
                {
                    selectObject.DelayedStartMode.PossibleValues.Add((ProtocolTumbleDryer.DelayedStartModes)Math.Pow(2, i));
                }
            }
            GLOBAL_PS_ContextExtrasTD Extrasttd = message.ContextParaTDField.ExtrasField;


            // Each extra is rebuilt from the pair of protocol request mask and current value,
            // replacing the property object the selection started with.
            selectObject.ExtraAntiCrease = new DomainProperty<bool>(
                Extrasttd.AntiCreaseField.RequestMaskField,
                Extrasttd.AntiCreaseField.CurrentValueField);

            selectObject.ExtraAutomaticLoadControl = new DomainProperty<bool>(
                Extrasttd.AutomaticLoadControlField.RequestMaskField,
                Extrasttd.AutomaticLoadControlField.CurrentValueField);

            selectObject.ExtraEco = new DomainProperty<bool>(
                Extrasttd.EcoField.RequestMaskField,
                Extrasttd.EcoField.CurrentValueField);

            selectObject.ExtraGentle = new DomainProperty<bool>
            (
                Extrasttd.GentleField.RequestMaskField,
                Extrasttd.GentleField.CurrentValueField);

            selectObject.ExtraHygiene = new DomainProperty<bool>
            (
                Extrasttd.HygieneField.RequestMaskField,
                Extrasttd.HygieneField.CurrentValueField);

            selectObject.ExtraRefresh = new DomainProperty<bool>
            (
                Extrasttd.RefreshField.RequestMaskField,
                Extrasttd.RefreshField.CurrentValueField);

            selectObject.ExtraShort = new DomainProperty<bool>
            (
                Extrasttd.ShortField.RequestMaskField,
                Extrasttd.ShortField.CurrentValueField);

            return selectObject;
        }

        /// <summary>
        /// Protocol levels are single-bit values. Both 0 and any value that is not exactly one
        /// listed bit, such as 3, map to None.
        /// </summary>
        private ProgrammSelection.ResidualMoistureLevel DtoIntToModelResidualMoisture(int v)
        {
            // GetResidualMoistureId is the inverse mapping, so every listed level round-trips. For
            // example, 4 becomes ClosetDry, and ClosetDry becomes 4 again.
            switch (v)
            {
                case 0:
                    return ProgrammSelection.ResidualMoistureLevel.None;
                case 1:
                    return ProgrammSelection.ResidualMoistureLevel.ExtraDry;
                case 2:
                    return ProgrammSelection.ResidualMoistureLevel.ClosetDryPlus;
                case 4:
                    return ProgrammSelection.ResidualMoistureLevel.ClosetDry;
                case 8:
                    return ProgrammSelection.ResidualMoistureLevel.SlightlyDry;
                case 16:
                    return ProgrammSelection.ResidualMoistureLevel.IronHumid1;
                case 32:
                    return ProgrammSelection.ResidualMoistureLevel.IronHumid2;
                case 64:
                    return ProgrammSelection.ResidualMoistureLevel.MangelHumid;
                default:
                    return ProgrammSelection.ResidualMoistureLevel.None;
            }

        }

        /// <summary>
        /// Turns a domain level into the single-bit protocol value. None and any unlisted level
        /// both give 0.
        /// </summary>
        private ushort GetResidualMoistureId(ProgrammSelection.ResidualMoistureLevel value)
        {
            switch (value)
            {
                case ProgrammSelection.ResidualMoistureLevel.None:
                    return 0;
                case ProgrammSelection.ResidualMoistureLevel.ExtraDry:
                    return 1;
                case ProgrammSelection.ResidualMoistureLevel.ClosetDryPlus:
                    return 2;
                case ProgrammSelection.ResidualMoistureLevel.ClosetDry:
                    return 4;
                case ProgrammSelection.ResidualMoistureLevel.SlightlyDry:
                    return 8;
                case ProgrammSelection.ResidualMoistureLevel.IronHumid1:
                    return 16;
                case ProgrammSelection.ResidualMoistureLevel.IronHumid2:
                    return 32;
                case ProgrammSelection.ResidualMoistureLevel.MangelHumid:
                    return 64;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Mutates and returns the same preset message. A changed program is sent alone first; the
        /// parameters are written only on a later call, once the preset already carries the
        /// selected program.
        /// </summary>
        public Dop2Message<GLOBAL_PS_Select> GetDtoFromModel(Dop2Message<GLOBAL_PS_Select> preset, ProgrammSelection.TumbleDryerProgrammSelection dryer)
        {
            GLOBAL_EnumPrgId prprID = GLOBAL_EnumPrgId.GLOBAL_PRG_NO_PROGRAM_SELECTED;

            // The program number is turned into a decimal string and parsed. TryParse accepts any
            // numeric string as that enum value, even without a defined member. If parsing fails,
            // the out argument is set to the enum's zero value, not to the initializer above.
            Enum.TryParse(((int)dryer.Programm.Value).ToString(), out prprID);

            // When the program differs from the preset, only the program id and the
            // initial-default selection type are written. Start time, duration, moisture and
            // extras from this model are not sent in that message.
            if (preset.Instances[0].Object.ProgIdField != prprID)
            {
                preset.Instances[0].Object.ProgIdField = prprID;
                preset.Instances[0].Object.SelectionTypeField = GLOBAL_EnumSelectionType.GLOBAL_INITIAL_DEFAULT;
                return preset;
            }

            // TimeSpan.MinValue marks "no start time set"; otherwise both delay and mode are
            // written. Total minutes are truncated by the cast, so 1h30m30s becomes 90.
            if (dryer.StartTime.Value != TimeSpan.MinValue)
            {
                preset.Instances[0].Object.SelectionParaTDField.DelayedStartField = (ulong)dryer.StartTime.Value.TotalMinutes;
                preset.Instances[0].Object.SelectionParaTDField.DelayedStartModeField = dryer.StartMode.Value;
            }

            // A zero duration leaves the drying time already in the preset. Otherwise whole
            // minutes are written, so 45 minutes becomes 45, and values beyond the ushort range
            // wrap.
            if (dryer.SetDuration.Value != TimeSpan.Zero)
            {
                preset.Instances[0].Object.SelectionParaTDField.DryingTimeField = (ushort)dryer.SetDuration.Value.TotalMinutes;
            }

            // Always written: a None or unlisted level sends 0.
            preset.Instances[0].Object.SelectionParaTDField.ResidualMoistureField = GetResidualMoistureId(dryer.ResidualMoisture.Value);

            preset.Instances[0].Object.SelectionParaTDField.ExtrasField.AntiCreaseField= dryer.ExtraAntiCrease.Value;
            preset.Instances[0].Object.SelectionParaTDField.ExtrasField.AutomaticLoadControlField = dryer.ExtraAutomaticLoadControl.Value;
            preset.Instances[0].Object.SelectionParaTDField.ExtrasField.EcoField = dryer.ExtraEco.Value;
            preset.Instances[0].Object.SelectionParaTDField.ExtrasField.GentleField = dryer.ExtraGentle.Value;
            preset.Instances[0].Object.SelectionParaTDField.ExtrasField.HygieneField = dryer.ExtraHygiene.Value;
            preset.Instances[0].Object.SelectionParaTDField.ExtrasField.RefreshField = dryer.ExtraRefresh.Value;
            preset.Instances[0].Object.SelectionParaTDField.ExtrasField.ShortField = dryer.ExtraShort.Value;

            // Marks the message as a parameter change for the program that is already selected.
            preset.Instances[0].Object.SelectionTypeField = GLOBAL_EnumSelectionType.GLOBAL_PARAMETRIZATION;

           

            return preset;
        }

        

        /// <summary>
        /// Parses the decimal form of the number, so any int, including one without a named member,
        /// becomes that enum value. The zero value is returned only if parsing fails.
        /// </summary>
        internal ProgrammSelection.TumbleDryerProgrammId GetDomainEnumByDTOId(int progId)
        {
            ProgrammSelection.TumbleDryerProgrammId usedTDprog;

            Enum.TryParse(progId.ToString(), out usedTDprog);
            return usedTDprog;
        }


        /// <summary>
        /// Translates a raw request number through the request table. A number that parses but has
        /// no table entry, such as one without a defined request, yields NONE rather than an
        /// exception.
        /// </summary>
        private UserInteraction GetUserInteraction(ushort givenValue)
        {
            GLOBAL_EnumUserRequestId given;

            Enum.TryParse(givenValue.ToString(), out given);

            if (!Dop2UserReqMapping.ContainsKey(given))
                return UserInteraction.NONE;

            return Dop2UserReqMapping[given];

        }

        /// <summary>
        /// An unknown protocol phase yields RESERVED_INVALID instead of throwing, which keeps the
        /// device mapping going for new phase ids.
        /// </summary>
        private ProgrammPhase GetProgPhase(GLOBAL_EnumPPhaseId givenValue)
        {
            if (!Dop2ProgrammPhaseMapping.ContainsKey(givenValue))
                return ProgrammPhase.RESERVED_INVALID;

            return Dop2ProgrammPhaseMapping[givenValue];
        }

        /// <summary>
        /// Reverse lookup by linear search over the phase table. A domain phase that is not a value
        /// in the table throws KeyNotFoundException.
        /// </summary>
        private GLOBAL_EnumPPhaseId GetProgPhase(ProgrammPhase givenValue)
        {
            foreach (var entry in Dop2ProgrammPhaseMapping)
            {
                if (entry.Value == givenValue)
                    return entry.Key;
            }
            throw new KeyNotFoundException("Given value could not be found in Mapping dictionary");
        }

        public GLOBAL_EnumPrgId GetPrgId(TumbleDryerProgrammId givenValue)
        {
            throw new KeyNotFoundException("Given value could not be found in Mapping dictionary");
        }

        /// <summary>
        /// Reverse lookup over the user request table. START, for example, returns the start
        /// request id, and a value outside the table throws KeyNotFoundException.
        /// </summary>
        public GLOBAL_EnumUserRequestId GetUserInteraction(Model.Devices.UserInteraction givenValue)
        {
            foreach (var entry in Dop2UserReqMapping)
            {
                if (entry.Value == givenValue)
                    return entry.Key;
            }
            throw new KeyNotFoundException("Given value could not be found in Mapping dictionary");
        }
    }
}

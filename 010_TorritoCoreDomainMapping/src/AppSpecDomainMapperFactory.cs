/*
 * Copies app-spec values into appliance model objects through delegates: each internal factory
 * returns an Action that takes a dictionary keyed by PropertyName or ActionName and a destination
 * such as DeviceDetails, WashingMachine, Hob or CoffeeMaker. Inside the delegates, each key is
 * looked up with TryGetDomainProperty or TryGetDomainPropertyEnum. The declared type of the out
 * variable picks the typed form requested, and the member is written only on a hit, so absent keys
 * leave earlier values in place. Private helpers fill nested objects, which must already exist. No
 * block reads what another wrote, so block order carries no meaning.
 */
using System;
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.DomainMapping.Extensions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Devices.AppSpec;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.DomainMapping
{
    /// <summary>
    /// Factory to provide app-spec based domain mappings
    /// </summary>
    public static class AppSpecDomainMapperFactory
    {
        #region device mapping

        /// <summary>
        /// Construct the default device detail map
        /// </summary>
        /// <returns></returns>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
                DeviceDetails> GetDeviceDetailsMapAction()
        {
            // The delegate fills the appliance-independent part of DeviceDetails in one pass:
            // program identifiers, state, timing, control flags and delayed start, then the two
            // helpers, then sync state. It touches only members whose keys are found, so a source
            // holding just stateProp and durationProp sets State and Duration and leaves the rest
            // as they were. Calling it again with a later dictionary overwrites only what that
            // dictionary carries. The lambda captures nothing, so everything it reads arrives
            // through its two parameters.
            return (source, destination) =>
            {
                // possibleProgramIdsProp is requested as a list of ushort, the only list-typed key
                // in this delegate; when the lookup returns false, PossibleProgramIds keeps its
                // previous value rather than being cleared.
                if (source.TryGetDomainProperty(PropertyName.possibleProgramIdsProp,
                        out DomainProperty<List<ushort>> property))
                {
                    // The out variable is declared in the if condition, so it is definitely
                    // assigned only inside this branch, which is the only place it is used; the
                    // same holds for every block in this file.
                    destination.PossibleProgramIds = property;
                }
                // programIdProp and programInfoProp are both asked for as long through the plain
                // lookup, not the Enum variant used for state and the phases further down.
                if (source.TryGetDomainProperty(PropertyName.programIdProp,
                        out DomainProperty<long> property2))
                {
                    // ProgramId and ProgramInfo come from separate keys, so one can change while
                    // the other keeps an older value.
                    destination.ProgramId = property2;
                }
                if (source.TryGetDomainProperty(PropertyName.programInfoProp,
                        out DomainProperty<long> property3))
                {
                    destination.ProgramInfo = property3;
                }
                // State is the one entry here typed with StatusEnum; it goes through
                // TryGetDomainPropertyEnum and is received as a DomainPropertyEnum, not a
                // DomainProperty.
                if (source.TryGetDomainPropertyEnum(PropertyName.stateProp,
                        out DomainPropertyEnum<StatusEnum> property4))
                {
                    // The assignment replaces whatever State held; the delegate makes no
                    // comparison with the old value.
                    destination.State = property4;
                }
                // The three timing keys are all requested as TimeSpan and fill separate members,
                // so a dictionary carrying only remainingTimeProp refreshes RemainingTime alone.
                if (source.TryGetDomainProperty(PropertyName.startTimeProp,
                        out DomainProperty<TimeSpan> property5))
                {
                    destination.StartTime = property5;
                }
                if (source.TryGetDomainProperty(PropertyName.remainingTimeProp,
                        out DomainProperty<TimeSpan> property6))
                {
                    destination.RemainingTime = property6;
                }
                // durationProp is also read by the oven map, which writes it to the oven's own
                // Duration member.
                if (source.TryGetDomainProperty(PropertyName.durationProp,
                        out DomainProperty<TimeSpan> property7))
                {
                    destination.Duration = property7;
                }
                // Both phase keys use the Enum variant with long as the type argument rather than
                // a named enum, and neither block depends on the other's key being present.
                if (source.TryGetDomainPropertyEnum(PropertyName.programPhaseProp,
                        out DomainPropertyEnum<long> property8))
                {
                    destination.ProgramPhase = property8;
                }
                if (source.TryGetDomainPropertyEnum(PropertyName.programSubPhaseProp,
                        out DomainPropertyEnum<long> property9))
                {
                    destination.ProgramSubPhase = property9;
                }
                // remoteControlSettingProp fills IsRemoteControlOn; the local's name plays no
                // part, so only the key and the member on the left decide the mapping.
                if (source.TryGetDomainProperty(PropertyName.remoteControlSettingProp,
                    out DomainProperty<bool> mobileEnable))
                {
                    destination.IsRemoteControlOn = mobileEnable;
                }
                // actualControlProp is a plain bool lookup into ActualControl, independent of the
                // remote and mobile flags around it.
                if (source.TryGetDomainProperty(PropertyName.actualControlProp,
                    out DomainProperty<bool> actualControl))
                {
                    destination.ActualControl = actualControl;
                }
                // mobileControlActiveProp fills IsMobileControlOn through a local named
                // remoteEnabled; when tracing these flags, follow the key and the target member,
                // not the local names.
                if (source.TryGetDomainProperty(PropertyName.mobileControlActiveProp,
                    out DomainProperty<bool> remoteEnabled))
                {
                    destination.IsMobileControlOn = remoteEnabled;
                }
                // signalInfoProp is a general bool signal; the tumble dryer map reads its specific
                // signal keys, such as airways and plinth filter, into members of its own.
                if (source.TryGetDomainProperty(PropertyName.signalInfoProp,
                    out DomainProperty<bool> signaling))
                {
                    destination.HasSignalInfo = signaling;
                }
                // The possible delayed-start modes are read as a byte; the start time itself comes
                // from PropertyName.startTimeProp above.
                if (source.TryGetDomainProperty(PropertyName.possibleDelayedStartModesProp,
                        out DomainProperty<byte> possibleDelayedStartModes))
                {
                    // PossibleDelayedStartModes and DelayedStartMode are filled from separate
                    // byte-typed keys, so either can be set without the other.
                    destination.PossibleDelayedStartModes =
                        possibleDelayedStartModes;
                }
                // delayedStartProp is requested with the same byte type as the possible-modes key
                // and fills the current mode.
                if (source.TryGetDomainProperty(PropertyName.delayedStartProp,
                        out DomainProperty<byte> delayedStartMode))
                {
                    destination.DelayedStartMode = delayedStartMode;
                }
                // The helpers run on every call and skip absent keys themselves; they reach
                // destination.SharedSettings and destination.Notifications only inside a
                // successful lookup, so those nested objects must be non-null whenever one of
                // their keys is present.
                MapSharedSettings(source, destination);
                // Notifications are filled before SyncState, but neither step touches the other's
                // members, so swapping them would give the same result.
                MapNotifications(source, destination);
                // syncStateProp goes through the Enum variant with SyncState as the type argument
                // and is the last value this delegate writes.
                if (source.TryGetDomainPropertyEnum(PropertyName.syncStateProp,
                        out DomainPropertyEnum<SyncState> property10))
                {
                    destination.SyncState = property10;
                }
            };
        }

        /// <summary>
        /// Map shared settings properties in DeviceDetail model
        /// </summary>
        /// <param name="source">app-spec modbus properties</param>
        /// <param name="destination">model what is used</param>
        private static void MapSharedSettings(
           Dictionary<PropertyName, IDomainProperty> source,
           DeviceDetails destination)
        {
            // Every shared setting is requested as short. A null SharedSettings causes a
            // NullReferenceException only when one of these keys is found, since the nested object
            // is reached just inside each successful branch; with none of the keys present the
            // method does nothing.
            if (source.TryGetDomainProperty(PropertyName.languageProp,
                     out DomainProperty<short> language))
            {
                // Language is stored as the short-typed property it arrives as; the helper does
                // not translate the code into anything else.
                destination.SharedSettings.Language = language;
            }
            // displayStateInStandByProp and the keys after it follow the same short-typed pattern,
            // and each writes a different member of SharedSettings.
            if (source.TryGetDomainProperty(PropertyName.displayStateInStandByProp,
                     out DomainProperty<short> displayStateInStandBy))
            {
                destination.SharedSettings.DisplayStateInStandBy = displayStateInStandBy;
            }
            // timeFormatProp is an independent lookup; a missing language key does not stop the
            // time format from being set.
            if (source.TryGetDomainProperty(PropertyName.timeFormatProp,
                    out DomainProperty<short> timeFormat))
            {
                destination.SharedSettings.TimeFormat = timeFormat;
            }
            // waterHardnessProp lands in SharedSettings here, and no appliance-specific map in
            // this file reads it.
            if (source.TryGetDomainProperty(PropertyName.waterHardnessProp,
                    out DomainProperty<short> waterHardness))
            {
                destination.SharedSettings.WaterHardness = waterHardness;
            }
            // Brightness and the two volumes below are each requested as short, the same type as
            // the other shared settings.
            if (source.TryGetDomainProperty(PropertyName.displayBrightnessProp,
                    out DomainProperty<short> displayBrightness))
            {
                destination.SharedSettings.DisplayBrightness = displayBrightness;
            }
            if (source.TryGetDomainProperty(PropertyName.signalToneVolumeProp,
                    out DomainProperty<short> signalToneVolume))
            {
                destination.SharedSettings.SignalToneVolume = signalToneVolume;
            }
            // keyToneVolumeProp is the last shared setting; another one would need its own guarded
            // block with key, short type and SharedSettings member.
            if (source.TryGetDomainProperty(PropertyName.keyToneVolumeProp,
                    out DomainProperty<short> keyToneVolume))
            {
                destination.SharedSettings.KeyToneVolume = keyToneVolume;
            }
        }

        /// <summary>
        /// Map device notifications
        /// </summary>
        /// <param name="source">app-spec modbus properties</param>
        /// <param name="destination">model what is used</param>
        private static void MapNotifications(
          Dictionary<PropertyName, IDomainProperty> source,
          DeviceDetails destination)
        {
            // Notifications arrive as four pairs: a code requested through the Enum variant with
            // long, plus its acknowledge options as a list of byte. The halves of a pair are
            // separate lookups, so a code can change while its options keep older values.
            if (source.TryGetDomainPropertyEnum(PropertyName.infoMessageProp,
                out DomainPropertyEnum<long> infoCode))
            {
                // Info and the other codes are written into destination.Notifications, which must
                // be non-null whenever any of these keys is found.
                destination.Notifications.Info = infoCode;
            }
            // infoMessageAckOptionsProp pairs with infoMessageProp; its list of byte fills
            // InfoAckOptions.
            if (source.TryGetDomainProperty(PropertyName.infoMessageAckOptionsProp,
                out DomainProperty<List<byte>> infoCodeAckOptions))
            {
                destination.Notifications.InfoAckOptions = infoCodeAckOptions;
            }
            // messageProp and messageAckOptionsProp form the second pair, written to Message and
            // MessageAckOptions.
            if (source.TryGetDomainPropertyEnum(PropertyName.messageProp,
                out DomainPropertyEnum<long> message))
            {
                destination.Notifications.Message = message;
            }
            if (source.TryGetDomainProperty(PropertyName.messageAckOptionsProp,
                out DomainProperty<List<byte>> messageAckOptions))
            {
                destination.Notifications.MessageAckOptions = messageAckOptions;
            }
            // errorMessageProp and errorMessageAckOptionsProp form the third pair, with the same
            // long and list-of-byte types.
            if (source.TryGetDomainPropertyEnum(PropertyName.errorMessageProp,
                out DomainPropertyEnum<long> error))
            {
                destination.Notifications.Error = error;
            }
            if (source.TryGetDomainProperty(PropertyName.errorMessageAckOptionsProp,
                out DomainProperty<List<byte>> errorAckOptions))
            {
                destination.Notifications.ErrorAckOptions = errorAckOptions;
            }
            // queryProp pairs with queryMessageAckOptionsProp to form the last pair, again a long
            // code and a list of byte.
            if (source.TryGetDomainPropertyEnum(PropertyName.queryProp,
                out DomainPropertyEnum<long> query))
            {
                destination.Notifications.Query = query;
            }
            if (source.TryGetDomainProperty(PropertyName.queryMessageAckOptionsProp,
                out DomainProperty<List<byte>> queryAckOptions))
            {
                destination.Notifications.QueryAckOptions = queryAckOptions;
            }
        }

        /// <summary>
        /// Construct the default device action map
        /// </summary>
        /// <returns></returns>
        internal static Action<Dictionary<ActionName, IDomainProperty>,
                DeviceDetails> GetDeviceDetailsActionMapAction()
        {
            // Fills the generic device actions from a dictionary keyed by ActionName instead of
            // PropertyName. Each action is requested as a bool property, and an action whose key
            // is absent leaves its member untouched, so a dictionary listing only switchOffAction
            // changes SwitchOffAction alone.
            return (source, destination) =>
            {
                // wakeUpAction is the first of the power actions, followed by switchOnAction and
                // switchOffAction, each its own lookup.
                if (source.TryGetDomainProperty(ActionName.wakeUpAction,
                        out DomainProperty<bool> wakeUpAction))
                {
                    destination.WakeUpAction = wakeUpAction;
                }
                if (source.TryGetDomainProperty(ActionName.switchOnAction,
                    out DomainProperty<bool> switchOnAction))
                {
                    destination.SwitchOnAction = switchOnAction;
                }
                if (source.TryGetDomainProperty(ActionName.switchOffAction,
                    out DomainProperty<bool> switchOffAction))
                {
                    destination.SwitchOffAction = switchOffAction;
                }
                // The process actions map one to one: processStartAction to StartAction,
                // processStopAction to StopAction and processPauseAction to PauseAction.
                if (source.TryGetDomainProperty(ActionName.processStartAction,
                    out DomainProperty<bool> startAction))
                {
                    destination.StartAction = startAction;
                }
                if (source.TryGetDomainProperty(ActionName.processStopAction,
                    out DomainProperty<bool> stopAction))
                {
                    destination.StopAction = stopAction;
                }
                if (source.TryGetDomainProperty(ActionName.processPauseAction,
                    out DomainProperty<bool> pauseAction))
                {
                    destination.PauseAction = pauseAction;
                }
                // processStartDelayAction and processStartDelayAbortAction fill DelayStartAction
                // and DelayStartAbortAction; the abort action is looked up even when the delay
                // action is absent.
                if (source.TryGetDomainProperty(ActionName.processStartDelayAction,
                    out DomainProperty<bool> delayStartAction))
                {
                    destination.DelayStartAction = delayStartAction;
                }
                if (source.TryGetDomainProperty(ActionName.processStartDelayAbortAction,
                    out DomainProperty<bool> delayedStartAbortByUser))
                {
                    destination.DelayStartAbortAction = delayedStartAbortByUser;
                }
            };
        }

        #endregion device mapping

        #region tumble dryer mapping

        /// <summary>
        /// Construct the default tumble dryer property map
        /// </summary>
        /// <returns></returns>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
                TumbleDryer> GetTumbleDryerMapAction()
        {
            // Fills tumble-dryer members: load limit, drying step, the extra options, eco feedback
            // energy values and maintenance signals. Each entry is its own guarded lookup, so a
            // dictionary with only extraEcoProp sets ExtraEco and nothing else.
            return (source, destination) =>
            {
                // loadLevelMaxProp is requested as int here and in the washing machine map, each
                // writing its own MaxLoad.
                if (source.TryGetDomainProperty(PropertyName.loadLevelMaxProp,
                        out DomainProperty<int> maxLoad))
                {
                    // MaxLoad receives the property as delivered; this delegate applies no range
                    // or unit handling.
                    destination.MaxLoad = maxLoad;
                }
                // dryingStepSetProp is a plain long lookup in this map, while the washer-dryer map
                // reads the same key through the Enum variant into DryingStepSet.
                if (source.TryGetDomainProperty(PropertyName.dryingStepSetProp,
                        out DomainProperty<long> dryStep))
                {
                    destination.DryingStep = dryStep;
                }
                // The extra options from here to extraAntiCreaseProp are all bool lookups, each
                // into a separate member, so their order has no effect.
                if (source.TryGetDomainProperty(PropertyName.extraGentleProp,
                        out DomainProperty<bool> extraGentle))
                {
                    destination.ExtraGentle = extraGentle;
                }
                if (source.TryGetDomainProperty(PropertyName.extraShortProp,
                        out DomainProperty<bool> extraShort))
                {
                    destination.ExtraShort = extraShort;
                }
                if (source.TryGetDomainProperty(PropertyName.extraSanitizeProp,
                        out DomainProperty<bool> extraSanitize))
                {
                    destination.ExtraSanitize = extraSanitize;
                }
                if (source.TryGetDomainProperty(PropertyName.extraRefreshProp,
                        out DomainProperty<bool> extraRefresh))
                {
                    destination.ExtraRefresh = extraRefresh;
                }
                // extraAutoLoadControlProp is the key for ExtraAutomaticLoadControl.
                if (source.TryGetDomainProperty(PropertyName.extraAutoLoadControlProp,
                        out DomainProperty<bool> extraAutomaticLoadControl))
                {
                    destination.ExtraAutomaticLoadControl =
                        extraAutomaticLoadControl;
                }
                // extraEcoProp is also read by the washing machine, washer-dryer and dishwasher
                // maps, each into its own ExtraEco.
                if (source.TryGetDomainProperty(PropertyName.extraEcoProp,
                        out DomainProperty<bool> extraEco))
                {
                    destination.ExtraEco = extraEco;
                }
                if (source.TryGetDomainProperty(PropertyName.extraAntiCreaseProp,
                        out DomainProperty<bool> extraAntiCrease))
                {
                    destination.ExtraAntiCrease = extraAntiCrease;
                }
                // The energy forecast key is requested as int here; the dishwasher map asks for
                // the same key as byte, so the typed form depends on which appliance map asks.
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackEnergyForecastProp,
                        out DomainProperty<int> ecoFeedbackEnergyForeCast))
                {
                    destination.EcoFeedBackEnegeryForeCast =
                        ecoFeedbackEnergyForeCast;
                }
                // ecoFeedbackCurrentEnergyConsumptionProp is requested as int here as well; the
                // dishwasher map asks for it as UInt16.
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackCurrentEnergyConsumptionProp,
                        out DomainProperty<int> ecoFeedbackEnegeryConsumptionCurrent))
                {
                    destination.EcoFeedBackEnegeryConsumptionCurrent =
                        ecoFeedbackEnegeryConsumptionCurrent;
                }
                // The four signal keys from here on are bool lookups into Info members,
                // independent of the general signalInfoProp in the device-details map.
                if (source.TryGetDomainProperty(PropertyName.signalInfoCleanOutAirwaysProp,
                        out DomainProperty<bool> infoCleanAirways))
                {
                    destination.InfoCleanAirways = infoCleanAirways;
                }
                if (source.TryGetDomainProperty(PropertyName.signalInfoCleanPlinthFilterProp,
                        out DomainProperty<bool> infoCleanPlinthFilter))
                {
                    destination.InfoCleanPlinthFilter =
                        infoCleanPlinthFilter;
                }
                if (source.TryGetDomainProperty(PropertyName.signalInfoSteamFinishBlockedProp,
                        out DomainProperty<bool> infoSteamFinishBlocked))
                {
                    destination.InfoSteamFinishBlocked = infoSteamFinishBlocked;
                }
                // signalInfoEmptyContainerProp is the last tumble-dryer key; a dictionary missing
                // all four signals leaves every Info member unchanged.
                if (source.TryGetDomainProperty(PropertyName.signalInfoEmptyContainerProp,
                        out DomainProperty<bool> infoEmptyContainer))
                {
                    destination.InfoEmptyContainer = infoEmptyContainer;
                }
            };
        }
        #endregion tumble dryer mapping

        #region washing machine mapping

        /// <summary>
        /// Construct the default washing machine action map
        /// </summary>
        /// <returns></returns>
        internal static Action<Dictionary<ActionName, IDomainProperty>,
            WashingMachine>
            GetWashingMachineActionMapAction()
        {
            // The delegate body is empty: no ActionName key is read, so invoking it leaves the
            // washing machine unchanged.
            return (source, destination) =>
            {
            };
        }

        /// <summary>
        /// Construct the default washing machine property map
        /// </summary>
        /// <returns></returns>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
            WashingMachine> GetWashingMachinePropertyMapAction()
        {
            // Fills washing-machine members: eco feedback, load and dosing, temperature and spin,
            // the two TwinDos containers, cap dosing and a long run of extras and stain options.
            // Container keys with 1 in their name write ContainerOne and those with 2 write
            // ContainerTwo, so twindosContainer2LevelProp ends up in ContainerTwo.FillLevel. Each
            // block is independent, and none reads a member written earlier.
            return (source, destination) =>
            {
                // The four eco feedback keys are all requested as int here; the dishwasher map
                // asks for the water ones as byte or UInt16, so the same key is typed per
                // appliance.
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackWaterForecastProp,
                    out DomainProperty<int> ecoFeedbackWaterForeCast))
                {
                    destination.EcoFeedbackWaterForeCast = ecoFeedbackWaterForeCast;
                }
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackEnergyForecastProp,
                    out DomainProperty<int> ecoFeedbackEnergyForeCast))
                {
                    destination.EcoFeedbackEnergyForeCast =
                        ecoFeedbackEnergyForeCast;
                }
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackCurrentWaterConsumptionProp,
                    out DomainProperty<int> ecoFeedbackCurrentWaterConsumption))
                {
                    destination.EcoFeedbackCurrentWaterConsumption =
                        ecoFeedbackCurrentWaterConsumption;
                }
                // ecoFeedbackCurrentEnergyConsumptionProp fills the washing machine's current
                // energy value, also as int, as in the tumble dryer map.
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackCurrentEnergyConsumptionProp,
                        out DomainProperty<int> ecoFeedbackCurrentEnergyConsumption))
                {
                    destination.EcoFeedbackCurrentEnergyConsumption =
                        ecoFeedbackCurrentEnergyConsumption;
                }
                // loadLevelMaxProp gives MaxLoad as int; the separate loadLevelProp further down
                // is read through the Enum variant into LoadLevel.
                if (source.TryGetDomainProperty(PropertyName.loadLevelMaxProp,
                    out DomainProperty<int> maxLoad))
                {
                    destination.MaxLoad = maxLoad;
                }
                // dosageRecommendationProp is an int lookup, and no other map in this file reads
                // it.
                if (source.TryGetDomainProperty(PropertyName.dosageRecommendationProp,
                        out DomainProperty<int> dosageRecommendation))
                {
                    destination.DosageRecommendation = dosageRecommendation;
                }
                // extraSoilingDegreeProp is a plain long lookup into SoilingDegree; the
                // washer-dryer map reads the same key through the Enum variant as int into
                // ExtraSoilingDegree.
                if (source.TryGetDomainProperty(PropertyName.extraSoilingDegreeProp,
                    out DomainProperty<long> soilingDegree))
                {
                    destination.SoilingDegree = soilingDegree;
                }
                // spinningSpeedProp and temperatureProp are both int, matching how the
                // washer-dryer map reads them.
                if (source.TryGetDomainProperty(PropertyName.spinningSpeedProp,
                    out DomainProperty<int> spinningSpeed))
                {
                    destination.SpinningSpeed = spinningSpeed;
                }
                if (source.TryGetDomainProperty(PropertyName.temperatureProp,
                        out DomainProperty<int> temperature))
                {
                    destination.Temperature = temperature;
                }
                // possibleTemperaturesProp and temperatureInfosProp are both lists of byte and
                // fill separate members; one may be present without the other.
                if (source.TryGetDomainProperty(PropertyName.possibleTemperaturesProp,
                        out DomainProperty<List<byte>> possibleTemperatures))
                {
                    // On a hit PossibleTemperatures is replaced by the new property; the delegate
                    // does not merge it with an earlier list.
                    destination.PossibleTemperatures = possibleTemperatures;
                }
                if (source.TryGetDomainProperty(PropertyName.temperatureInfosProp,
                        out DomainProperty<List<byte>> temperatureInfos))
                {
                    destination.TemperatureInfos = temperatureInfos;
                }

                // The detergent and detergent-selection entries for both containers use the Enum
                // variant with long; they write into destination.ContainerOne and ContainerTwo,
                // which must be non-null whenever their keys are found.
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer1DetergentProp,
                        out DomainPropertyEnum<long> detergentSet1))
                {
                    destination.ContainerOne.Detergent = detergentSet1;
                }
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer2DetergentProp,
                        out DomainPropertyEnum<long> detergentSet2))
                {
                    // ContainerTwo receives only container-2 keys; no block here crosses a
                    // container 1 key over to ContainerTwo or the other way round.
                    destination.ContainerTwo.Detergent = detergentSet2;
                }
                // DetergentSelection is a separate key from Detergent, so a container can get its
                // selection while its detergent value stays as it was.
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer1DetergentSelectionProp,
                        out DomainPropertyEnum<long> detergSelection1))
                {
                    destination.ContainerOne.DetergentSelection = detergSelection1;
                }
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer2DetergentSelectionProp,
                        out DomainPropertyEnum<long> detergSelection2))
                {
                    destination.ContainerTwo.DetergentSelection = detergSelection2;
                }

                // Fill levels are requested as short, the same type the washer-dryer map uses for
                // its container levels.
                if (source.TryGetDomainProperty(PropertyName.twindosContainer1LevelProp,
                        out DomainProperty<short> fillLevel1))
                {
                    destination.ContainerOne.FillLevel = fillLevel1;
                }
                if (source.TryGetDomainProperty(PropertyName.twindosContainer2LevelProp,
                        out DomainProperty<short> fillLevel2))
                {
                    destination.ContainerTwo.FillLevel = fillLevel2;
                }
                // twindosContainer1InsertedProp fills IsInserted; the local is named
                // container1Open, but the key and member decide the mapping.
                if (source.TryGetDomainProperty(PropertyName.twindosContainer1InsertedProp,
                        out DomainProperty<bool> container1Open))
                {
                    destination.ContainerOne.IsInserted = container1Open;
                }
                if (source.TryGetDomainProperty(PropertyName.twindosContainer2InsertedProp,
                        out DomainProperty<bool> container2Open))
                {
                    destination.ContainerTwo.IsInserted = container2Open;
                }
                // DetergentActive uses the Enum variant with long here, while the washer-dryer map
                // reads these keys as short into top-level members.
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer1DetergentActiveProp,
                    out DomainPropertyEnum<long> container1DetergentActive))
                {
                    destination.ContainerOne.DetergentActive
                        = container1DetergentActive;
                }
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer2DetergentActiveProp,
                    out DomainPropertyEnum<long> container2DetergentActive))
                {
                    destination.ContainerTwo.DetergentActive
                        = container2DetergentActive;
                }
                // The recommendation for each container also goes through the Enum variant with
                // long.
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer1RecommendationProp,
                        out DomainPropertyEnum<long> container1Recommendation))
                {
                    destination.ContainerOne.Recommendation =
                        container1Recommendation;
                }
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer2RecommendationProp,
                        out DomainPropertyEnum<long> container2Recommendation))
                {
                    destination.ContainerTwo.Recommendation =
                        container2Recommendation;
                }
                // The NotSuitable keys use the Enum variant with bool as the type argument, unlike
                // the other bool flags here, which use the plain lookup.
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer1NotSuitableProp,
                    out DomainPropertyEnum<bool> container1NotSuitable))
                {
                    destination.ContainerOne.IsNotSuitable =
                        container1NotSuitable;
                }
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer2NotSuitableProp,
                    out DomainPropertyEnum<bool> container2NotSuitable))
                {
                    destination.ContainerTwo.IsNotSuitable =
                        container2NotSuitable;
                }
                // The DetergentSelected keys are plain bool lookups into IsDetergentSelected,
                // separate from the DetergentSelection enum values.
                if (source.TryGetDomainProperty(PropertyName.twindosContainer1DetergentSelectedProp,
                        out DomainProperty<bool> container1IsSelected))
                {
                    destination.ContainerOne.IsDetergentSelected =
                        container1IsSelected;
                }
                if (source.TryGetDomainProperty(PropertyName.twindosContainer2DetergentSelectedProp,
                       out DomainProperty<bool> container2IsSelected))
                {
                    destination.ContainerTwo.IsDetergentSelected =
                        container2IsSelected;
                }
                // capDosingProp uses the Enum variant with long; capDosingSelectedProp is a plain
                // bool and fills its own member.
                if (source.TryGetDomainPropertyEnum(PropertyName.capDosingProp,
                        out DomainPropertyEnum<long> capDosing))
                {
                    destination.CapDosing = capDosing;
                }
                if (source.TryGetDomainProperty(PropertyName.capDosingSelectedProp,
                     out DomainProperty<bool> capDosingSelected))
                {
                    destination.CapDosingSelected = capDosingSelected;
                }
                // Last-program consumption values are requested as int here; the dishwasher map
                // reads both as UInt16.
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackWaterConsumptionLastProgProp,
                        out DomainProperty<int>
                        ecoFeedbackWaterConsumptionLastProg))
                {
                    destination.EcoFeedbackWaterConsumptionLastProg =
                        ecoFeedbackWaterConsumptionLastProg;
                }
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackEnergyConsumptionLastProgProp,
                    out DomainProperty<int> ecoFeedbackEnergyConsumptionLastProg))
                {
                    destination.EcoFeedbackEnergyConsumptionLastProg =
                        ecoFeedbackEnergyConsumptionLastProg;
                }
                // From here the extras are bool lookups, each into a distinct member, so the order
                // among them has no effect on the result.
                if (source.TryGetDomainProperty(PropertyName.extraEcoProp,
                        out DomainProperty<bool> extraEco))
                {
                    destination.ExtraEco = extraEco;
                }
                if (source.TryGetDomainProperty(PropertyName.extraSoakProp,
                        out DomainProperty<bool> extraSoaking))
                {
                    destination.ExtraSoaking = extraSoaking;
                }
                // extraQuietProp is also read by the washer-dryer map into the member of the same
                // name.
                if (source.TryGetDomainProperty(PropertyName.extraQuietProp,
                        out DomainProperty<bool> extraExtraQuiet))
                {
                    destination.ExtraExtraQuiet = extraExtraQuiet;
                }
                if (source.TryGetDomainProperty(PropertyName.extraGentleProp,
                        out DomainProperty<bool> extraGentle))
                {
                    destination.ExtraGentle = extraGentle;
                }
                if (source.TryGetDomainProperty(PropertyName.extraPrewashProp,
                        out DomainProperty<bool> extraPreWash))
                {
                    destination.ExtraPreWash = extraPreWash;
                }
                if (source.TryGetDomainProperty(PropertyName.extraRinseHoldProp,
                        out DomainProperty<bool> extraRinsingStop))
                {
                    destination.ExtraRinseStop = extraRinsingStop;
                }
                if (source.TryGetDomainProperty(PropertyName.extraIntensiveProp,
                        out DomainProperty<bool> extraIntensive))
                {
                    destination.ExtraIntensive = extraIntensive;
                }
                // extraSingleDryProp and extraSingleWashProp are separate keys with separate
                // members; neither sets the other.
                if (source.TryGetDomainProperty(PropertyName.extraSingleDryProp,
                        out DomainProperty<bool> extraSingleDry))
                {
                    destination.ExtraSingleDry = extraSingleDry;
                }
                if (source.TryGetDomainProperty(PropertyName.extraWaterPlusProp,
                        out DomainProperty<bool> extraWaterPlus))
                {
                    destination.ExtraWaterPlus = extraWaterPlus;
                }
                if (source.TryGetDomainProperty(PropertyName.extraSingleWashProp,
                        out DomainProperty<bool> extraSingleWash))
                {
                    destination.ExtraSingleWash = extraSingleWash;
                }
                if (source.TryGetDomainProperty(PropertyName.extraSteamSmoothingProp,
                        out DomainProperty<bool> extraSteamSmoothing))
                {
                    destination.ExtraSteamSmoothing = extraSteamSmoothing;
                }
                if (source.TryGetDomainProperty(PropertyName.extraPreRinseProp,
                        out DomainProperty<bool> extraPreRinse))
                {
                    destination.ExtraPreRinse = extraPreRinse;
                }
                if (source.TryGetDomainProperty(PropertyName.extraMicrofibreProp,
                        out DomainProperty<bool> extraMicrofibre))
                {
                    destination.ExtraMicrofibre = extraMicrofibre;
                }
                if (source.TryGetDomainProperty(PropertyName.extraAllergoWashProp,
                        out DomainProperty<bool> extraAllergoWash))
                {
                    destination.ExtraAllergoWash = extraAllergoWash;
                }
                // loadLevelProp sits among the extras but goes through the Enum variant with long;
                // the washer-dryer map reads it the same way.
                if (source.TryGetDomainPropertyEnum(PropertyName.loadLevelProp,
                        out DomainPropertyEnum<long> loadLevel))
                {
                    destination.LoadLevel = loadLevel;
                }
                if (source.TryGetDomainProperty(PropertyName.extraQuickProp,
                        out DomainProperty<bool> extraQuick))
                {
                    destination.ExtraQuick = extraQuick;
                }
                if (source.TryGetDomainProperty(PropertyName.extraRinsingPlusProp,
                        out DomainProperty<bool> extraRinsingPlus))
                {
                    destination.ExtraRinsingPlus = extraRinsingPlus;
                }
                // extraStaerkeStopProp is the PropertyName key for ExtraStarchStop; use the key
                // name as it stands.
                if (source.TryGetDomainProperty(PropertyName.extraStaerkeStopProp,
                        out DomainProperty<bool> extraStarchStop))
                {
                    destination.ExtraStarchStop = extraStarchStop;
                }

                // extraNoSoapProp is also mapped by the washer-dryer map into its ExtraNoSoap.
                if (source.TryGetDomainProperty(PropertyName.extraNoSoapProp,
                        out DomainProperty<bool> extraNoSoap))
                {
                    destination.ExtraNoSoap = extraNoSoap;
                }

                // The stain options from here to extraStainsUrineProp are bool lookups keyed
                // extraStains plus a stain, mostly written to a StainExtra member named after the
                // same stain, so extraStainsTeaProp ends up in StainExtraTea.
                if (source.TryGetDomainProperty(PropertyName.extraStainsBloodProp,
                        out DomainProperty<bool> stainExtraBlood))
                {
                    destination.StainExtraBlood = stainExtraBlood;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsColaProp,
                        out DomainProperty<bool> stainExtraCola))
                {
                    destination.StainExtraCola = stainExtraCola;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsEggProp,
                        out DomainProperty<bool> stainExtraEgg))
                {
                    destination.StainExtraEgg = stainExtraEgg;
                }
                // extraStainsFatProp fills StainExtraFatDrop, one of the places where key and
                // member names differ beyond the prefix.
                if (source.TryGetDomainProperty(PropertyName.extraStainsFatProp,
                        out DomainProperty<bool> stainExtraFatDrop))
                {
                    destination.StainExtraFatDrop = stainExtraFatDrop;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsUniversalProp,
                        out DomainProperty<bool> stainExtraUniversal))
                {
                    destination.StainExtraUniversal = stainExtraUniversal;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsFruitVegetableJuiceProp,
                        out DomainProperty<bool> stainExtraFruitVegetableJuice))
                {
                    destination.StainExtraFruitVegetableJuice =
                        stainExtraFruitVegetableJuice;
                }
                // extraStainsVegetablesProp and extraStainsFruitVegetableJuiceProp are distinct
                // keys; a juice stain does not set StainExtraVegetable.
                if (source.TryGetDomainProperty(PropertyName.extraStainsVegetablesProp,
                        out DomainProperty<bool> stainExtraVegetable))
                {
                    destination.StainExtraVegetable = stainExtraVegetable;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsGrassProp,
                        out DomainProperty<bool> stainExtraGrass))
                {
                    destination.StainExtraGrass = stainExtraGrass;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsCoffeeProp,
                        out DomainProperty<bool> stainExtraCoffee))
                {
                    destination.StainExtraCoffee = stainExtraCoffee;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsCocoaProp,
                        out DomainProperty<bool> stainExtraCocoa))
                {
                    destination.StainExtraCocoa = stainExtraCocoa;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsKetchupProp,
                        out DomainProperty<bool> stainExtraKetchup))
                {
                    destination.StainExtraKetchup = stainExtraKetchup;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsCollarSoilingProp,
                        out DomainProperty<bool> stainExtraCollarSoiling))
                {
                    destination.StainExtraCollarSoiling = stainExtraCollarSoiling;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsLipstickProp,
                        out DomainProperty<bool> stainExtraLipStick))
                {
                    destination.StainExtraLipStick = stainExtraLipStick;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsMakeUpProp,
                        out DomainProperty<bool> stainExtraMakeup))
                {
                    destination.StainExtraMakeup = stainExtraMakeup;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsMayonnaiseProp,
                        out DomainProperty<bool> stainExtraMayonnaise))
                {
                    destination.StainExtraMayonnaise = stainExtraMayonnaise;
                }
                // extraStainsFruitProp is separate from the fruit-and-vegetable-juice key, so the
                // two flags are set independently.
                if (source.TryGetDomainProperty(PropertyName.extraStainsFruitProp,
                        out DomainProperty<bool> stainExtraFruit))
                {
                    destination.StainExtraFruit = stainExtraFruit;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsOilGreaseProp,
                        out DomainProperty<bool> stainExtraOilGrease))
                {
                    destination.StainExtraOilGrease = stainExtraOilGrease;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsRedWineProp,
                        out DomainProperty<bool> stainExtraRedwine))
                {
                    destination.StainExtraRedwine = stainExtraRedwine;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsSandSoilProp,
                        out DomainProperty<bool> stainExtraSandSoil))
                {
                    destination.StainExtraSandSoil = stainExtraSandSoil;
                }

                // The washer-dryer map reads only a subset of these stain keys: universal, fat,
                // chocolate, red wine, grass, make-up and sweat.
                if (source.TryGetDomainProperty(PropertyName.extraStainsChocolateProp,
                        out DomainProperty<bool> stainExtraChocolate))
                {
                    destination.StainExtraChocolate = stainExtraChocolate;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsSweatProp,
                        out DomainProperty<bool> stainExtraSweat))
                {
                    destination.StainExtraSweat = stainExtraSweat;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsTeaProp,
                        out DomainProperty<bool> stainExtraTea))
                {
                    destination.StainExtraTea = stainExtraTea;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsUrineProp,
                        out DomainProperty<bool> stainExtraUrine))
                {
                    destination.StainExtraUrine = stainExtraUrine;
                }

                // programManagerMasterCareProp is a plain long lookup here; the washer-dryer map
                // sends the same key to ProgrammManagerOption.
                if (source.TryGetDomainProperty(PropertyName.programManagerMasterCareProp,
                        out DomainProperty<long> programManagerMasterCare))
                {
                    destination.ProgramManagerMasterCare =
                        programManagerMasterCare;
                }
            };
        }
        #endregion washing machine mapping

        #region Wahser Dryer mapping
        /// <summary>
        /// Has the same shape as the other action factories, with ActionName keys and a WasherDryer
        /// destination.
        /// </summary>
        internal static Action<Dictionary<ActionName, IDomainProperty>,
            WasherDryer>
            GetWasherDryerActionMapAction()
        {
            // The body is empty: no ActionName key is read, so invoking this delegate leaves the
            // washer-dryer unchanged.
            return (source, destination) =>
            {
            };
        }

        /// <summary>
        /// Construct the default washer dryer property map
        /// </summary>
        /// <returns></returns>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
            WasherDryer> GetWasherDryerPropertyMapAction()
        {
            // Fills washer-dryer members. Several keys shared with the washing machine map are
            // read with other types or into other members here: container detergents go to
            // top-level TwindosContainer members as int, DetergentActive as short, capDosing as
            // int, and soiling degree through the Enum variant as int. Container inserted flags
            // and fill levels still go into ContainerOne and ContainerTwo.
            return (source, destination) =>
            {
                // smartStartTimeProp is requested as bool, and no other map in this file reads it.
                if (source.TryGetDomainProperty(PropertyName.smartStartTimeProp,
                    out DomainProperty<bool> smartStartTime))
                {
                    destination.SmartStartTime = smartStartTime;
                }
                if (source.TryGetDomainProperty(PropertyName.temperatureProp,
                    out DomainProperty<int> temperature))
                {
                    destination.Temperature = temperature;
                }
                if (source.TryGetDomainProperty(PropertyName.spinningSpeedProp,
                    out DomainProperty<int> spinningSpeed))
                {
                    destination.SpinningSpeed = spinningSpeed;
                }
                // loadLevelProp uses the Enum variant with long, the same as in the washing
                // machine map.
                if (source.TryGetDomainPropertyEnum(PropertyName.loadLevelProp,
                    out DomainPropertyEnum<long> loadLevel))
                {
                    destination.LoadLevel = loadLevel;
                }
                // Inserted flags go into ContainerOne and ContainerTwo, so those nested objects
                // must be non-null whenever either key is found.
                if (source.TryGetDomainProperty(PropertyName.twindosContainer1InsertedProp,
                    out DomainProperty<bool> container1Open))
                {
                    destination.ContainerOne.IsInserted = container1Open;
                }
                if (source.TryGetDomainProperty(PropertyName.twindosContainer2InsertedProp,
                        out DomainProperty<bool> container2Open))
                {
                    destination.ContainerTwo.IsInserted = container2Open;
                }
                // Container detergents are read through the Enum variant with int and written to
                // top-level members, not to ContainerOne.Detergent as in the washing machine map.
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer1DetergentProp,
                        out DomainPropertyEnum<int> twindosContainer1Detergent))
                {
                    destination.TwindosContainer1Detergent =
                        twindosContainer1Detergent;
                }
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer2DetergentProp,
                        out DomainPropertyEnum<int> twindosContainer2Detergent))
                {
                    destination.TwindosContainer2Detergent =
                        twindosContainer2Detergent;
                }
                // Fill levels are short lookups into the containers; the local names here play no
                // part, since the mapping follows the key and member.
                if (source.TryGetDomainProperty(PropertyName.twindosContainer1LevelProp,
                        out DomainProperty<short> extendFilllevelAutomaticWash))
                {
                    destination.ContainerOne.FillLevel
                        = extendFilllevelAutomaticWash;
                }
                if (source.TryGetDomainProperty(PropertyName.twindosContainer2LevelProp,
                        out DomainProperty<short> extendFilllevelRinsingWash))
                {
                    destination.ContainerTwo.FillLevel =
                        extendFilllevelRinsingWash;
                }
                // capDosingProp uses the Enum variant with int here, where the washing machine map
                // uses long.
                if (source.TryGetDomainPropertyEnum(PropertyName.capDosingProp,
                    out DomainPropertyEnum<int> capDosing))
                {
                    destination.CapDosing = capDosing;
                }
                // extraSoakProp fills ExtraSoaking, the same member name the washing machine map
                // uses for this key.
                if (source.TryGetDomainProperty(PropertyName.extraSoakProp,
                    out DomainProperty<bool> extraSoak))
                {
                    destination.ExtraSoaking = extraSoak;
                }
                if (source.TryGetDomainProperty(PropertyName.extraPrewashProp,
                    out DomainProperty<bool> extraPreWash))
                {
                    destination.ExtraPreWash = extraPreWash;
                }
                if (source.TryGetDomainProperty(PropertyName.extraQuickProp,
                    out DomainProperty<bool> extraQuick))
                {
                    destination.ExtraQuick = extraQuick;
                }
                // extraWaterPlusProp is read through a local named extraZvlWaterPlus; the member
                // written is ExtraWaterPlus.
                if (source.TryGetDomainProperty(PropertyName.extraWaterPlusProp,
                        out DomainProperty<bool> extraZvlWaterPlus))
                {
                    destination.ExtraWaterPlus =
                        extraZvlWaterPlus;
                }
                if (source.TryGetDomainProperty(PropertyName.extraIntensiveProp,
                        out DomainProperty<bool> extraIntensive))
                {
                    destination.ExtraIntensive = extraIntensive;
                }
                if (source.TryGetDomainProperty(PropertyName.extraNoSoapProp,
                        out DomainProperty<bool> extraNoSoap))
                {
                    destination.ExtraNoSoap = extraNoSoap;
                }
                if (source.TryGetDomainProperty(PropertyName.extraQuietProp,
                       out DomainProperty<bool> extraExtraQuiet))
                {
                    destination.ExtraExtraQuiet = extraExtraQuiet;
                }
                if (source.TryGetDomainProperty(PropertyName.extraGentleProp,
                        out DomainProperty<bool> extraGentle))
                {
                    destination.ExtraGentle = extraGentle;
                }
                if (source.TryGetDomainProperty(PropertyName.extraSteamSmoothingProp,
                       out DomainProperty<bool> extraSteamSmoothing))
                {
                    destination.ExtraSteamSmoothing = extraSteamSmoothing;
                }

                // extraEcoProp is a plain bool lookup, as in the other maps that read it.
                if (source.TryGetDomainProperty(PropertyName.extraEcoProp,
                        out DomainProperty<bool> extraEco))
                {
                    destination.ExtraEco = extraEco;
                }

                // Seven stain keys are mapped for the washer-dryer, each into the same member name
                // its washing-machine counterpart uses.
                if (source.TryGetDomainProperty(PropertyName.extraStainsUniversalProp,
                        out DomainProperty<bool> stainExtraUniversal))
                {
                    destination.StainExtraUniversal = stainExtraUniversal;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsFatProp,
                        out DomainProperty<bool> stainExtraFatDrop))
                {
                    destination.StainExtraFatDrop = stainExtraFatDrop;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsChocolateProp,
                        out DomainProperty<bool> stainExtraChocolate))
                {
                    destination.StainExtraChocolate = stainExtraChocolate;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsRedWineProp,
                        out DomainProperty<bool> stainExtraRedwine))
                {
                    destination.StainExtraRedwine = stainExtraRedwine;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsGrassProp,
                        out DomainProperty<bool> stainExtraGrass))
                {
                    destination.StainExtraGrass = stainExtraGrass;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsMakeUpProp,
                        out DomainProperty<bool> stainExtraMakeup))
                {
                    destination.StainExtraMakeup = stainExtraMakeup;
                }
                if (source.TryGetDomainProperty(PropertyName.extraStainsSweatProp,
                        out DomainProperty<bool> stainExtraSweat))
                {
                    destination.StainExtraSweat = stainExtraSweat;
                }
                // programModeWashingDryingProp is read only by this map and uses the Enum variant
                // with long.
                if (source.TryGetDomainPropertyEnum(PropertyName.programModeWashingDryingProp,
                        out DomainPropertyEnum<long> programModeWashingDrying))
                {
                    destination.ProgramModeWashingDrying =
                        programModeWashingDrying;
                }
                // dryingStepSetProp goes through the Enum variant here, while the tumble dryer map
                // reads it with the plain lookup into DryingStep.
                if (source.TryGetDomainPropertyEnum(PropertyName.dryingStepSetProp,
                        out DomainPropertyEnum<long> dryingStepSet))
                {
                    destination.DryingStepSet = dryingStepSet;
                }
                // programManagerMasterCareProp lands in ProgrammManagerOption here; use the member
                // name as it stands on WasherDryer.
                if (source.TryGetDomainProperty(PropertyName.programManagerMasterCareProp,
                        out DomainProperty<long> programManagerOption))
                {
                    destination.ProgrammManagerOption =
                        programManagerOption;
                }
                // extraSoilingDegreeProp becomes ExtraSoilingDegree through the Enum variant with
                // int.
                if (source.TryGetDomainPropertyEnum(PropertyName.extraSoilingDegreeProp,
                    out DomainPropertyEnum<int> soilingDegree))
                {
                    destination.ExtraSoilingDegree = soilingDegree;
                }

                // temperatureEcoProp is a bool, and no other map in this file reads it.
                if (source.TryGetDomainProperty(PropertyName.temperatureEcoProp,
                       out DomainProperty<bool> temperatureEco))
                {
                    destination.TemperatureEco =
                        temperatureEco;
                }
                // The DetergentActive keys are requested with short through the Enum variant and
                // go to top-level members rather than into the containers.
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer1DetergentActiveProp,
                       out DomainPropertyEnum<short> twinDosContainer1DetergentActive))
                {
                    destination.TwindosContainer1DetergentActive =
                        twinDosContainer1DetergentActive;
                }
                if (source.TryGetDomainPropertyEnum(PropertyName.twindosContainer2DetergentActiveProp,
                       out DomainPropertyEnum<short> twindosContainer2DetergentActive))
                {
                    destination.TwindosContainer2DetergentActive =
                        twindosContainer2DetergentActive;
                }
            };
        }
        #endregion

        #region hood

        /// <summary>
        /// Returns the hood property map; its destination is named by the qualified AppSpec Hood
        /// type.
        /// </summary>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
            Model.Model.Devices.AppSpec.Hood>
            GetHoodPropertyMapAction()
        {
            // Fills hood ventilation, lighting, run-on and filter values; each key is its own
            // guarded lookup, so a dictionary with only greaseFilterLevelProp updates
            // GreaseFilterFillLevel alone.
            return (source, destination) =>
            {
                // ventilationStepProp is an int lookup; the hob map reads the same key into its
                // own VentilationStep.
                if (source.TryGetDomainProperty(PropertyName.ventilationStepProp,
                    out DomainProperty<int> ventilationStep))
                {
                    destination.VentilationStep = ventilationStep;
                }
                // lightProp is requested as long here, while the wine cooler and coffee maker maps
                // request the same key as bool.
                if (source.TryGetDomainProperty(PropertyName.lightProp,
                    out DomainProperty<long> isLightOn))
                {
                    destination.IsLightOn = isLightOn;
                }
                // The two dimming keys are int lookups into DimmingLight1 and DimmingLight2,
                // independent of the light state.
                if (source.TryGetDomainProperty(PropertyName.light1DimmingValueProp,
                        out DomainProperty<int> dimmingLight1))
                {
                    destination.DimmingLight1 = dimmingLight1;
                }
                if (source.TryGetDomainProperty(PropertyName.light2DimmingValueProp,
                        out DomainProperty<int> dimmingLight2))
                {
                    destination.DimmingLight2 = dimmingLight2;
                }
                // runOnTimeProp is requested as int and fills FollowUpTime, while the elapsed
                // run-on time comes as a TimeSpan.
                if (source.TryGetDomainProperty(PropertyName.runOnTimeProp,
                        out DomainProperty<int> followUpTime))
                {
                    destination.FollowUpTime = followUpTime;
                }
                // runOnTimeElapsedProp fills Duration as a TimeSpan.
                if (source.TryGetDomainProperty(PropertyName.runOnTimeElapsedProp,
                        out DomainProperty<TimeSpan> duration))
                {
                    destination.Duration = duration;
                }
                // The grease and charcoal filter levels are int lookups; charcoalFilterLevelProp
                // fills CoalFilterFillLevel.
                if (source.TryGetDomainProperty(PropertyName.greaseFilterLevelProp,
                        out DomainProperty<int> greaseFilterFillLevel))
                {
                    destination.GreaseFilterFillLevel = greaseFilterFillLevel;
                }
                if (source.TryGetDomainProperty(PropertyName.charcoalFilterLevelProp,
                        out DomainProperty<int> coalFilterFillLevel))
                {
                    destination.CoalFilterFillLevel = coalFilterFillLevel;
                }
            };
        }

        /// <summary>
        /// Returns the hood action map, keyed by ActionName with bool-typed entries.
        /// </summary>
        internal static Action<Dictionary<ActionName, IDomainProperty>, Hood>
            GetHoodActionMapAction()
        {
            // The three height actions are separate lookups, so a dictionary with only
            // heightAdjustStop sets HeightAdjustmentActionStop and leaves up and down as they
            // were.
            return (source, destination) =>
            {
                if (source.TryGetDomainProperty(ActionName.heightAdjustUp,
                    out DomainProperty<bool> heightUp))
                {
                    destination.HeightAdjustmentActionUp = heightUp;
                }
                if (source.TryGetDomainProperty(ActionName.heightAdjustDown,
                   out DomainProperty<bool> heightDown))
                {
                    destination.HeightAdjustmentActionDown = heightDown;
                }
                if (source.TryGetDomainProperty(ActionName.heightAdjustStop,
                    out DomainProperty<bool> heightStop))
                {
                    destination.HeightAdjustmentActionStop = heightStop;
                }
            };
        }

        #endregion

        #region hob

        /// <summary>
        /// Returns the hob property map; the destination type is named as Model.Devices.Hob.
        /// </summary>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
            Model.Devices.Hob> GetHobPropertyMapAction()
        {
            // Fills hob-wide values first, then the same eleven per-plate keys for plates one to
            // six, each plate N written to CookPlates[N - 1]. The collection is indexed only
            // inside a successful lookup, so an entry is needed only for a plate whose keys are
            // present: a hob dictionary without plate5 or plate6 keys never touches CookPlates[4]
            // or CookPlates[5].
            return (source, destination) =>
            {
                // powerLvlDoubledProp is a bool and fills HobHasHalfSteps.
                if (source.TryGetDomainProperty(PropertyName.powerLvlDoubledProp,
                    out DomainProperty<bool> hobHasHalfSteps))
                {
                    destination.HobHasHalfSteps = hobHasHalfSteps;
                }
                // shortTimerProp comes as a TimeSpan into HobTimer, separate from the per-plate
                // durations.
                if (source.TryGetDomainProperty(PropertyName.shortTimerProp,
                    out DomainProperty<TimeSpan> hobTimer))
                {
                    destination.HobTimer = hobTimer;
                }
                // layoutReferenceProp is the only string-typed lookup in this file.
                if (source.TryGetDomainProperty(PropertyName.layoutReferenceProp,
                    out DomainProperty<string> layoutReference))
                {
                    destination.LayoutReference = layoutReference;
                }
                // NumberofPlates is stored but does not gate the plate blocks; each plate block
                // runs on its own key lookups whatever this value is.
                if (source.TryGetDomainProperty(PropertyName.numPlatesProp,
                    out DomainProperty<int> numberofPlates))
                {
                    destination.NumberofPlates = numberofPlates;
                }
                // numPlateStepsProp fills NumberOfPowerLevels as int.
                if (source.TryGetDomainProperty(PropertyName.numPlateStepsProp,
                    out DomainProperty<int> numberOfPowerLevels))
                {
                    destination.NumberOfPowerLevels = numberOfPowerLevels;
                }
                // ventilationStepProp is read as int, as in the hood map.
                if (source.TryGetDomainProperty(PropertyName.ventilationStepProp,
                     out DomainProperty<int> ventilationStep))
                {
                    destination.VentilationStep = ventilationStep;
                }
                //CookPlate1
                if (source.TryGetDomainProperty(PropertyName.plate1TempControlSettingProp,
                    out DomainProperty<int> temperatureCGZFrom00CPlate1))
                {
                    // Plate 1 maps to index 0, so plate1TempControlSettingProp writes
                    // CookPlates[0].TempControlSetting.
                    destination.CookPlates[0].TempControlSetting = temperatureCGZFrom00CPlate1;
                }
                // plate1TempControlProp is a bool flag into HasTempControl, separate from the int
                // setting.
                if (source.TryGetDomainProperty(PropertyName.plate1TempControlProp,
                    out DomainProperty<bool> hasTemperaturControlPlate1))
                {
                    destination.CookPlates[0].HasTempControl = hasTemperaturControlPlate1;
                }
                if (source.TryGetDomainProperty(PropertyName.plate1PowerLvlProp,
                    out DomainProperty<int> powerLevelPlate1))
                {
                    destination.CookPlates[0].PowerLevel = powerLevelPlate1;
                }
                // The boost key is an int and fills BoosterLevel.
                if (source.TryGetDomainProperty(PropertyName.plate1BoostProp,
                    out DomainProperty<int> boosterLevelSetPlate1))
                {
                    destination.CookPlates[0].BoosterLevel = boosterLevelSetPlate1;
                }
                // The plate duration key is a TimeSpan stored as TimerRemaining on the plate.
                if (source.TryGetDomainProperty(PropertyName.plate1DurationProp,
                    out DomainProperty<TimeSpan> valueTimerPlate1))
                {
                    destination.CookPlates[0].TimerRemaining = valueTimerPlate1;
                }
                if (source.TryGetDomainProperty(PropertyName.plate1RemainingHeatProp,
                    out DomainProperty<int> remainingHeatPlate1))
                {
                    // RemainingHeat is stored independently of PowerLevel; one key changing does
                    // not reset the other.
                    destination.CookPlates[0].RemainingHeat = remainingHeatPlate1;
                }
                // Simmer, coupling, both extension zones and keep-warm are bool lookups;
                // Variozone1 fills ExtensionActive and Variozone2 fills Extension2Active.
                if (source.TryGetDomainProperty(PropertyName.plate1SimmerProp,
                    out DomainProperty<bool> simmerActivePlate1))
                {
                    destination.CookPlates[0].SimmernActive = simmerActivePlate1;
                }
                // plate1CouplingProp fills Coupled through a local named connected1to2Plate1; the
                // local name plays no part in which plate is written.
                if (source.TryGetDomainProperty(PropertyName.plate1CouplingProp,
                    out DomainProperty<bool> connected1to2Plate1))
                {
                    destination.CookPlates[0].Coupled = connected1to2Plate1;
                }
                if (source.TryGetDomainProperty(PropertyName.plate1Variozone1ActiveProp,
                    out DomainProperty<bool> zone25Plate1))
                {
                    destination.CookPlates[0].ExtensionActive = zone25Plate1;
                }
                if (source.TryGetDomainProperty(PropertyName.plate1Variozone2ActiveProp,
                    out DomainProperty<bool> zone26Plate1))
                {
                    destination.CookPlates[0].Extension2Active = zone26Plate1;
                }
                if (source.TryGetDomainProperty(PropertyName.plate1KeepWarmProp,
                    out DomainProperty<bool> keepWarmActivePlate1))
                {
                    destination.CookPlates[0].KeepWarm = keepWarmActivePlate1;
                }
                //CookPlate2
                if (source.TryGetDomainProperty(PropertyName.plate2TempControlSettingProp,
                    out DomainProperty<int> temperatureCGZFrom00CPlate2))
                {
                    // Plate 2 writes CookPlates[1]; its keys follow the plate 1 pattern with 2 in
                    // place of 1.
                    destination.CookPlates[1].TempControlSetting = temperatureCGZFrom00CPlate2;
                }
                if (source.TryGetDomainProperty(PropertyName.plate2TempControlProp,
                    out DomainProperty<bool> hasTemperaturControlPlate2))
                {
                    // HasTempControl for plate 2 lands in CookPlates[1], the same slot as the
                    // setting just written.
                    destination.CookPlates[1].HasTempControl = hasTemperaturControlPlate2;
                }
                if (source.TryGetDomainProperty(PropertyName.plate2PowerLvlProp,
                    out DomainProperty<int> powerLevelPlate2))
                {
                    destination.CookPlates[1].PowerLevel = powerLevelPlate2;
                }
                if (source.TryGetDomainProperty(PropertyName.plate2BoostProp,
                    out DomainProperty<int> boosterLevelSetPlate2))
                {
                    destination.CookPlates[1].BoosterLevel = boosterLevelSetPlate2;
                }
                if (source.TryGetDomainProperty(PropertyName.plate2DurationProp,
                    out DomainProperty<TimeSpan> valueTimerPlate2))
                {
                    // TimerRemaining for plate 2 comes from plate2DurationProp as a TimeSpan.
                    destination.CookPlates[1].TimerRemaining = valueTimerPlate2;
                }
                if (source.TryGetDomainProperty(PropertyName.plate2RemainingHeatProp,
                    out DomainProperty<int> remainingHeatPlate2))
                {
                    destination.CookPlates[1].RemainingHeat = remainingHeatPlate2;
                }
                if (source.TryGetDomainProperty(PropertyName.plate2SimmerProp,
                    out DomainProperty<bool> simmerActivePlate2))
                {
                    destination.CookPlates[1].SimmernActive = simmerActivePlate2;
                }
                if (source.TryGetDomainProperty(PropertyName.plate2CouplingProp,
                    out DomainProperty<bool> connected1to2Plate2))
                {
                    destination.CookPlates[1].Coupled = connected1to2Plate2;
                }
                if (source.TryGetDomainProperty(PropertyName.plate2Variozone1ActiveProp,
                    out DomainProperty<bool> zone25Plate2))
                {
                    destination.CookPlates[1].ExtensionActive = zone25Plate2;
                }
                if (source.TryGetDomainProperty(PropertyName.plate2Variozone2ActiveProp,
                    out DomainProperty<bool> zone26Plate2))
                {
                    destination.CookPlates[1].Extension2Active = zone26Plate2;
                }
                if (source.TryGetDomainProperty(PropertyName.plate2KeepWarmProp,
                    out DomainProperty<bool> keepWarmActivePlate2))
                {
                    destination.CookPlates[1].KeepWarm = keepWarmActivePlate2;
                }
                //CookPlate3
                if (source.TryGetDomainProperty(PropertyName.plate3TempControlSettingProp,
                    out DomainProperty<int> temperatureCGZFrom00CPlate3))
                {
                    // Plate 3 goes to CookPlates[2]; like each plate block, it reads no other
                    // plate's values.
                    destination.CookPlates[2].TempControlSetting = temperatureCGZFrom00CPlate3;
                }
                if (source.TryGetDomainProperty(PropertyName.plate3TempControlProp,
                    out DomainProperty<bool> hasTemperaturControlPlate3))
                {
                    destination.CookPlates[2].HasTempControl = hasTemperaturControlPlate3;
                }
                if (source.TryGetDomainProperty(PropertyName.plate3PowerLvlProp,
                    out DomainProperty<int> powerLevelPlate3))
                {
                    destination.CookPlates[2].PowerLevel = powerLevelPlate3;
                }
                if (source.TryGetDomainProperty(PropertyName.plate3BoostProp,
                    out DomainProperty<int> boosterLevelSetPlate3))
                {
                    destination.CookPlates[2].BoosterLevel = boosterLevelSetPlate3;
                }
                if (source.TryGetDomainProperty(PropertyName.plate3DurationProp,
                    out DomainProperty<TimeSpan> valueTimerPlate3))
                {
                    // plate3DurationProp fills CookPlates[2].TimerRemaining, not the hob-wide
                    // HobTimer.
                    destination.CookPlates[2].TimerRemaining = valueTimerPlate3;
                }
                if (source.TryGetDomainProperty(PropertyName.plate3RemainingHeatProp,
                    out DomainProperty<int> remainingHeatPlate3))
                {
                    destination.CookPlates[2].RemainingHeat = remainingHeatPlate3;
                }
                if (source.TryGetDomainProperty(PropertyName.plate3SimmerProp,
                    out DomainProperty<bool> simmerActivePlate3))
                {
                    destination.CookPlates[2].SimmernActive = simmerActivePlate3;
                }
                if (source.TryGetDomainProperty(PropertyName.plate3CouplingProp,
                    out DomainProperty<bool> connected1to2Plate3))
                {
                    destination.CookPlates[2].Coupled = connected1to2Plate3;
                }
                if (source.TryGetDomainProperty(PropertyName.plate3Variozone1ActiveProp,
                    out DomainProperty<bool> zone25Plate3))
                {
                    destination.CookPlates[2].ExtensionActive = zone25Plate3;
                }
                if (source.TryGetDomainProperty(PropertyName.plate3Variozone2ActiveProp,
                    out DomainProperty<bool> zone26Plate3))
                {
                    destination.CookPlates[2].Extension2Active = zone26Plate3;
                }
                if (source.TryGetDomainProperty(PropertyName.plate3KeepWarmProp,
                    out DomainProperty<bool> keepWarmActivePlate3))
                {
                    destination.CookPlates[2].KeepWarm = keepWarmActivePlate3;
                }
                //CookPlate4
                if (source.TryGetDomainProperty(PropertyName.plate4TempControlSettingProp,
                    out DomainProperty<int> temperatureCGZFrom00CPlate4))
                {
                    // Plate 4 goes to CookPlates[3], so a hob reporting plate4PowerLvlProp needs a
                    // fourth entry in CookPlates.
                    destination.CookPlates[3].TempControlSetting = temperatureCGZFrom00CPlate4;
                }
                if (source.TryGetDomainProperty(PropertyName.plate4TempControlProp,
                    out DomainProperty<bool> hasTemperaturControlPlate4))
                {
                    destination.CookPlates[3].HasTempControl = hasTemperaturControlPlate4;
                }
                if (source.TryGetDomainProperty(PropertyName.plate4PowerLvlProp,
                    out DomainProperty<int> powerLevelPlate4))
                {
                    destination.CookPlates[3].PowerLevel = powerLevelPlate4;
                }
                if (source.TryGetDomainProperty(PropertyName.plate4BoostProp,
                    out DomainProperty<int> boosterLevelSetPlate4))
                {
                    destination.CookPlates[3].BoosterLevel = boosterLevelSetPlate4;
                }
                if (source.TryGetDomainProperty(PropertyName.plate4DurationProp,
                    out DomainProperty<TimeSpan> valueTimerPlate4))
                {
                    // The plate 4 timer uses index 3, one less than the plate number in the key.
                    destination.CookPlates[3].TimerRemaining = valueTimerPlate4;
                }
                if (source.TryGetDomainProperty(PropertyName.plate4RemainingHeatProp,
                    out DomainProperty<int> remainingHeatPlate4))
                {
                    destination.CookPlates[3].RemainingHeat = remainingHeatPlate4;
                }
                if (source.TryGetDomainProperty(PropertyName.plate4SimmerProp,
                    out DomainProperty<bool> simmerActivePlate4))
                {
                    destination.CookPlates[3].SimmernActive = simmerActivePlate4;
                }
                if (source.TryGetDomainProperty(PropertyName.plate4CouplingProp,
                    out DomainProperty<bool> connected1to2Plate4))
                {
                    destination.CookPlates[3].Coupled = connected1to2Plate4;
                }
                if (source.TryGetDomainProperty(PropertyName.plate4Variozone1ActiveProp,
                    out DomainProperty<bool> zone25Plate4))
                {
                    destination.CookPlates[3].ExtensionActive = zone25Plate4;
                }
                if (source.TryGetDomainProperty(PropertyName.plate4Variozone2ActiveProp,
                    out DomainProperty<bool> zone26Plate4))
                {
                    destination.CookPlates[3].Extension2Active = zone26Plate4;
                }
                if (source.TryGetDomainProperty(PropertyName.plate4KeepWarmProp,
                    out DomainProperty<bool> keepWarmActivePlate4))
                {
                    destination.CookPlates[3].KeepWarm = keepWarmActivePlate4;
                }
                //CookPlate5
                if (source.TryGetDomainProperty(PropertyName.plate5TempControlSettingProp,
                    out DomainProperty<int> temperatureCGZFrom00CPlate5))
                {
                    // Plate 5 goes to CookPlates[4].
                    destination.CookPlates[4].TempControlSetting = temperatureCGZFrom00CPlate5;
                }
                if (source.TryGetDomainProperty(PropertyName.plate5TempControlProp,
                    out DomainProperty<bool> hasTemperaturControlPlate5))
                {
                    destination.CookPlates[4].HasTempControl = hasTemperaturControlPlate5;
                }
                if (source.TryGetDomainProperty(PropertyName.plate5PowerLvlProp,
                    out DomainProperty<int> powerLevelPlate5))
                {
                    destination.CookPlates[4].PowerLevel = powerLevelPlate5;
                }
                if (source.TryGetDomainProperty(PropertyName.plate5BoostProp,
                    out DomainProperty<int> boosterLevelSetPlate5))
                {
                    destination.CookPlates[4].BoosterLevel = boosterLevelSetPlate5;
                }
                if (source.TryGetDomainProperty(PropertyName.plate5DurationProp,
                    out DomainProperty<TimeSpan> valueTimerPlate5))
                {
                    destination.CookPlates[4].TimerRemaining = valueTimerPlate5;
                }
                if (source.TryGetDomainProperty(PropertyName.plate5RemainingHeatProp,
                    out DomainProperty<int> remainingHeatPlate5))
                {
                    destination.CookPlates[4].RemainingHeat = remainingHeatPlate5;
                }
                if (source.TryGetDomainProperty(PropertyName.plate5SimmerProp,
                    out DomainProperty<bool> simmerActivePlate5))
                {
                    destination.CookPlates[4].SimmernActive = simmerActivePlate5;
                }
                if (source.TryGetDomainProperty(PropertyName.plate5CouplingProp,
                    out DomainProperty<bool> connected1to2Plate5))
                {
                    destination.CookPlates[4].Coupled = connected1to2Plate5;
                }
                if (source.TryGetDomainProperty(PropertyName.plate5Variozone1ActiveProp,
                    out DomainProperty<bool> zone25Plate5))
                {
                    destination.CookPlates[4].ExtensionActive = zone25Plate5;
                }
                if (source.TryGetDomainProperty(PropertyName.plate5Variozone2ActiveProp,
                    out DomainProperty<bool> zone26Plate5))
                {
                    destination.CookPlates[4].Extension2Active = zone26Plate5;
                }
                if (source.TryGetDomainProperty(PropertyName.plate5KeepWarmProp,
                    out DomainProperty<bool> keepWarmActivePlate5))
                {
                    destination.CookPlates[4].KeepWarm = keepWarmActivePlate5;
                }
                //CookPlate6
                if (source.TryGetDomainProperty(PropertyName.plate6TempControlSettingProp,
                    out DomainProperty<int> temperatureCGZFrom00CPlate6))
                {
                    // Plate 6 goes to CookPlates[5], the highest index any block in this map
                    // reads.
                    destination.CookPlates[5].TempControlSetting = temperatureCGZFrom00CPlate6;
                }
                if (source.TryGetDomainProperty(PropertyName.plate6TempControlProp,
                    out DomainProperty<bool> hasTemperaturControlPlate6))
                {
                    destination.CookPlates[5].HasTempControl = hasTemperaturControlPlate6;
                }
                if (source.TryGetDomainProperty(PropertyName.plate6PowerLvlProp,
                    out DomainProperty<int> powerLevelPlate6))
                {
                    destination.CookPlates[5].PowerLevel = powerLevelPlate6;
                }
                if (source.TryGetDomainProperty(PropertyName.plate6BoostProp,
                    out DomainProperty<int> boosterLevelSetPlate6))
                {
                    destination.CookPlates[5].BoosterLevel = boosterLevelSetPlate6;
                }
                if (source.TryGetDomainProperty(PropertyName.plate6DurationProp,
                    out DomainProperty<TimeSpan> valueTimerPlate6))
                {
                    destination.CookPlates[5].TimerRemaining = valueTimerPlate6;
                }
                if (source.TryGetDomainProperty(PropertyName.plate6RemainingHeatProp,
                    out DomainProperty<int> remainingHeatPlate6))
                {
                    destination.CookPlates[5].RemainingHeat = remainingHeatPlate6;
                }
                if (source.TryGetDomainProperty(PropertyName.plate6SimmerProp,
                    out DomainProperty<bool> simmerActivePlate6))
                {
                    destination.CookPlates[5].SimmernActive = simmerActivePlate6;
                }
                if (source.TryGetDomainProperty(PropertyName.plate6CouplingProp,
                    out DomainProperty<bool> connected1to2Plate6))
                {
                    destination.CookPlates[5].Coupled = connected1to2Plate6;
                }
                if (source.TryGetDomainProperty(PropertyName.plate6Variozone1ActiveProp,
                    out DomainProperty<bool> zone25Plate6))
                {
                    destination.CookPlates[5].ExtensionActive = zone25Plate6;
                }
                if (source.TryGetDomainProperty(PropertyName.plate6Variozone2ActiveProp,
                    out DomainProperty<bool> zone26Plate6))
                {
                    destination.CookPlates[5].Extension2Active = zone26Plate6;
                }
                if (source.TryGetDomainProperty(PropertyName.plate6KeepWarmProp,
                    out DomainProperty<bool> keepWarmActivePlate6))
                {
                    destination.CookPlates[5].KeepWarm = keepWarmActivePlate6;
                }
                // conditionStopProp is a hob-wide bool placed after the plate blocks; it fills
                // StopAndGo and needs no CookPlates entry.
                if (source.TryGetDomainProperty(PropertyName.conditionStopProp,
                    out DomainProperty<bool> isStopAndGo))
                {
                    destination.StopAndGo = isStopAndGo;
                }
            };
        }
        #endregion

        #region TumbleDryer

        /// <summary>
        /// map tumbledryer actions
        /// </summary>
        /// <returns></returns>
        internal static Action<Dictionary<ActionName, IDomainProperty>,
            TumbleDryer> GetTumbleDryerActionMapAction()
        {
            // The body is empty: no ActionName key is read, so the returned delegate leaves the
            // tumble dryer unchanged.
            return (source, destination) =>
            {
            };
        }
        #endregion

        #region oven

        /// <summary>
        /// Returns the oven action map.
        /// </summary>
        internal static Action<Dictionary<ActionName, IDomainProperty>, Oven>
            GetOvenActionMapAction()
        {
            // The body is empty: invoking it reads nothing from source and leaves the oven
            // unchanged.
            return (source, destination) =>
            {

            };
        }
        /// <summary>
        /// Returns the oven property map.
        /// </summary>
        internal static Action<Dictionary<PropertyName, IDomainProperty>, Oven>
            GetOvenPropertyMapAction()
        {
            // Fills oven temperatures, microwave and RF values, info and hints, functions, steam
            // bursts, timing and cooking options. Each key is its own guarded lookup, so a
            // dictionary with only temperatureCoreProp updates TemperatureCore alone.
            return (source, destination) =>
            {
                // Target and current oven temperature are separate int keys, as are target and
                // current core temperature.
                if (source.TryGetDomainProperty(PropertyName.targetTemperatureOvenProp,
                    out DomainProperty<int> targetTemperatureOven))
                {
                    destination.TargetTemperatureOven = targetTemperatureOven;
                }
                if (source.TryGetDomainProperty(PropertyName.temperatureOvenProp,
                    out DomainProperty<int> temperatureOven))
                {
                    destination.TemperatureOven = temperatureOven;
                }
                if (source.TryGetDomainProperty(PropertyName.temperatureCoreProp,
                    out DomainProperty<int> temperatureCore))
                {
                    destination.TemperatureCore = temperatureCore;
                }
                if (source.TryGetDomainProperty(PropertyName.targetTemperatureCoreProp,
                    out DomainProperty<int> targetTemperatureCore))
                {
                    destination.TargetTemperatureCore = targetTemperatureCore;
                }
                // grillStepProp and moistureLevelSetProp are int lookups.
                if (source.TryGetDomainProperty(PropertyName.grillStepProp,
                    out DomainProperty<int> grillStep))
                {
                    destination.GrillStep = grillStep;
                }
                if (source.TryGetDomainProperty(PropertyName.moistureLevelSetProp,
                    out DomainProperty<int> moistureLevelSet))
                {
                    destination.MoistureLevelSet = moistureLevelSet;
                }
                // mwPowerLevelProp is requested as long and fills MicrowavePowerLevel.
                if (source.TryGetDomainProperty(PropertyName.mwPowerLevelProp,
                    out DomainProperty<long> microwavePowerLevel))
                {
                    destination.MicrowavePowerLevel = microwavePowerLevel;
                }
                // signalDoorOpenProp is also read by the dishwasher, wine cooler and
                // fridge-freezer maps into their own InfoDoorOpened.
                if (source.TryGetDomainProperty(PropertyName.signalDoorOpenProp,
                    out DomainProperty<bool> infoDoorOpened))
                {
                    destination.InfoDoorOpened = infoDoorOpened;
                }
                // infoProp and infoValue1Prop are separate long lookups into Info and InfoValue.
                if (source.TryGetDomainProperty(PropertyName.infoProp,
                    out DomainProperty<long> info))
                {
                    destination.Info = info;
                }
                if (source.TryGetDomainProperty(PropertyName.infoValue1Prop,
                    out DomainProperty<long> infoValue))
                {
                    destination.InfoValue = infoValue;
                }
                // hintsProp is a long; the hint time that follows is the only DateTime-typed
                // lookup in this file, while the other times here are TimeSpan.
                if (source.TryGetDomainProperty(PropertyName.hintsProp,
                    out DomainProperty<long> hints))
                {
                    destination.Hints = hints;
                }
                if (source.TryGetDomainProperty(PropertyName.hintAbsoluteDayTimeProp,
                    out DomainProperty<DateTime> hintsAbsoluteDayTime))
                {
                    destination.HintsAbsoluteDayTime = hintsAbsoluteDayTime;
                }
                // rfModeProp fills RfIntensity; the two RF unit keys that follow give target and
                // absorbed units, all as long.
                if (source.TryGetDomainProperty(PropertyName.rfModeProp,
                    out DomainProperty<long> rfIntensity))
                {
                    destination.RfIntensity = rfIntensity;
                }
                if (source.TryGetDomainProperty(PropertyName.rfUnitsTargetProp,
                    out DomainProperty<long> rfUnitTarget))
                {
                    destination.RfUnitTarget = rfUnitTarget;
                }
                if (source.TryGetDomainProperty(PropertyName.rfUnitsAbsorbedProp,
                    out DomainProperty<long> rfUnitAbsorbed))
                {
                    destination.RfUnitAbsorbed = rfUnitAbsorbed;
                }
                // ovenFunctionsProp is a list of UInt32, the only list of that element type in
                // this file.
                if (source.TryGetDomainProperty(PropertyName.ovenFunctionsProp,
                    out DomainProperty<List<UInt32>> ovenFunctions))
                {
                    destination.OvenFunctions = ovenFunctions;
                }
                // ovenLevelProp fills Level as int.
                if (source.TryGetDomainProperty(PropertyName.ovenLevelProp,
                    out DomainProperty<int> level))
                {
                    destination.Level = level;
                }
                // SteamBurstTypeProp fills SteamBurstMode as int; the three burst times follow as
                // TimeSpan.
                if (source.TryGetDomainProperty(PropertyName.SteamBurstTypeProp,
                    out DomainProperty<int> steamBurstMode))
                {
                    destination.SteamBurstMode = steamBurstMode;
                }
                // Each steam burst time is its own TimeSpan key, so burst 2 can be set while burst
                // 1 keeps an older value.
                if (source.TryGetDomainProperty(PropertyName.startBurstOfSteam1AtProp,
                    out DomainProperty<TimeSpan> steamBurst1At))
                {
                    destination.SteamBurst1At = steamBurst1At;
                }
                if (source.TryGetDomainProperty(PropertyName.startBurstOfSteam2AtProp,
                    out DomainProperty<TimeSpan> steamBurst2At))
                {
                    destination.SteamBurst2At = steamBurst2At;
                }
                if (source.TryGetDomainProperty(PropertyName.startBurstOfSteam3AtProp,
                    out DomainProperty<TimeSpan> steamBurst3At))
                {
                    destination.SteamBurst3At = steamBurst3At;
                }
                // durationProp fills Duration, startAtProp fills StartTime, and endAtProp fills
                // EndAt. Keep this key-to-property pairing when editing these blocks.
                if (source.TryGetDomainProperty(PropertyName.durationProp,
                    out DomainProperty<TimeSpan> duration))
                {
                    destination.Duration = duration;
                }
                if (source.TryGetDomainProperty(PropertyName.startAtProp,
                    out DomainProperty<TimeSpan> startTime))
                {
                    destination.StartTime = startTime;
                }
                if (source.TryGetDomainProperty(PropertyName.endAtProp,
                    out DomainProperty<TimeSpan> endAt))
                {
                    destination.EndAt = endAt;
                }
                // steamBurstsAmountProp gives the burst count as int; it does not limit which
                // burst time keys are read.
                if (source.TryGetDomainProperty(PropertyName.steamBurstsAmountProp,
                    out DomainProperty<int> numberOfSteamBursts))
                {
                    destination.NumberOfSteamBursts = numberOfSteamBursts;
                }
                // The cooking options from here to useHoldingProp are bool lookups into distinct
                // members.
                if (source.TryGetDomainProperty(PropertyName.useRapidHeatingProp,
                    out DomainProperty<bool> rapidHeating))
                {
                    destination.RapidHeating = rapidHeating;
                }
                // setDoorLockProp fills DoorLock as a bool.
                if (source.TryGetDomainProperty(PropertyName.setDoorLockProp,
                    out DomainProperty<bool> doorLock))
                {
                    destination.DoorLock = doorLock;
                }
                if (source.TryGetDomainProperty(PropertyName.usePreheatProp,
                    out DomainProperty<bool> preheating))
                {
                    destination.Preheating = preheating;
                }
                if (source.TryGetDomainProperty(PropertyName.useCrispProp,
                    out DomainProperty<bool> crisp))
                {
                    destination.Crisp = crisp;
                }
                if (source.TryGetDomainProperty(PropertyName.useRapidCoolingProp,
                    out DomainProperty<bool> rapidCooling))
                {
                    destination.RapidCooling = rapidCooling;
                }
                if (source.TryGetDomainProperty(PropertyName.useHoldingProp,
                    out DomainProperty<bool> holding))
                {
                    destination.Holding = holding;
                }
                // browningLevelProp and donenessLevelProp are int lookups into Brownness and
                // Doneness.
                if (source.TryGetDomainProperty(PropertyName.browningLevelProp,
                    out DomainProperty<int> brownness))
                {
                    destination.Brownness = brownness;
                }
                if (source.TryGetDomainProperty(PropertyName.donenessLevelProp,
                    out DomainProperty<int> doneness))
                {
                    destination.Doneness = doneness;
                }
            };
        }

        #endregion

        #region DishWasher

        /// <summary>
        /// Returns the dishwasher action map, keyed by ActionName.
        /// </summary>
        internal static Action<Dictionary<ActionName, IDomainProperty>,
            DishWasher> GetDishWasherActionMapAction()
        {
            // Each dishwasher action is a bool lookup; absent actions leave their members
            // untouched.
            return (source, destination) =>
            {
                if (source.TryGetDomainProperty(ActionName.openDoorAction,
                    out DomainProperty<bool> openDoorAction))
                {
                    destination.OpenDoorAction = openDoorAction;
                }
                // changeProgrammAction fills ChangeProgrammAction; both names are used as they
                // stand.
                if (source.TryGetDomainProperty(ActionName.changeProgrammAction,
                    out DomainProperty<bool> changeProgrammAction))
                {
                    destination.ChangeProgrammAction = changeProgrammAction;
                }
                if (source.TryGetDomainProperty(ActionName.resetStateAction,
                    out DomainProperty<bool> resetStateAction))
                {
                    destination.ResetStateAction = resetStateAction;
                }
            };
        }

        /// <summary>
        /// Returns the dishwasher property map.
        /// </summary>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
            DishWasher> GetDishWasherPropertyMapAction()
        {
            // Fills dishwasher door and start flags, refill and intake infos, extras, eco feedback
            // values into destination.EcoFeedback, consumables into destination.Consumables, and
            // settings. EcoFeedback and Consumables must be non-null whenever one of their keys is
            // present, since they are reached inside the successful branches.
            return (source, destination) =>
            {
                // enableDoorOpenProp and signalDoorOpenProp are separate bools: one fills
                // EnableDoorOpen, the other InfoDoorOpened.
                if (source.TryGetDomainProperty(PropertyName.enableDoorOpenProp,
                    out DomainProperty<bool> enableDoorOpen))
                {
                    destination.EnableDoorOpen = enableDoorOpen;
                }
                if (source.TryGetDomainProperty(PropertyName.signalDoorOpenProp,
                    out DomainProperty<bool> infoDoorOpened))
                {
                    destination.InfoDoorOpened = infoDoorOpened;
                }
                // smartStartSelectableProp fills SmartStartAvailable; ecoStartSelectableProp
                // further down fills EcoStartAvailable the same way.
                if (source.TryGetDomainProperty(PropertyName.smartStartSelectableProp,
                    out DomainProperty<bool> smartStartAvailable))
                {
                    destination.SmartStartAvailable = smartStartAvailable;
                }
                // The refill infos for salt, rinse aid and external dosage are bool flags,
                // independent of the salt and rinse aid levels read into Consumables.
                if (source.TryGetDomainProperty(PropertyName.infoRefillSaltProp,
                    out DomainProperty<bool> infoRefillSalt))
                {
                    destination.InfoRefillSalt = infoRefillSalt;
                }
                if (source.TryGetDomainProperty(PropertyName.infoRefillRinseAidProp,
                   out DomainProperty<bool> infoRefillRinseAid))
                {
                    destination.InfoRefillRinseAid = infoRefillRinseAid;
                }
                if (source.TryGetDomainProperty(PropertyName.infoRefillExternalDosageProp,
                    out DomainProperty<bool> infoRefillExternalDosage))
                {
                    destination.InfoRefillExternalDosage =
                        infoRefillExternalDosage;
                }
                // dosageExternalActiveProp fills ExternalDosageActive, separate from the refill
                // info for external dosage.
                if (source.TryGetDomainProperty(PropertyName.dosageExternalActiveProp,
                    out DomainProperty<bool> externalDosageActive))
                {
                    destination.ExternalDosageActive = externalDosageActive;
                }

                // The water intake and filter infos are bool lookups.
                if (source.TryGetDomainProperty(PropertyName.infoWarmWaterIntakeCheckProp,
                    out DomainProperty<bool> infoWarmWaterIntakeCheck))
                {
                    destination.InfoWarmWaterIntakeCheck =
                        infoWarmWaterIntakeCheck;
                }
                if (source.TryGetDomainProperty(PropertyName.infoOpenWaterIntakeProp,
                    out DomainProperty<bool> infoOpenWaterIntake))
                {
                    destination.InfoOpenWaterIntake = infoOpenWaterIntake;
                }
                if (source.TryGetDomainProperty(PropertyName.infoRemoveAndCleanFilterProp,
                    out DomainProperty<bool> infoRemoveAndCleanFilter))
                {
                    destination.InfoRemoveAndCleanFilter =
                        infoRemoveAndCleanFilter;
                }
                // The extras from extraExpressProp to extraIntensiveLowerRackProp are bool lookups
                // into distinct members.
                if (source.TryGetDomainProperty(PropertyName.extraExpressProp,
                    out DomainProperty<bool> extraExpress))
                {
                    destination.ExtraExpress = extraExpress;
                }
                if (source.TryGetDomainProperty(PropertyName.extraHotZoneProp,
                   out DomainProperty<bool> extraHotZone))
                {
                    destination.ExtraHotZone = extraHotZone;
                }
                if (source.TryGetDomainProperty(PropertyName.extraCleanProp,
                    out DomainProperty<bool> extraClean))
                {
                    destination.ExtraClean = extraClean;
                }
                if (source.TryGetDomainProperty(PropertyName.extraDryProp,
                    out DomainProperty<bool> extraDry))
                {
                    destination.ExtraDry = extraDry;
                }
                // extraAdditionalDryingProp fills ExtraDryPlus, separate from extraDryProp.
                if (source.TryGetDomainProperty(PropertyName.extraAdditionalDryingProp,
                    out DomainProperty<bool> extraDryPlus))
                {
                    destination.ExtraDryPlus = extraDryPlus;
                }
                if (source.TryGetDomainProperty(PropertyName.extraEcoProp,
                    out DomainProperty<bool> extraEco))
                {
                    destination.ExtraEco = extraEco;
                }
                if (source.TryGetDomainProperty(PropertyName.extraSoakProp,
                    out DomainProperty<bool> extraSoak))
                {
                    destination.ExtraSoak = extraSoak;
                }
                if (source.TryGetDomainProperty(PropertyName.extraPrewashProp,
                   out DomainProperty<bool> extraPrewash))
                {
                    destination.ExtraPrewash = extraPrewash;
                }
                if (source.TryGetDomainProperty(PropertyName.extraQuickProp,
                    out DomainProperty<bool> extraQuick))
                {
                    destination.ExtraQuick = extraQuick;
                }
                if (source.TryGetDomainProperty(
                    PropertyName.extraIntensiveLowerRackProp, out
                        DomainProperty<bool> extraIntensiveLowerRack))
                {
                    destination.ExtraIntensiveLowerRack =
                        extraIntensiveLowerRack;
                }
                // consumptionEstimationEnergyProp fills EcoFeedback.ConsumptionEstimationPower as
                // int.
                if (source.TryGetDomainProperty(PropertyName.consumptionEstimationEnergyProp,
                    out DomainProperty<int> dgw))
                {
                    destination.EcoFeedback.ConsumptionEstimationPower =
                        dgw;
                }
                // Eco feedback widths differ by key here: forecasts and current water consumption
                // are byte, current energy and last-program values are UInt16, estimations are
                // int. The washing machine map reads the shared keys as int.
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackEnergyForecastProp,
                    out DomainProperty<byte> energyConsumptionForecast))
                {
                    destination.EcoFeedback.EnergyConsumptionForecast =
                        energyConsumptionForecast;
                }
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackCurrentEnergyConsumptionProp,
                    out DomainProperty<UInt16> currentEnergyConsumption))
                {
                    destination.EcoFeedback.CurrentEnergyConsumption =
                        currentEnergyConsumption;
                }
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackEnergyConsumptionLastProgProp,
                    out DomainProperty<UInt16> energyConsumptionLastProg))
                {
                    destination.EcoFeedback.EnergyConsumptionLastProg =
                        energyConsumptionLastProg;
                }
                // consumptionEstimationWaterProp is the int water estimate, paired with the energy
                // estimate.
                if (source.TryGetDomainProperty(PropertyName.consumptionEstimationWaterProp,
                    out DomainProperty<int> waterConsumptionEstimation))
                {
                    destination.EcoFeedback.ConsumptionEstimationWater =
                        waterConsumptionEstimation;
                }
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackWaterForecastProp,
                    out DomainProperty<byte> waterConsumptionForecast))
                {
                    destination.EcoFeedback.WaterConsumptionForecast =
                        waterConsumptionForecast;
                }
                // ecoFeedbackCurrentWaterConsumptionProp is a byte here, while current energy
                // consumption is UInt16.
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackCurrentWaterConsumptionProp,
                    out DomainProperty<byte> currentWaterConsumption))
                {
                    destination.EcoFeedback.CurrentWaterConsumption =
                        currentWaterConsumption;
                }
                if (source.TryGetDomainProperty(PropertyName.ecoFeedbackWaterConsumptionLastProgProp,
                   out DomainProperty<UInt16> waterConsumptionLastProg))
                {
                    destination.EcoFeedback.WaterConsumptionLastProg =
                        waterConsumptionLastProg;
                }
                if (source.TryGetDomainProperty(PropertyName.ecoStartSelectableProp,
                    out DomainProperty<bool> ecoStartAvailable))
                {
                    destination.EcoStartAvailable = ecoStartAvailable;
                }
                // The consumables group starts here: the AutoDos container flag, salt and rinse
                // aid levels as byte, and the tab count as UInt16.
                if (source.TryGetDomainProperty(PropertyName.isAutoDosContainerInsertedProp,
                        out DomainProperty<bool> isAutoDosContainerInserted))
                {
                    destination.Consumables.IsAutoDosContainerInserted =
                        isAutoDosContainerInserted;
                }
                if (source.TryGetDomainProperty(PropertyName.saltLevelProp,
                    out DomainProperty<byte> saltLevel))
                {
                    destination.Consumables.SaltLevel = saltLevel;
                }
                if (source.TryGetDomainProperty(PropertyName.rinseAidLevelProp,
                   out DomainProperty<byte> rinseAidLevel))
                {
                    destination.Consumables.RinseAidLevel = rinseAidLevel;
                }
                // tabCountProp is requested as UInt16.
                if (source.TryGetDomainProperty(PropertyName.tabCountProp,
                    out DomainProperty<UInt16> tabCount))
                {
                    destination.Consumables.TabCount = tabCount;
                }
                // settingCleanProp and settingDryProp are bool settings, distinct from the
                // extraCleanProp and extraDryProp options.
                if (source.TryGetDomainProperty(PropertyName.settingCleanProp,
                    out DomainProperty<bool> settingClean))
                {
                    destination.SettingClean = settingClean;
                }
                if (source.TryGetDomainProperty(PropertyName.settingDryProp,
                    out DomainProperty<bool> settingDry))
                {
                    destination.SettingDry = settingDry;
                }
                // brilliantLightProp and useAutoDosProp are bool lookups; useAutoDosProp is
                // separate from the container-inserted flag in Consumables.
                if (source.TryGetDomainProperty(PropertyName.brilliantLightProp,
                    out DomainProperty<bool> brilliantLight))
                {
                    destination.BrilliantLight = brilliantLight;
                }
                if (source.TryGetDomainProperty(PropertyName.useAutoDosProp,
                    out DomainProperty<bool> useAutoDos))
                {
                    destination.UseAutoDos = useAutoDos;
                }

            };
        }
        #endregion

        #region wine cooler/fridge freezer

        /// <summary>
        /// Returns the wine cooler property map.
        /// </summary>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
            WineCooler> GetWineCoolerPropertyMapAction()
        {
            // Fills door and failure signals, per-zone target and current temperatures, zone
            // count, temperature limits, ventilation per zone, light and charcoal filter info.
            // Zones are looked up by number and mapped to upper, middle and lower members, and the
            // number-to-member order differs between temperatures and ventilation.
            return (source, destination) =>
            {
                if (source.TryGetDomainProperty(PropertyName.signalDoorOpenProp,
                        out DomainProperty<bool> infoDoorOpened))
                {
                    destination.InfoDoorOpened = infoDoorOpened;
                }
                if (source.TryGetDomainProperty(PropertyName.signalFailureProp,
                        out DomainProperty<bool> hasSignalFailure))
                {
                    destination.HasSignalFailure = hasSignalFailure;
                }
                // Targets use the same zone assignment as the current temperatures: zone 1 key to
                // upper, zone 3 key to middle, zone 2 key to lower, so targetTemperatureZone3Prop
                // fills TargetTemperatureMiddleZone.
                if (source.TryGetDomainProperty(PropertyName.targetTemperatureZone1Prop,
                        out DomainProperty<int> targetTemperatureUpperZone))
                {
                    destination.TargetTemperatureUpperZone = targetTemperatureUpperZone;
                }
                if (source.TryGetDomainProperty(PropertyName.targetTemperatureZone3Prop,
                        out DomainProperty<int> targetTemperatureMiddleZone))
                {
                    destination.TargetTemperatureMiddleZone = targetTemperatureMiddleZone;
                }
                if (source.TryGetDomainProperty(PropertyName.targetTemperatureZone2Prop,
                        out DomainProperty<int> targetTemperatureLowerZone))
                {
                    destination.TargetTemperatureLowerZone = targetTemperatureLowerZone;
                }
                // Current temperatures come from zone keys: zone 1 goes to the upper zone, zone 2
                // to the lower zone and zone 3 to the middle zone.
                if (source.TryGetDomainProperty(PropertyName.temperatureZone1Prop,
                        out DomainProperty<int> currentTemperatureUpperZone))
                {
                    destination.CurrentTemperatureUpperZone = currentTemperatureUpperZone;
                }
                if (source.TryGetDomainProperty(PropertyName.temperatureZone3Prop,
                        out DomainProperty<int> currentTemperatureMiddleZone))
                {
                    destination.CurrentTemperatureMiddleZone = currentTemperatureMiddleZone;
                }
                if (source.TryGetDomainProperty(PropertyName.temperatureZone2Prop,
                        out DomainProperty<int> currentTemperatureLowerZone))
                {
                    destination.CurrentTemperatureLowerZone = currentTemperatureLowerZone;
                }
                // numberOfZonesProp is stored as int but does not gate the zone blocks; each zone
                // is mapped whenever its own key is present.
                if (source.TryGetDomainProperty(PropertyName.numberOfZonesProp,
                        out DomainProperty<int> numberOfZones))
                {
                    destination.NumberOfZones = numberOfZones;
                }
                // minTemperatureProp and maxTemperatureProp are single limits for the whole
                // cooler, unlike the fridge-freezer map, which reads separate limits for each
                // compartment.
                if (source.TryGetDomainProperty(PropertyName.minTemperatureProp,
                        out DomainProperty<int> minTemperature))
                {
                    destination.MinTemperature = minTemperature;
                }
                if (source.TryGetDomainProperty(PropertyName.maxTemperatureProp,
                        out DomainProperty<int> maxTemperature))
                {
                    destination.MaxTemperature = maxTemperature;
                }
                // Ventilation zones map in another order than the temperatures: zone 1 goes to
                // the lower zone and zone 3 to the upper zone.
                if (source.TryGetDomainProperty(PropertyName.ventilationZone1Prop,
                        out DomainProperty<bool> ventilationLowerZoneActive))
                {
                    destination.VentilationLowerZoneActive = ventilationLowerZoneActive;
                }
                // Zone 2 maps to the middle zone for ventilation, whereas zone 2 maps to the lower
                // zone for temperatures.
                if (source.TryGetDomainProperty(PropertyName.ventilationZone2Prop,
                       out DomainProperty<bool> ventilationMiddleZoneActive))
                {
                    destination.VentilationMiddleZoneActive = ventilationMiddleZoneActive;
                }
                if (source.TryGetDomainProperty(PropertyName.ventilationZone3Prop,
                        out DomainProperty<bool> ventilationUpperZoneActive))
                {
                    destination.VentilationUpperZoneActive = ventilationUpperZoneActive;
                }
                // lightProp is requested as bool here and fills IsLightOn; the hood map asks for
                // the same key as long.
                if (source.TryGetDomainProperty(PropertyName.lightProp,
                        out DomainProperty<bool> light))
                {
                    destination.IsLightOn = light;
                }
                // infoCharcoalFilterProp is a bool info flag; the hood reads a charcoal filter
                // level key instead.
                if (source.TryGetDomainProperty(PropertyName.infoCharcoalFilterProp,
                        out DomainProperty<bool> infoCharcoalFilter))
                {
                    destination.InfoCharcoalFilter = infoCharcoalFilter;
                }
            };
        }
        /// <summary>
        /// Returns the fridge-freezer property map.
        /// </summary>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
            FridgeFreezer> GetFridgeFreezerPropertyMapAction()
        {
            // Fills target and current temperatures, limits for each compartment, super-cooling
            // and super-freezing flags, and the door and failure signals. Each value is a separate
            // int or bool lookup, so a dictionary with only temperatureFreezerProp updates
            // CurrentTemperatureFreezerZone alone.
            return (source, destination) =>
            {
                // Fridge and freezer targets come from compartment-named keys rather than numbered
                // zones, so no zone-order mapping applies here.
                if (source.TryGetDomainProperty(PropertyName.targetTemperatureFridgeProp,
                        out DomainProperty<int> targetTemperatureFridgeZone))
                {
                    destination.TargetTemperatureFridgeZone = targetTemperatureFridgeZone;
                }
                if (source.TryGetDomainProperty(PropertyName.targetTemperatureFreezerProp,
                        out DomainProperty<int> targetTemperatureFreezerZone))
                {
                    destination.TargetTemperatureFreezerZone = targetTemperatureFreezerZone;
                }
                if (source.TryGetDomainProperty(PropertyName.temperatureFridgeProp,
                        out DomainProperty<int> currentTemperatureFridgeZone))
                {
                    destination.CurrentTemperatureFridgeZone = currentTemperatureFridgeZone;
                }
                if (source.TryGetDomainProperty(PropertyName.temperatureFreezerProp,
                        out DomainProperty<int> currentTemperatureFreezerZone))
                {
                    destination.CurrentTemperatureFreezerZone = currentTemperatureFreezerZone;
                }
                // Limits are read per compartment: freezer min and max, then fridge min and max,
                // each an int.
                if (source.TryGetDomainProperty(PropertyName.minTemperatureFreezerProp,
                        out DomainProperty<int> minTemperatureFreezer))
                {
                    destination.MinTemperatureFreezer = minTemperatureFreezer;
                }
                if (source.TryGetDomainProperty(PropertyName.maxTemperatureFreezerProp,
                        out DomainProperty<int> maxTemperatureFreezer))
                {
                    destination.MaxTemperatureFreezer = maxTemperatureFreezer;
                }
                if (source.TryGetDomainProperty(PropertyName.minTemperatureFridgeProp,
                        out DomainProperty<int> minTemperatureFridge))
                {
                    destination.MinTemperatureFridge = minTemperatureFridge;
                }
                if (source.TryGetDomainProperty(PropertyName.maxTemperatureFridgeProp,
                        out DomainProperty<int> maxTemperatureFridge))
                {
                    destination.MaxTemperatureFridge = maxTemperatureFridge;
                }
                // superCoolingProp and superFreezingProp are independent bool flags.
                if (source.TryGetDomainProperty(PropertyName.superCoolingProp,
                        out DomainProperty<bool> isSuperCoolingActive))
                {
                    destination.IsSuperCoolingActive = isSuperCoolingActive;
                }
                if (source.TryGetDomainProperty(PropertyName.superFreezingProp,
                       out DomainProperty<bool> isSuperFreezingActive))
                {
                    destination.IsSuperFreezingActive = isSuperFreezingActive;
                }
                // The door and failure signals use the same keys as the wine cooler map.
                if (source.TryGetDomainProperty(PropertyName.signalDoorOpenProp,
                        out DomainProperty<bool> infoDoorOpened))
                {
                    destination.InfoDoorOpened = infoDoorOpened;
                }
                if (source.TryGetDomainProperty(PropertyName.signalFailureProp,
                        out DomainProperty<bool> hasSignalFailure))
                {
                    destination.HasSignalFailure = hasSignalFailure;
                }
            };
        }
        #endregion

        #region coffeeMaker
        /// <summary>
        /// Returns the coffee maker property map, which hands most of its work to private helpers.
        /// </summary>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
            CoffeeMaker> GetCoffeeMakerPropertyMapAction()
        {
            // Reads the light key directly, then calls helpers for settings, timers, consumables
            // and statistics in a fixed order. No helper reads what another writes, so the order
            // does not change the result; all of them write into nested objects (Settings, its
            // TimerOne, TimerTwo and Stats, and Consumables), which must be non-null whenever one
            // of their keys is present.
            return (source, destination) =>
            {
                // lightProp is requested as bool and fills Light, a different member name from the
                // IsLightOn used by the hood and wine cooler maps.
                if (source.TryGetDomainProperty(
                        PropertyName.lightProp, out
                        DomainProperty<bool> light))
                {
                    destination.Light = light;
                }
                // MapSettings covers the bool and short settings and the lighting switch-off
                // delay.
                MapSettings(source, destination);
                // MapTimer in turn calls the two per-timer helpers before reading the descaling
                // and tea timer keys.
                MapTimer(source, destination);
                // Consumables are written on destination.Consumables, not under Settings.
                MapConsumables(source, destination);
                // Stats live under destination.Settings.Stats, so Settings must exist for them as
                // well.
                MapStats(source, destination);
            };
        }

        /// <summary>
        /// Fills destination.Settings from bool, short and TimeSpan keys; Settings is reached only
        /// on a successful lookup, so with none of these keys present a null Settings does not
        /// matter here.
        /// </summary>
        private static void MapSettings(
            Dictionary<PropertyName, IDomainProperty> source,
            CoffeeMaker destination)
        {
            // safetyStartupLockProp, cupHeatingProp, ecoModeProp, expertModeProp and
            // automaticSpoutAdjustmentProp are bool lookups.
            if (source.TryGetDomainProperty(PropertyName.safetyStartupLockProp,
                out DomainProperty<bool> safetyStartupLock))
            {
                destination.Settings.SafetyStartupLock = safetyStartupLock;
            }
            if (source.TryGetDomainProperty(PropertyName.cupHeatingProp,
                out DomainProperty<bool> cupHeating))
            {
                destination.Settings.CupHeating = cupHeating;
            }
            if (source.TryGetDomainProperty(PropertyName.ecoModeProp,
                out DomainProperty<bool> ecoMode))
            {
                destination.Settings.EcoMode = ecoMode;
            }
            if (source.TryGetDomainProperty(PropertyName.expertModeProp,
                out DomainProperty<bool> expertMode))
            {
                destination.Settings.ExpertMode = expertMode;
            }
            if (source.TryGetDomainProperty(PropertyName.automaticSpoutAdjustmentProp,
                out DomainProperty<bool> automaticSpoutAdjustment))
            {
                destination.Settings.AutomaticSpoutAdjustment =
                    automaticSpoutAdjustment;
            }
            // The two brightness values, for on and off, are separate short keys.
            if (source.TryGetDomainProperty(PropertyName.lightBrightnessOnProp,
                out DomainProperty<short> lightBrightnessOn))
            {
                destination.Settings.LightBrightnessOn = lightBrightnessOn;
            }
            if (source.TryGetDomainProperty(PropertyName.lightBrightnessOffProp,
                out DomainProperty<short> lightBrightnessOff))
            {
                destination.Settings.LightBrightnessOff = lightBrightnessOff;
            }
            // lightingSwitchOffAfterProp is a TimeSpan delay stored in Settings.
            if (source.TryGetDomainProperty(PropertyName.lightingSwitchOffAfterProp,
                out DomainProperty<TimeSpan> lightingSwitchOffAfter))
            {
                destination.Settings.LightingSwitchOffAfter =
                    lightingSwitchOffAfter;
            }
        }

        /// <summary>
        /// Combines both timer helpers with the descaling switch-on time and the tea timer flag;
        /// everything ends up under destination.Settings.
        /// </summary>
        private static void MapTimer(
            Dictionary<PropertyName, IDomainProperty> source,
            CoffeeMaker destination)
        {
            // TimerOne is filled before TimerTwo, but the two write different nested objects, so
            // the order carries no meaning.
            MapTimerOne(source, destination);
            MapTimerTwo(source, destination);
            // timerSelfDescalingSwitchOnAtProp is a TimeSpan stored directly on Settings, not on
            // either timer.
            if (source.TryGetDomainProperty(
                    PropertyName.timerSelfDescalingSwitchOnAtProp,
                out DomainProperty<TimeSpan> selfDescalingSwitchOnAt))
            {
                destination.Settings.SelfDescalingSwitchOnAt =
                    selfDescalingSwitchOnAt;
            }
            // teaTimerProp is a bool flag on Settings.
            if (source.TryGetDomainProperty(PropertyName.teaTimerProp,
                out DomainProperty<bool> teaTimer))
            {
                destination.Settings.TeaTimer = teaTimer;
            }
        }

        /// <summary>
        /// Fills Settings.TimerOne from six timer1 keys: switch-on and switch-off times and
        /// switch-off delay as TimeSpan, the weekday mapping as short and two activation flags as
        /// bool. TimerOne must be non-null once any of these keys is found.
        /// </summary>
        private static void MapTimerOne(
            Dictionary<PropertyName, IDomainProperty> source,
            CoffeeMaker destination)
        {
            // Switch-on and switch-off times are separate keys, so one can change without the
            // other.
            if (source.TryGetDomainProperty(PropertyName.timer1SwitchOnAtProp,
                out DomainProperty<TimeSpan> timerOneSwitchOnAt))
            {
                destination.Settings.TimerOne.SwitchOnAt =
                    timerOneSwitchOnAt;
            }
            if (source.TryGetDomainProperty(PropertyName.timer1SwitchOffAtProp,
                out DomainProperty<TimeSpan> timerOneSwitchOffAt))
            {
                destination.Settings.TimerOne.SwitchOffAt =
                    timerOneSwitchOffAt;
            }
            if (source.TryGetDomainProperty(PropertyName.timer1SwitchOffAfterProp,
                out DomainProperty<TimeSpan> timerOneSwitchOffAfter))
            {
                destination.Settings.TimerOne.SwitchOffAfter =
                    timerOneSwitchOffAfter;
            }
            // The weekday mapping is requested as short and stored as it comes; this helper does
            // not decode it.
            if (source.TryGetDomainProperty(PropertyName.timer1WeekdayMappingProp,
                out DomainProperty<short> timerOneWeekdayMapping))
            {
                destination.Settings.TimerOne.WeekdayMapping =
                    timerOneWeekdayMapping;
            }
            // Activation flags for switch-on and switch-off are separate bools, independent of the
            // times.
            if (source.TryGetDomainProperty(PropertyName.timer1SwitchOnActivationProp,
                out DomainProperty<bool> timerOneSwitchOnActivation))
            {
                destination.Settings.TimerOne.SwitchOnActivation =
                    timerOneSwitchOnActivation;
            }
            if (source.TryGetDomainProperty(PropertyName.timer1SwitchOffActivationProp,
                out DomainProperty<bool> timerOneSwitchOffActivation))
            {
                destination.Settings.TimerOne.SwitchOffActivation =
                    timerOneSwitchOffActivation;
            }
        }

        /// <summary>
        /// Fills Settings.TimerTwo with the same kinds of keys as MapTimerOne, but reads no timer2
        /// switch-off-after key, so TimerTwo.SwitchOffAfter is not set here.
        /// </summary>
        private static void MapTimerTwo(
            Dictionary<PropertyName, IDomainProperty> source,
            CoffeeMaker destination)
        {
            // Timer two's switch-on and switch-off times are TimeSpan lookups, as for timer one.
            if (source.TryGetDomainProperty(PropertyName.timer2SwitchOnAtProp,
                out DomainProperty<TimeSpan> timerTwoSwitchOnAt))
            {
                destination.Settings.TimerTwo.SwitchOnAt =
                    timerTwoSwitchOnAt;
            }
            if (source.TryGetDomainProperty(PropertyName.timer2SwitchOffAtProp,
                out DomainProperty<TimeSpan> timerTwoSwitchOffAt))
            {
                destination.Settings.TimerTwo.SwitchOffAt =
                    timerTwoSwitchOffAt;
            }
            // timer2WeekdayMappingProp is requested as short, the same type as timer one's
            // mapping.
            if (source.TryGetDomainProperty(PropertyName.timer2WeekdayMappingProp,
                out DomainProperty<short> timerTwoWeekdayMapping))
            {
                destination.Settings.TimerTwo.WeekdayMapping =
                    timerTwoWeekdayMapping;
            }
            // The two activation flags for timer two are independent bool lookups.
            if (source.TryGetDomainProperty(PropertyName.timer2SwitchOnActivationProp,
                out DomainProperty<bool> timerTwoSwitchOnActivation))
            {
                destination.Settings.TimerTwo.SwitchOnActivation =
                    timerTwoSwitchOnActivation;
            }
            if (source.TryGetDomainProperty(PropertyName.timer2SwitchOffActivationProp,
                out DomainProperty<bool> timerTwoSwitchOffActivation))
            {
                destination.Settings.TimerTwo.SwitchOffActivation =
                    timerTwoSwitchOffActivation;
            }
        }

        /// <summary>
        /// Fills destination.Consumables with the descale and degrease counters as UInt16 and the
        /// descaling cartridge value as Int64.
        /// </summary>
        private static void MapConsumables(
            Dictionary<PropertyName, IDomainProperty> source,
            CoffeeMaker destination)
        {
            // cupsUntilDescaleProp and cupsUntilDegreaseProp are separate counters; one can update
            // without the other.
            if (source.TryGetDomainProperty(PropertyName.cupsUntilDescaleProp,
                out DomainProperty<UInt16> cupsUntilDescale))
            {
                destination.Consumables.CupsUntilDescale = cupsUntilDescale;
            }
            // descalingCartridgeProp is requested as Int64, the widest type in this helper.
            if (source.TryGetDomainProperty(PropertyName.descalingCartridgeProp,
                out DomainProperty<Int64> descalingCartridge))
            {
                destination.Consumables.DescalingCartridge = descalingCartridge;
            }
            if (source.TryGetDomainProperty(PropertyName.cupsUntilDegreaseProp,
                out DomainProperty<UInt16> cupsUntilDegrease))
            {
                destination.Consumables.CupsUntilDegrease = cupsUntilDegrease;
            }
        }

        /// <summary>
        /// Fills destination.Settings.Stats with drink counters, each an Int32 lookup keyed by
        /// drink; a drink missing from the dictionary keeps its previous count. Stats sits under
        /// Settings, so both must be non-null when any counter key is present.
        /// </summary>
        private static void MapStats(
            Dictionary<PropertyName, IDomainProperty> source,
            CoffeeMaker destination)
        {
            // totalCountProp is read like any other counter; this helper does not add up the
            // per-drink counts or compare them with it.
            if (source.TryGetDomainProperty(PropertyName.totalCountProp,
                out DomainProperty<Int32> totalCount))
            {
                destination.Settings.Stats.TotalCount = totalCount;
            }
            // The espresso-based counters follow: ristretto, espresso, coffee and long coffee.
            if (source.TryGetDomainProperty(PropertyName.ristrettoCountProp,
                out DomainProperty<Int32> ristrettoCount))
            {
                destination.Settings.Stats.RistrettoCount = ristrettoCount;
            }
            if (source.TryGetDomainProperty(PropertyName.espressoCountProp,
                out DomainProperty<Int32> espressoCount))
            {
                destination.Settings.Stats.EspressoCount = espressoCount;
            }
            if (source.TryGetDomainProperty(PropertyName.coffeeCountProp,
                out DomainProperty<Int32> coffeeCount))
            {
                destination.Settings.Stats.CoffeeCount = coffeeCount;
            }
            if (source.TryGetDomainProperty(PropertyName.coffeeLongCountProp,
                out DomainProperty<Int32> coffeeLongCount))
            {
                destination.Settings.Stats.CoffeeLongCount = coffeeLongCount;
            }
            // Milk drinks come next, each under its own counter key.
            if (source.TryGetDomainProperty(PropertyName.cappuccinoCountProp,
                out DomainProperty<Int32> cappuccinoCount))
            {
                destination.Settings.Stats.CappuccinoCount = cappuccinoCount;
            }
            if (source.TryGetDomainProperty(PropertyName.cappuccinoItalianoCountProp,
                out DomainProperty<Int32> cappuccinoItalianoCount))
            {
                destination.Settings.Stats.CappuccinoItalianoCount =
                    cappuccinoItalianoCount;
            }
            if (source.TryGetDomainProperty(PropertyName.latteMacchiatoCountProp,
                out DomainProperty<Int32> latteMacchiatoCount))
            {
                destination.Settings.Stats.LatteMacchiatoCount =
                    latteMacchiatoCount;
            }
            if (source.TryGetDomainProperty(PropertyName.caffeLatteCountProp,
                out DomainProperty<Int32> caffeLatteCount))
            {
                destination.Settings.Stats.CaffeLatteCount = caffeLatteCount;
            }
            // caffeAmericanoCountProp and the counters after it keep the same Int32 lookup shape.
            if (source.TryGetDomainProperty(PropertyName.caffeAmericanoCountProp,
                out DomainProperty<Int32> caffeAmericanoCount))
            {
                destination.Settings.Stats.CaffeAmericanoCount =
                    caffeAmericanoCount;
            }
            if (source.TryGetDomainProperty(PropertyName.espressoMacchiatoCountProp,
                out DomainProperty<Int32> espressoMacchiatoCount))
            {
                destination.Settings.Stats.EspressoMacchiatoCount =
                    espressoMacchiatoCount;
            }
            if (source.TryGetDomainProperty(PropertyName.longBlackCountProp,
                out DomainProperty<Int32> longBlackCount))
            {
                destination.Settings.Stats.LongBlackCount = longBlackCount;
            }
            if (source.TryGetDomainProperty(PropertyName.flatWhiteCountProp,
                out DomainProperty<Int32> flatWhiteCount))
            {
                destination.Settings.Stats.FlatWhiteCount = flatWhiteCount;
            }
            if (source.TryGetDomainProperty(PropertyName.cafeAuLaitCountProp,
                out DomainProperty<Int32> cafeAuLaitCount))
            {
                destination.Settings.Stats.CafeAuLaitCount = cafeAuLaitCount;
            }
            // The tea counters cover green, black, herbal and fruit tea.
            if (source.TryGetDomainProperty(PropertyName.greenTeaCountProp,
                out DomainProperty<Int32> greenTeaCount))
            {
                destination.Settings.Stats.GreenTeaCount = greenTeaCount;
            }
            if (source.TryGetDomainProperty(PropertyName.blackTeaCountProp,
                out DomainProperty<Int32> blackTeaCount))
            {
                destination.Settings.Stats.BlackTeaCount = blackTeaCount;
            }
            if (source.TryGetDomainProperty(PropertyName.herbalTeaCountProp,
                out DomainProperty<Int32> herbalTeaCount))
            {
                destination.Settings.Stats.HerbalTeaCount = herbalTeaCount;
            }
            if (source.TryGetDomainProperty(PropertyName.fruitTeaCountProp,
                out DomainProperty<Int32> fruitTeaCount))
            {
                destination.Settings.Stats.FruitTeaCount = fruitTeaCount;
            }
            // Hot water, frothy milk and hot milk close the list; another counter would need a new
            // key, an Int32 lookup and a Stats member.
            if (source.TryGetDomainProperty(PropertyName.hotWaterCountProp,
                out DomainProperty<Int32> hotWaterCount))
            {
                destination.Settings.Stats.HotWaterCount = hotWaterCount;
            }
            if (source.TryGetDomainProperty(PropertyName.frothyMilkCountProp,
                out DomainProperty<Int32> frothyMilkCount))
            {
                destination.Settings.Stats.FrothyMilkCount = frothyMilkCount;
            }
            if (source.TryGetDomainProperty(PropertyName.hotMilkCountProp,
                out DomainProperty<Int32> hotMilkCount))
            {
                destination.Settings.Stats.HotMilkCount = hotMilkCount;
            }
        }

        /// <summary>
        /// Returns the coffee maker action map.
        /// </summary>
        internal static Action<Dictionary<ActionName, IDomainProperty>,
            CoffeeMaker> GetCoffeeMakerActionMapAction()
        {
            // The body is empty: the delegate reads no ActionName key and leaves the coffee maker
            // unchanged.
            return (source, destination) =>
            {

            };
        }
        #endregion

        #region Warmer Drawer

        /// <summary>
        /// Returns the warmer drawer property map.
        /// </summary>
        internal static Action<Dictionary<PropertyName, IDomainProperty>,
            WarmerDrawer> GetWarmerDrawerPropertyMapAction()
        {
            // The body is empty: no PropertyName key is read, so the warmer drawer keeps its
            // values after the call.
            return (source, destination) =>
            {

            };
        }


        /// <summary>
        /// Returns the warmer drawer action map.
        /// </summary>
        internal static Action<Dictionary<ActionName, IDomainProperty>,
            WarmerDrawer> GetWarmerDrawerActionMapAction()
        {
            // The body is empty, like the property map: invoking it changes nothing on the warmer
            // drawer.
            return (source, destination) =>
            {

            };
        }

        #endregion
    }
}

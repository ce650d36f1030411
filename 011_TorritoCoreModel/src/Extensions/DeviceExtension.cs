/*
 * Extension helpers that classify a Device and read its live state. Type and protocol checks go
 * through DeviceIdentification and treat a null one as false. The state checks read DeviceState:
 * IsMobileControlOn builds on IsServiceSelectionOn. HasMobileControl and the model checks build on
 * IsDeviceType and IsProtocolVersion. GetProgress and GetDeviceStateAsOrderEnum read DeviceState,
 * and GetDeviceStateAsOrderEnum also reads DeviceIdentification, without null checks, so callers
 * must pass a device with both set.
 */
namespace Torrito.Core.Model.Extensions
{
    using System;

    using Torrito.Core.Cloud.DataModels.Device;
    using Torrito.Core.Model.Enums;

    public static class DeviceExtension
    {
        /// <summary>
        /// Returns false for a null DeviceIdentification, so a check chained after this with
        /// &amp;&amp; can read DeviceIdentification directly.
        /// </summary>
        public static bool IsDeviceType(this Device device, DeviceTypeEnum deviceTypeEnum)
        {
            return device.DeviceIdentification != null && deviceTypeEnum == device.DeviceIdentification.DeviceType;
        }

        public static bool IsProtocolVersion(this Device device, ProtocolVersionEnum protocolVersionEnum)
        {
            return device.DeviceIdentification != null && protocolVersionEnum == device.DeviceIdentification.ProtocolVersion;
        }

        /// <summary>
        /// Remote control counts as on only when service selection is on and the status is ON
        /// or PROGRAMMED. A null DeviceState gives a null status and so false.
        /// </summary>
        public static bool IsMobileControlOn(this Device device)
        {
            Enums.StatusEnum? status = device.DeviceState?.Status;

            if (device.IsServiceSelectionOn())
            {
                return Enums.StatusEnum.ON == status || Enums.StatusEnum.PROGRAMMED == status;
            }
            else
            {
                return false;
            }
        }

        public static bool IsServiceSelectionOn(this Device device)
        {
            // A null DeviceState makes mobileControl null, which never equals Enabled.
            Enums.MobileControl? mobileControl = device.DeviceState?.MobileControl;

            return Enums.MobileControl.Enabled == mobileControl;
        }

        /// <summary>
        /// True only for the six dishwasher, washing machine and tumble dryer types,
        /// semi-professional ones included, that also use DOP, DOP2_HDR or DOP2_MBUS. Opcode and
        /// the other protocols never qualify, and a null DeviceIdentification gives false.
        /// </summary>
        public static bool HasMobileControl(this Device device)
        {
            return device.DeviceIdentification != null
                   && (device.DeviceIdentification.DeviceType == Enums.DeviceTypeEnum.Dishwasher
                       || device.DeviceIdentification.DeviceType == Enums.DeviceTypeEnum.WashingMachine
                       || device.DeviceIdentification.DeviceType == Enums.DeviceTypeEnum.TumbleDryer
                       || device.DeviceIdentification.DeviceType == Enums.DeviceTypeEnum.Semi_Professional_Dishwasher
                       || device.DeviceIdentification.DeviceType == Enums.DeviceTypeEnum.Semi_Professional_WashingMachine
                       || device.DeviceIdentification.DeviceType == Enums.DeviceTypeEnum.Semi_Professional_TumbleDryer)
                   && (device.IsProtocolVersion(ProtocolVersionEnum.DOP)
                       || device.IsProtocolVersion(ProtocolVersionEnum.DOP2_HDR)
                       || device.IsProtocolVersion(ProtocolVersionEnum.DOP2_MBUS));
        }

        public static double GetProgress(this Device device)
        {
            // DeviceState must be non-null here, since neither time is guarded.
            double elapsedTimeSeconds = device.DeviceState.ElapsedTime.TotalSeconds;
            double remainingTimeSeconds = device.DeviceState.RemainingTime.TotalSeconds;
            // progress first holds the total run length, elapsed plus remaining. Example: 30 min
            // elapsed and 90 min remaining give 1800 / 7200 = 0.25.
            double progress = elapsedTimeSeconds + remainingTimeSeconds;
            // The 1e-07 floor keeps the division finite when both times are zero; the result is
            // then 0 / 1e-07 = 0.
            progress = Math.Max(progress, 1e-07);
            return elapsedTimeSeconds / progress;
        }

        public static DeviceStateOrderEnum GetDeviceStateAsOrderEnum(this Device device)
        {
            // SignalInfo outranks every status, FAILURE included.
            if (device.DeviceState.SignalInfo)
            {
                return DeviceStateOrderEnum.INFO;
            }
            // Cooling devices collapse to one order value unless they report FAILURE, which falls
            // through to the switch and returns FAILURE.
            if (device.DeviceIdentification.DeviceType.IsCoolingDevice() && device.DeviceState.Status != StatusEnum.FAILURE)
            {
                return DeviceStateOrderEnum.COOLING_DEVICE;
            }

            switch (device.DeviceState.Status)
            {
                case StatusEnum.FAILURE:
                    return DeviceStateOrderEnum.FAILURE;
                case StatusEnum.RUNNING:
                    return DeviceStateOrderEnum.RUNNING;
                case StatusEnum.PROGRAMMED_WAITING_TO_START:
                    return DeviceStateOrderEnum.PROGRAMMED_WAITING_TO_START;
                case StatusEnum.RINSE_HOLD:
                    return DeviceStateOrderEnum.RINSE_HOLD;
                case StatusEnum.PAUSE:
                    return DeviceStateOrderEnum.PAUSE;
                case StatusEnum.PROGRAMM_INTERRUPTED:
                    return DeviceStateOrderEnum.PROGRAMM_INTERRUPTED;
                // Status names map one-to-one, except that END_PROGRAMMED becomes END and, below,
                // ON becomes STANDBY.
                case StatusEnum.END_PROGRAMMED:
                    return DeviceStateOrderEnum.END;
                case StatusEnum.PROGRAMMED:
                    return DeviceStateOrderEnum.PROGRAMMED;
                case StatusEnum.SERVICE:
                    return DeviceStateOrderEnum.SERVICE;
                case StatusEnum.LOCKED:
                    return DeviceStateOrderEnum.LOCKED;
                case StatusEnum.ON:
                    return DeviceStateOrderEnum.STANDBY;
                case StatusEnum.OFF:
                    return DeviceStateOrderEnum.OFF;
                // Any status not listed above lands here.
                default:
                    return DeviceStateOrderEnum.OTHER_STATES;
            }
        }

        /// <summary>
        /// Covers freezers, refrigerators, the combined type and the three wine cabinet types.
        /// </summary>
        private static bool IsCoolingDevice(this DeviceTypeEnum deviceType)
        {
            return deviceType == DeviceTypeEnum.Freezer || deviceType == DeviceTypeEnum.Refrigerator || deviceType == DeviceTypeEnum.Refrigerator_Freezer
                   || deviceType == DeviceTypeEnum.WineStorageCabinet || deviceType == DeviceTypeEnum.WineTemperatureCabinet
                   || deviceType == DeviceTypeEnum.WineTemperature_StorageCabinet;
        }

        /// <summary>
        /// ProtocolVersion is read directly only after IsDeviceType has ruled out a null
        /// DeviceIdentification; either DOP2 variant qualifies.
        /// </summary>
        public static bool IsCm7(this Device device)
        {
            return device.IsDeviceType(DeviceTypeEnum.CoffeeMaker)
                   && (device.DeviceIdentification.ProtocolVersion == ProtocolVersionEnum.DOP2_HDR || device.DeviceIdentification.ProtocolVersion == ProtocolVersionEnum.DOP2_MBUS);
        }

        /// <summary>
        /// Same pattern, but only DOP2_HDR qualifies.
        /// </summary>
        public static bool IsG7000DishWasher(this Device device)
        {
            return device.IsDeviceType(DeviceTypeEnum.Dishwasher) && device.DeviceIdentification.ProtocolVersion == ProtocolVersionEnum.DOP2_HDR;
        }

        /// <summary>
        /// Oven counterpart that accepts only DOP2_MBUS.
        /// </summary>
        public static bool IsH7000Oven(this Device device)
        {
            return device.IsDeviceType(DeviceTypeEnum.ElectricalOven) && device.DeviceIdentification.ProtocolVersion == ProtocolVersionEnum.DOP2_MBUS;
        }
    }
}

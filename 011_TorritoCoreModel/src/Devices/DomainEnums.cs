/*
 * Declares the ValueInterpretation codes nested inside DomainEnums; BaseWashingMachine.cs imports
 * DomainEnums with using static, so it can name the nested enum without qualification.
 */
namespace Torrito.Core.Model.Devices
{
    /// <summary>
    /// Serves only as a container for the nested enum; it declares no members of its own.
    /// </summary>
    public class DomainEnums
    {
        /// <summary>
        /// Specifies how the value type and the value unit must be interpreted. e.g.enum, percent...
        /// </summary>
        public enum ValueInterpretation
        {
            /// <summary>
            /// Values run from 0 to 51 in declaration order, except that 47 is not assigned.
            /// </summary>
            NO_INTERPRETATION = 0,
            PERCENT_VALUE = 1,
            TEMPERATURE1C_VALUE = 2,
            TEMPERATURE100C_VALUE = 3,
            TEMPERATURE100F_VALUE = 4,
            DURATIONSEC_VALUE = 5,
            DURATIONMIN_VALUE = 6,
            STEP_VALUE = 7,
            WEIGHTGRAM_VALUE = 8,
            NUMERICAL_VALUE = 9,
            DATE = 10,
            MICROWAVE_POWER_STEPS = 11,
            RF_POWER = 12,
            RF_ENERGY = 13,
            RF_MODE = 14,
            BROWNING = 15,
            DEGREE_OF_COOKING = 16,
            TIME_FORMAT = 17,
            TIME_PRESENTATION = 18,
            LANGUAGE = 19,
            BURST_OF_STEAM = 20,
            DISPLAY_SCHEME = 21,
            DISPLAY_IN_STANDBY = 22,
            LIGHTING = 23,
            TEMPERATURE_UNIT = 24,
            WEIGHT_UNIT = 25,
            START_SCREEN = 26,
            WATER_HARDNESS = 27,
            TEST_STATE = 28,
            TIME_UTC = 29,
            VOLTAGEANDFREQUENCY = 30,
            STARTPOINT = 31,
            ENDPOINT = 32,
            PARAMETER_SHAPE = 33,
            STARTPOINT_OR_RIGHT_NOW = 34,
            WATER_LEVEL_MMWS = 35,
            WATER_INLET_WAY = 36,
            DRUM_SPEED_RPM = 37,
            ON_OFF = 38,
            DOOR_SWITCH = 39,
            DOOR_LOCK_SWITCH = 40,
            WPS_SWITCH = 41,
            TWINDOS_CONTAINER1_SWITCH = 42,
            TWINDOS_CONTAINER2_SWITCH = 43,
            ECO_WATER_LITER = 44,
            ECO_ENERGY_KWH = 45,
            ECO_ENERGY_WATT = 46,
            /// <summary>
            /// Casting a raw 47 to this enum still succeeds, but it gives an unnamed value whose
            /// ToString is "47".
            /// </summary>
            TEMPERATURE1F_VALUE = 48,
            DRUM_SPEED10_RPM = 49,
            OPERATION_MODE = 50,
            NAME = 51
        }
    }
}

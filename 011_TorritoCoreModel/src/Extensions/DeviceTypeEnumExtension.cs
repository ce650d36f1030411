/*
 * Maps appliance types to short code strings and flags, and turns text into a device type.
 * ToAbbreviation groups related variants under one code. It gives an empty string for range
 * cookers and unrecognized devices, and "Unknown" for anything else. Parse falls back to
 * UnrecognizedDevice instead of throwing.
 */
using System;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Model.Extensions
{
	public static class DeviceTypeEnumExtension
	{
		public static string ToAbbreviation (this DeviceTypeEnum deviceTypeEnum)
		{
			switch (deviceTypeEnum) {
				case DeviceTypeEnum.Dishwasher:
				case DeviceTypeEnum.Semi_Professional_Dishwasher:
					return "DW";


				case DeviceTypeEnum.CoffeeMaker:
					return "CM";


				case DeviceTypeEnum.ElectricalOven:
				case DeviceTypeEnum.ElectricalOven_Microwave:
					return "OV";


				case DeviceTypeEnum.Freezer:
					return "FZ";


				case DeviceTypeEnum.Hobs:
					return "CW";


				case DeviceTypeEnum.Hood:
					return "HB";


				case DeviceTypeEnum.InductionHobs:
					return "IH";


				case DeviceTypeEnum.Refrigerator:
					return "RE";



				case DeviceTypeEnum.Refrigerator_Freezer:
					return "FR";


				case DeviceTypeEnum.SteamOven:
				case DeviceTypeEnum.SteamOvenCombination:
				case DeviceTypeEnum.SteamOven_Microwave:
					return "ST";


				case DeviceTypeEnum.TumbleDryer:
				case DeviceTypeEnum.Semi_Professional_TumbleDryer:
					return "TD";


				case DeviceTypeEnum.Washer_Dryer:
					return "WD";


				case DeviceTypeEnum.WarmerDrawer:
					return "DR";


				case DeviceTypeEnum.WashingMachine:
				case DeviceTypeEnum.Semi_Professional_WashingMachine:
					return "WM";


				case DeviceTypeEnum.WineStorageCabinet:
				case DeviceTypeEnum.WineTemperatureCabinet:
				case DeviceTypeEnum.WineTemperature_StorageCabinet:
					return "WC";


				case DeviceTypeEnum.RangeCooker:
				case DeviceTypeEnum.RangeCooker_Microwave:
				case DeviceTypeEnum.UnrecognizedDevice:
					return "";


				// Reached by any member not listed above, and by integer values cast to the enum
				// that match no member.
				default:
					return "Unknown";
			}
		}

		/// <summary>
		/// True for exactly Hobs, Freezer, Refrigerator and Refrigerator_Freezer; every other type,
		/// including UnrecognizedDevice, gives false.
		/// </summary>
		public static bool IsDeviceTypeWithoutProgress (this DeviceTypeEnum deviceTypeEnum)
		{
			return deviceTypeEnum == DeviceTypeEnum.Hobs ||
				deviceTypeEnum == DeviceTypeEnum.Freezer ||
				deviceTypeEnum == DeviceTypeEnum.Refrigerator ||
				deviceTypeEnum == DeviceTypeEnum.Refrigerator_Freezer;
		}

		public static DeviceTypeEnum Parse (string stringDeviceTypeEnum)
		{
			// TryParse accepts member names (case-sensitively with this overload) and numeric
			// strings. IsDefined then rejects numbers with no member, so "9999" yields
			// UnrecognizedDevice, as do null and unknown names.
			if (Enum.TryParse (stringDeviceTypeEnum, out DeviceTypeEnum deviceType)
				&& Enum.IsDefined (typeof (DeviceTypeEnum), deviceType)) {
				return deviceType;
			}

			return DeviceTypeEnum.UnrecognizedDevice;
		}
	}
}

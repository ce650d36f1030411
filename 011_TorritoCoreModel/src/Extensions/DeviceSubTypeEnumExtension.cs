/*
 * Turns text into a DeviceSubTypeEnum. Null or unparsable text, or a number that names no defined
 * member, such as an unlisted numeric string, yields Invalid.
 */
namespace Torrito.Core.Model.Extensions
{

    using Torrito.Core.Model.Enums;

    public static class DeviceSubTypeEnumExtension
    {
        public static DeviceSubTypeEnum Parse(string stringDeviceSubTypeEnum)
        {
            DeviceSubTypeEnum deviceTypeEnum;
            if (System.Enum.TryParse(stringDeviceSubTypeEnum, out deviceTypeEnum) && System.Enum.IsDefined(typeof(DeviceSubTypeEnum), deviceTypeEnum))
            {
                return deviceTypeEnum;
            }
            return DeviceSubTypeEnum.Invalid;
        }
    }
}

using System;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// Enum helpers.
    /// </summary>
    public static class EnumExtension
    {
        /// <summary>
        /// True when value is one of the values TEnum defines (a cast from an unknown number is not).
        /// </summary>
        public static bool IsValidEnum<TEnum>(TEnum value) where TEnum : struct
        {
            return Enum.IsDefined(typeof(TEnum), value);
        }
    }
}

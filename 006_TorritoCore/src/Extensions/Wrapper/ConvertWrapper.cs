using System;

namespace Torrito.Core.Extensions.Wrapper
{
    /// <summary>
    /// Converts an object to T through Convert.ChangeType.
    /// </summary>
    public static class ConvertWrapper
    {
        /// <summary>
        /// Cast object to provided type T.
        /// T must be listed in section three or four in min. of this list in order for this to work.. 
        /// http://msdn.microsoft.com/en-us/library/system.convert.changetype(v=vs.110).aspx
        /// </summary>
        /// <typeparam name="T">Type which input object is to be casted in to.</typeparam>
        /// <param name="value">Object to cast.</param>
        /// <returns></returns>
        public static T ChangeType<T>(object value)
        {
            // Uses the current culture and fails for types without IConvertible support. An
            // out-of-range value throws OverflowException instead of wrapping.
            return (T)Convert.ChangeType(value, typeof(T));
        }
    }
}

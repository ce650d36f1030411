using System.Linq;

namespace Torrito.Core.Protocols.Utils
{
    /// <summary>
    /// Interface for objects which contains numeric values.
    /// </summary>
    public interface IWholeNumber
    {
        /// <summary>
        /// Get the whole numeric value in one long number. I.e 1,23 = 123.
        /// Removes the floating point from any kind of floating number.
        /// </summary>
        long GetWholeNumber();
        /// <summary>
        /// Sets the whole number value for this object.
        /// </summary>
        void SetValue(int toSet);
    }
}

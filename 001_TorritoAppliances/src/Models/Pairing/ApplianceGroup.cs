using Torrito.Core.Extensions;

namespace Torrito.Appliances.Models.Pairing
{
    /// <summary>
    /// Represents a ApplianceGroup with its values
    /// </summary>
    public class ApplianceGroup
    {
        /// <summary>
        /// Instantiates a new ApplianceGroup
        /// </summary>
        /// <param name="id">The ID, 16 hex characters long</param>
        /// <param name="key">The key, 128 hex characters long</param>
        public ApplianceGroup(string id, string key)
        {
            // Both values are checked before any property is set, so an ApplianceGroup is never
            // built holding an id or key of the wrong length or with non-hex characters.
            if(!IsValid(id, key))
            {
                throw new System.ArgumentException("Group parameter doesn't fit Torrito specifications!");
            }

            Id = id;
            Key = key;
        }

        /// <summary>
        /// The ID of the ApplianceGroup
        /// </summary>
        public string Id { get; }

        /// <summary>
        /// The key of the ApplianceGroup
        /// </summary>
        public string Key { get; }

        /// <summary>
        /// Evaluates the given values accordingly to Torrito specifications.
        /// </summary>
        /// <returns>
        /// True, if the values are valid, false otherwise
        /// </returns>
        public static bool IsValid(string id, string key)
        {
            // Length is compared before IsHex, so a wrong-length value fails without scanning its
            // characters. A null id or key is not handled here and fails on the Length access.
            return id.Length == 16 && id.IsHex()
                && key.Length == 128 && key.IsHex();
        }
    }
}

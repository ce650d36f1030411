using System.Runtime.Serialization;

namespace Torrito.Core.Model.Enums
{
    /// <summary>
    /// User manual document states
    /// </summary>
    public enum UserManualDocumentStateEnum
    {
        /// <summary>
        /// Available for downlaod
        /// </summary>
        [EnumMember(Value = "0")]
        Available,

        /// <summary>
        /// Pending
        /// </summary>
        [EnumMember(Value = "1")]
        Pending
    }
}

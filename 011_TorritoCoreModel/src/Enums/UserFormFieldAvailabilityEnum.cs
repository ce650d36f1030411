using System.Runtime.Serialization;

namespace Torrito.Core.Model.Enums
{
    /// <summary>
    /// Availablity enum
    /// </summary>
    public enum UserFormFieldAvailabilityEnum
    {
        /// <summary>
        /// Signup
        /// </summary>
        [EnumMember(Value = "0")]
        Signup,

        /// <summary>
        /// View and edit account
        /// </summary>
        [EnumMember(Value = "1")]
        ViewEditAccount,

        /// <summary>
        /// Both
        /// </summary>
        [EnumMember(Value = "2")]
        Both
    }
}

using System.Runtime.Serialization;

namespace Torrito.Core.Model.Enums
{
    /// <summary>
    /// User form field visibility enum
    /// </summary>
    public enum UserFormFieldVisibilityEnum
    {
        /// <summary>
        /// Always visible
        /// </summary>
        [EnumMember(Value = "0")]
        AlwaysVisible,

        /// <summary>
        /// Visible to person
        /// </summary>
        [EnumMember(Value = "1")]
        VisibleToPerson,

        /// <summary>
        /// Visible to company
        /// </summary>
        [EnumMember(Value = "2")]
        VisibleToCompany
    }
}

using System.Runtime.Serialization;

namespace Torrito.Core.Model.Enums
{
    /// <summary>
    /// Type of user form field
    /// </summary>
    public enum UserFormFieldTypeEnum
    {
        /// <summary>
        /// Text
        /// </summary>
        [EnumMember(Value = "0")]
        Text,

        /// <summary>
        /// Numeric
        /// </summary>
        [EnumMember(Value = "1")]
        Numeric,
        
        /// <summary>
        /// Date
        /// </summary>
        [EnumMember(Value = "2")]
        Date,

        /// <summary>
        /// Boolean
        /// </summary>
        [EnumMember(Value = "3")]
        Boolean,

        /// <summary>
        /// Phone number
        /// </summary>
        [EnumMember(Value = "4")]
        PhoneNumber,

        /// <summary>
        /// Exclusive list
        /// </summary>
        [EnumMember(Value = "5")]
        ExclusiveList,

        /// <summary>
        /// Salutations
        /// </summary>
        [EnumMember(Value = "6")]
        Salutations,

        /// <summary>
        /// Password
        /// </summary>
        [EnumMember(Value = "7")]
        Password,

        /// <summary>
        /// E-Mail
        /// </summary>
        [EnumMember(Value = "8")]
        EMail
    }
}

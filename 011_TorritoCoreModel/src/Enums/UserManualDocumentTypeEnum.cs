using System.Runtime.Serialization;

namespace Torrito.Core.Model.Enums
{
    /// <summary>
    /// User manual document types
    /// </summary>
    public enum UserManualDocumentTypeEnum
    {
        /// <summary>
        /// PDF format
        /// </summary>
        [EnumMember(Value = "1")]
        PDF_Format = 1
    }
}

/*
 * Classifies ProtocolVersionEnum values and gives them display names. DOP2_HDR and DOP2_MBUS form
 * one family: IsDOP2 accepts both, and ToProtocolName maps both to "DOP2". IsDOP matches only
 * plain DOP.
 */
namespace Torrito.Core.Model.Extensions
{

    using System.Runtime.CompilerServices;

    using Torrito.Core.Model.Enums;

    public static class ProtocolVersionEnumExtension
    {
        public static bool IsDOP(this ProtocolVersionEnum protocolVersionEnum)
        {
            return ProtocolVersionEnum.DOP == protocolVersionEnum;
        }

        public static bool IsDOP2(this ProtocolVersionEnum protocolVersionEnum)
        {
            return ProtocolVersionEnum.DOP2_HDR == protocolVersionEnum || ProtocolVersionEnum.DOP2_MBUS == protocolVersionEnum;
        }

        public static bool IsOpcode(this ProtocolVersionEnum protocolVersionEnum)
        {
            return ProtocolVersionEnum.Opcode == protocolVersionEnum;
        }

        public static string ToProtocolName(this ProtocolVersionEnum protocolVersionEnum)
        {
            switch (protocolVersionEnum)
            {
                case ProtocolVersionEnum.DOP:
                    return "DOP";
                case ProtocolVersionEnum.DOP2_HDR:
                case ProtocolVersionEnum.DOP2_MBUS:
                    return "DOP2";
                case ProtocolVersionEnum.Opcode:
                    return "Opcode";
                case ProtocolVersionEnum.NoStandardTorrito:
                    return "NoStandardTorrito";
            }
            // Reached by any value without a case, including numeric values cast into the enum
            // that name no member.
            return "Unknown";
        }
    }
}

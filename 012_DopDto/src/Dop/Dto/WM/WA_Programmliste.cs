/*
 * Parses a fixed-layout response of 101 bytes into a version byte followed by a list of program
 * identifiers. Both outer constructors first parse the input through BaseDopObject. They then wrap
 * the resulting _rawData in a Read view from offset 0 and fold that view's error flag into
 * HasErrors.
 */
using Dop.Base;
using static Dop.Dto.Dop.Dto.WM.Enumerations;

namespace Dop.Dto.Dop.Dto.WM
{
    using ByteReader;

    #region Generated_Code
    public class WA_Programmliste : BaseDopObject
    {
        public WA_Programmliste(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
        {
            ReadInstance = new Read(_rawData, 0, 101);

            // HasErrors is true if either the base parse or the read view reports errors.
            HasErrors = HasErrors || ReadInstance.HasErrors;
        }

        public WA_Programmliste(byte[] databytes) : base(databytes, false)
        {
            ReadInstance = new Read(_rawData, 0, 101);

            HasErrors = HasErrors || ReadInstance.HasErrors;
        }

        public static string GenerateRequestHeaderBytes()
        {
            return "8200";
        }

        public Read ReadInstance { get; set; }

        public class Read : BaseDopObject
        {
            public Read(byte[] databytes, int offset, int length) : base(databytes, false, offset, length)
            {
            }

            public Read(byte[] databytes) : base(databytes, false)
            {
            }

            public WA_VersionEnum VersionField => (WA_VersionEnum)GetU8(0);

            /// <summary>
            /// Offset 1 plus 100 bytes ends at byte 101, the length given to Read. The arguments 2
            /// and 50 describe 50 entries of 2 bytes each. A new list is built on every access.
            /// </summary>
            public System.Collections.Generic.List<WA_ProgrammIdEnum> Programm0150Field => new DopArray<WA_ProgrammIdEnum>(_rawData.SubArray(1,100), 2, 50).GetConverted();
        }
    }

    #endregion
}

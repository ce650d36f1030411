/*
 * Reads the program type from the byte at position 0 of its slice, built at record byte 4. It
 * casts that byte to an enum without checking that it is a named member.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class Programmtyp : BaseDopObject
        {
            public Programmtyp(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public Programmtyp(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public Enumerations.ConvertedEnum0030 ProgrammtypField
            {
                  get {
                        return (Enumerations.ConvertedEnum0030)GetU8(0);
                  }
            }

            #endregion
        }
    }
}

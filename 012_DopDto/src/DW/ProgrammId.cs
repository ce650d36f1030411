/*
 * Reads the program number as an unsigned 16-bit value from positions 0 and 1 of its slice. The
 * outer record builds this slice on its bytes 5 and 6.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class ProgrammId : BaseDopObject
        {
            public ProgrammId(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public ProgrammId(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public ushort ProgrammIdField
            {
                  get {
                        return GetU16(0);
                  }
            }

            #endregion
        }
    }
}

/*
 * Gives the hours part of the start time as one byte from position 0 of its slice, widened to
 * short. The outer record builds this slice at byte 10, just after the minutes at byte 9.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class StartzeitStunden : BaseDopObject
        {
            public StartzeitStunden(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public StartzeitStunden(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public short StartzeitStundenField
            {
                  get {
                        return GetU8(0);
                  }
            }

            #endregion
        }
    }
}

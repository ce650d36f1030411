/*
 * Gives the hours part of the remaining time as one byte from position 0 of its slice, widened to
 * short. The outer record builds this slice at byte 12, right after the minutes.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class RestzeitStunden : BaseDopObject
        {
            public RestzeitStunden(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public RestzeitStunden(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public short RestzeitStundenField
            {
                  get {
                        return GetU8(0);
                  }
            }

            #endregion
        }
    }
}

/*
 * Gives the minutes part of the remaining time as one byte from position 0 of its slice, widened
 * to short. The outer record builds this slice at byte 11, just before the hours at byte 12.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class RestzeitMinuten : BaseDopObject
        {
            public RestzeitMinuten(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public RestzeitMinuten(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public short RestzeitMinutenField
            {
                  get {
                        return GetU8(0);
                  }
            }

            #endregion
        }
    }
}

/*
 * Gives the minutes part of the start time as one byte from position 0 of its slice, widened to
 * short. The outer record builds this slice at byte 9, with the hours in the next byte.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class StartzeitMinuten : BaseDopObject
        {
            public StartzeitMinuten(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public StartzeitMinuten(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public short StartzeitMinutenField
            {
                  get {
                        return GetU8(0);
                  }
            }

            #endregion
        }
    }
}

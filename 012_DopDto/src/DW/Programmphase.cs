/*
 * Reads the program phase as an unsigned 16-bit value from the first two bytes of its slice, built
 * at record bytes 7 and 8. It casts the value to an enum, which keeps unnamed codes as plain
 * numbers.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class Programmphase : BaseDopObject
        {
            public Programmphase(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public Programmphase(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public Enumerations.ConvertedEnum0031 ProgrammphaseField
            {
                  get {
                        return (Enumerations.ConvertedEnum0031)GetU16(0);
                  }
            }

            #endregion
        }
    }
}

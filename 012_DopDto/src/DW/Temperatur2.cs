/*
 * Reads the second of three temperatures as a signed 16-bit value from the slice built at record
 * bytes 17 and 18. It casts the value to the temperature enum without any range check.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class Temperatur2 : BaseDopObject
        {
            public Temperatur2(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public Temperatur2(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public Enumerations.TemperatureEnum Temperartur2Field
            {
                  get {
                        return (Enumerations.TemperatureEnum)GetS16(0);
                  }
            }

            #endregion
        }
    }
}

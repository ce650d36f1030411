/*
 * Reads the first of three temperatures as a signed 16-bit value from the slice built at record
 * bytes 15 and 16. It casts the value to the temperature enum, so negative values are kept as they
 * are.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class Temperatur1 : BaseDopObject
        {
            public Temperatur1(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public Temperatur1(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public Enumerations.TemperatureEnum Temperartur1Field
            {
                  get {
                        return (Enumerations.TemperatureEnum)GetS16(0);
                  }
            }

            #endregion
        }
    }
}

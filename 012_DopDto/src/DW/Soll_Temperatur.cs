/*
 * Reads the target temperature as a signed 16-bit value from the slice built at record bytes 13
 * and 14, so values below zero can occur. It casts the value to the temperature enum with no range
 * check.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class Soll_Temperatur : BaseDopObject
        {
            public Soll_Temperatur(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public Soll_Temperatur(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public Enumerations.TemperatureEnum Soll_TemperarturField
            {
                  get {
                        return (Enumerations.TemperatureEnum)GetS16(0);
                  }
            }

            #endregion
        }
    }
}

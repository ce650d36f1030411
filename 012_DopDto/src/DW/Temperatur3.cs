/*
 * Reads the third temperature as a signed 16-bit value from the slice built at record bytes 19 and
 * 20. It casts the value to the temperature enum, and this field sits just before the Meldungen
 * byte.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class Temperatur3 : BaseDopObject
        {
            public Temperatur3(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public Temperatur3(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public Enumerations.TemperatureEnum Temperartur3Field
            {
                  get {
                        return (Enumerations.TemperatureEnum)GetS16(0);
                  }
            }

            #endregion
        }
    }
}

/*
 * Exposes the device's external main state as the byte at position 0 of its slice, cast to an
 * enum. A C# enum cast does not check that the byte names a defined member, so unknown codes pass
 * through as plain numbers.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class HauptzustanddesGeraetes_extern_ : BaseDopObject
        {
            public HauptzustanddesGeraetes_extern_(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public HauptzustanddesGeraetes_extern_(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public Enumerations.ConvertedEnum0025 HauptzustanddesGerätes_extern_Field
            {
                  get {
                        return (Enumerations.ConvertedEnum0025)GetU8(0);
                  }
            }

            #endregion
        }
    }
}

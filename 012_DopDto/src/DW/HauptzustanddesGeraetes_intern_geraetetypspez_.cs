/*
 * Exposes the internal, device-type-specific main state as the byte at position 0 of its slice,
 * cast to an enum. As with any C# enum cast, a code with no named member is kept as its number
 * rather than rejected.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class HauptzustanddesGeraetes_intern_geraetetypspez_ : BaseDopObject
        {
            public HauptzustanddesGeraetes_intern_geraetetypspez_(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public HauptzustanddesGeraetes_intern_geraetetypspez_(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public Enumerations.ConvertedEnum0029 HauptzustanddesGerätes_intern_gerätetypspezifisch_Field
            {
                  get {
                        return (Enumerations.ConvertedEnum0029)GetU8(0);
                  }
            }

            #endregion
        }
    }
}

/*
 * Reads the structure version from the slice built at the record's first byte and casts it to the
 * version enum. The same enum type also types the one-byte version in the additional-information
 * header.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class StrukturVersion : BaseDopObject
        {
            public StrukturVersion(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public StrukturVersion(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public Enumerations.VersionEnum VersionderStrukturField
            {
                  get {
                        return (Enumerations.VersionEnum)GetU8(0);
                  }
            }

            #endregion
        }
    }
}

/*
 * Decodes the three-byte header that the outer record builds at its bytes 22 to 24. It reads an
 * unsigned 16-bit device-type code from positions 0 and 1 and a one-byte version from position 2,
 * casting each to an enum. Both values are read only when asked for; the constructors parse
 * nothing themselves.
 */
namespace Dop.Dto.DW
{
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class ZusatzinformationenHeader : BaseDopObject
        {
            public ZusatzinformationenHeader(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            }

            public ZusatzinformationenHeader(byte[] databytes): base(databytes, true) {
            }

            #region Properties

            public Enumerations.ConvertedEnum0035 GerätetypField
            {
                  get {
                        return (Enumerations.ConvertedEnum0035)GetU16(0);
                  }
            }

            public Enumerations.VersionEnum EXT_VERSIONField
            {
                  get {
                        return (Enumerations.VersionEnum)GetU8(2);
                  }
            }

            #endregion
        }
    }
}

/*
 * Holds the one-byte message field of the status record and decodes three flags from it. Both
 * constructors pass byte 0 of _rawData to a MeldungenBitField and carry its HasErrors upward. The
 * flags are read bit by bit only when a getter is called.
 */
namespace Dop.Dto.DW
{
    using ByteReader;
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class Meldungen : BaseDopObject
        {
            public Meldungen(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            MeldungenInstance = new MeldungenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 0, 1));
            HasErrors = HasErrors || MeldungenInstance.HasErrors;
            }

            public Meldungen(byte[] databytes): base(databytes, true) {
            MeldungenInstance = new MeldungenBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 0, 1));
            HasErrors = HasErrors || MeldungenInstance.HasErrors;
            }

            #region Properties

            public MeldungenBitField MeldungenInstance { get; set; }

            #endregion

            public partial class MeldungenBitField : BaseDopObject
            {
                /// <summary>
                /// Fills _bits from the given byte, and every getter below reads from it.
                /// </summary>
                public MeldungenBitField(byte[] hexString)
                    : base(hexString, true)
                {
                    _bits = TransformToBits(hexString, true);
                }

                #region Properties

                public Enumerations.AktivInaktivEnum Hinweis
                {
                    get
                    {
                        // Each flag reads one bit, at positions 0, 1 and 2 in turn.
                        return (Enumerations.AktivInaktivEnum)GetBits(0, 1);
                    }
                }

                public Enumerations.AktivInaktivEnum Fehler
                {
                    get
                    {
                        return (Enumerations.AktivInaktivEnum)GetBits(1, 1);
                    }
                }

                public Enumerations.AktivInaktivEnum Tuerauf
                {
                    get
                    {
                        return (Enumerations.AktivInaktivEnum)GetBits(2, 1);
                    }
                }

                #endregion

            }
        }
    }
}

/*
 * Wraps the one-byte remote-control field of the status record and splits it into bit fields. Both
 * constructors take byte 0 of _rawData through SubArray, hand it to a FernbedienungBitField and
 * carry that object's HasErrors upward. The bit field turns the byte into bits once, and its
 * getters then read fixed bit ranges from them.
 */
namespace Dop.Dto.DW
{
    using ByteReader;
    using global::Dop.Base;

    public partial class DeviceState_ProfiLine_ : BaseDopObject
    {
        public partial class Fernbedienung : BaseDopObject
        {
            public Fernbedienung(byte[] databytes, int offset, int length): base(databytes, true, offset, length) {
            FernbedienungInstance = new FernbedienungBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 0, 1));
            HasErrors = HasErrors || FernbedienungInstance.HasErrors;
            }

            public Fernbedienung(byte[] databytes): base(databytes, true) {
            FernbedienungInstance = new FernbedienungBitField(ByteReader.ByteReaderExtensions.SubArray(_rawData, 0, 1));
            HasErrors = HasErrors || FernbedienungInstance.HasErrors;
            }

            #region Properties

            public FernbedienungBitField FernbedienungInstance { get; set; }

            #endregion

            public partial class FernbedienungBitField : BaseDopObject
            {
                /// <summary>
                /// TransformToBits must run here, before any getter, because every property below
                /// reads from _bits.
                /// </summary>
                public FernbedienungBitField(byte[] hexString)
                    : base(hexString, true)
                {
                    _bits = TransformToBits(hexString, true);
                }

                #region Properties

                public Enumerations.GlobaleFernbedienungEnum GlobaleFernbedienung
                {
                    get
                    {
                        // Reads three bits starting at position 0, so the raw value runs from 0 to
                        // 7. The one-bit flags that follow therefore start at position 3.
                        return (Enumerations.GlobaleFernbedienungEnum)GetBits(0, 3);
                    }
                }

                public Enumerations.JaNeinEnum Fernbedienungaktiv
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(3, 1);
                    }
                }

                public Enumerations.JaNeinEnum SmartGridaktiv
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(4, 1);
                    }
                }

                public Enumerations.JaNeinEnum Programmwahlaktiv
                {
                    get
                    {
                        return (Enumerations.JaNeinEnum)GetBits(5, 1);
                    }
                }

                #endregion

            }
        }
    }
}

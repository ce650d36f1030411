/*
 * Defines the start-time record, which has a fixed header string and a four-byte write object
 * whose fields become a hex request string. The record type reads no fields itself; all content is
 * set through StartTimeWriteObject.
 */
using Dop.Base;
using static Dop.Dto.DW.Enumerations;

namespace Dop.Dto.DW
{
    using ByteReader;

    public class SmartControl_GSD_StartTime : BaseDopObject
    {
        public SmartControl_GSD_StartTime(byte[] databytes, int offset, int length)
            : base(databytes, true, offset, length)
        {
        }

        public SmartControl_GSD_StartTime(byte[] databytes) : base(databytes, true)
        {
        }

		#region static access methods
        
        public static string GenerateRequestHeaderBytes()
        {
            return "8909";
        }
		#endregion

		/// <summary>
		/// Neither constructor sets this, so it is null until a caller assigns one.
		/// </summary>
		public StartTimeWriteObject StartTimeWriteObjectInstance { get; set; }
    
    #region Simplified write accessors
    /// <summary>
    /// Byte layout: 0 structure version, 1 minutes, 2 hours, 3 STVW type.
    /// </summary>
    public class StartTimeWriteObject : BaseDopObject
    {
        public StartTimeWriteObject() : base(new byte[4], true)
        {
        }

        /// <summary>
        /// The preset goes through PadRight(4, 0) so that a shorter preset still covers all four
        /// accessed bytes.
        /// </summary>
        public StartTimeWriteObject(byte[] presetRawData) : base(presetRawData.PadRight(4, 0), true)
        {
        }

		public byte[] GetCurrentData()
		{
				return _rawData;
		}

        public short StrukturVersion
        {
            get => GetU8(0);
            set => _rawData = SetU8(0, value);
        }

        public byte[] StrukturVersionRaw()
        {
            return GetU8Raw(0);
        }
        /// <summary>
        /// Setters store the buffer returned by SetU8. Minutes come before hours, so 07:30 writes
        /// 30 into byte 1 and 7 into byte 2.
        /// </summary>
        public short Minuten
        {
            get => GetU8(1);
            set => _rawData = SetU8(1, value);
        }

        public byte[] MinutenRaw()
        {
            return GetU8Raw(1);
        }
        public short Stunden
        {
            get => GetU8(2);
            set => _rawData = SetU8(2, value);
        }

        public byte[] StundenRaw()
        {
            return GetU8Raw(2);
        }
        public SmartControl_GSD_STVW_Typ STVW_Typ
        {
            get => (SmartControl_GSD_STVW_Typ)GetU8(3);
            set => _rawData = SetU8(3, (short)value);
        }

        public byte[] STVW_TypRaw()
        {
            return GetU8Raw(3);
        }

        /// <summary>
        /// Appends the four bytes' hex in buffer order, 0 to 3, so the output follows the byte
        /// layout.
        /// </summary>
        public string GenerateRequestBytes()
        {
            var stringBuilder = "";
            stringBuilder += ByteArrayToHexString(StrukturVersionRaw());
            stringBuilder += ByteArrayToHexString(MinutenRaw());
            stringBuilder += ByteArrayToHexString(StundenRaw());
            stringBuilder += ByteArrayToHexString(STVW_TypRaw());
            return stringBuilder;
        }
    }
    #endregion
}
}

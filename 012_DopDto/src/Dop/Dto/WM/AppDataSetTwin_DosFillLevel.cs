/*
 * Wraps a raw byte buffer as a data object and nests a three-byte writable record whose positions
 * 0, 1 and 2 are exposed as Strukturversion, Behaelter and Fuellstand. A caller fills the record
 * through its setters, each of which replaces the held buffer with the array SetU8 returns. The
 * caller then either reads the buffer back with GetCurrentData or turns part of it into a hex
 * request string with GenerateRequestBytes. GenerateRequestHeaderBytes supplies a fixed hex header
 * string to go with that request.
 */
using Dop.Base;
using System.Collections.Generic;
using System;

namespace Dop.Dto.Dop.Dto.WM
{
    public class AppDataSetTwin_DosFillLevel : BaseDopObject
    {
        #region Constructors

        public AppDataSetTwin_DosFillLevel(byte[] databytes, int offset, int length)
            : base(databytes, true, offset, length)
        { }
        public AppDataSetTwin_DosFillLevel(byte[] databytes)
            : base(databytes, true)
        { }
        
        #endregion Constructors

        #region public methods

        public static String GenerateRequestHeaderBytes()
        {
    
            return "810e";
        }

        #endregion public methods

        #region accessors

        public SetTwinDosFillLevelWriteObject SetTwinDosFillLevelWriteObjectInstance {get; set; }
        public class SetTwinDosFillLevelWriteObject : BaseDopObject
        {
            #region constructor
        
            /// <summary>
            /// A fresh record starts as three zero bytes, one for each accessor position.
            /// </summary>
            public SetTwinDosFillLevelWriteObject()
                : base(new byte[3], true)
            { }
        
            public SetTwinDosFillLevelWriteObject(byte[] presetRawData)
                : base(ByteReader.ByteReaderExtensions.PadRight(presetRawData, 3, 0), true)
            { }
            
            #endregion constructor
            /// <summary>
            /// returns the byte array containing all manipulated data
            /// </summary>
            /// <returns></returns>
            public byte[] GetCurrentData()
            {
                return _rawData;
            }
        
            #region accessors
                        
            public Int16 Strukturversion
            {
                get { return GetU8(0); }
                // The setter keeps the array SetU8 returns, so later getters, raw reads and
                // GetCurrentData all see the new value.
                set { _rawData = SetU8(0, value); }
            }
            public byte[] StrukturversionRaw()
            {
                return GetU8Raw(0);
            }   
                        
            public Int16 Behaelter
            {
                get { return GetU8(1); }
                set { _rawData = SetU8(1, value); }
            }
            public byte[] BehaelterRaw()
            {
                return GetU8Raw(1);
            }   
                        
            public Int16 Fuellstand
            {
                get { return GetU8(2); }
                set { _rawData = SetU8(2, value); }
            }
            public byte[] FuellstandRaw()
            {
                return GetU8Raw(2);
            }   
            
            #endregion accessors
        
            public string GenerateRequestBytes()
            {
                var str = new List<byte>();
                // The request is a fixed 0x01 followed by the raw Behaelter and Fuellstand bytes,
                // and position 0 (Strukturversion) is left out.
                str.Add(0x01);
                // some data
                str.AddRange(BehaelterRaw());
                str.AddRange(FuellstandRaw());

                string resultString = String.Empty;
                foreach (var byteValue in str)
                {
                    string hexValue = Convert.ToString(byteValue, 16);
                    // Each byte becomes two lowercase hex digits, so the string is twice as long
                    // as the byte list; for example, 10 converts to "a" and is padded to "0a".
                    hexValue = hexValue.PadLeft(2, '0');
                    resultString += hexValue;
                }
                return resultString;
            }
        }
                        

        #endregion accessors
    }
}

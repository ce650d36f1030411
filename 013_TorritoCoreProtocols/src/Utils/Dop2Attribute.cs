/*
 * Base class for one attribute. It keeps an id, a type byte and its own copy of the payload, and
 * GetAsByte lays these out as two id bytes, the type byte and then the payload, in a buffer sized
 * by Size.
 */
using Torrito.Logging;
using System;

namespace Torrito.Core.Protocols.Utils
{
    public abstract class Dop2Attribute
    {
        public ushort ID { get; set; }
        public byte[] Data { get; protected set; }
        protected byte DataType { get; set; }

        public bool HasErrors { get; set; }
        public String ErrorMessage { get; set; }

        protected Dop2Attribute()
        {
        }

        protected Dop2Attribute(ushort id, byte dataType, byte[] data)
        {
            ID = id;
            // The payload is copied, so later writes to the caller's array do not change this
            // attribute.
            Data = new byte[data.Length];
            DataType = dataType;

            Array.Copy(data, Data, data.Length);
        }

        public virtual byte[] GetAsByte() { 
            var value = new byte[Size];

            var b0 = BitConverter.GetBytes(ID);

            // BitConverter returns the bytes in the machine's order, so swapping them gives
            // big-endian output on a little-endian machine: ID 0x0102 comes back as 02 01 and is
            // written as 01 02.
            value[0] = b0[1];
            value[1] = b0[0]; //big endian        

            value[2] = DataType;

            // The base Size counts only the 3 header bytes, so a subclass with a payload must grow
            // Size by the payload length, or this copy runs past the end of value.
            Array.Copy(Data, 0, value, 3, Data.Length);

            return value;        
        }

        public virtual int Size
        {
            get
            {
                var idSize = 2;
                var dataTypeSize = 1;

                return idSize + dataTypeSize;
            }
        }

        public virtual void SetData(object data)
        {
        }

        public void LogErrors()
        {
            if (HasErrors)
            {
                LogService.Instance.Debug("Dop2Attribute", ErrorMessage);
            }
        }
    }
}

using System;

namespace Torrito.Core.Protocols.Utils
{
    /// <summary>
    /// Handles a dop2attribute that contains 1 byte as data 
    /// </summary>
    public abstract class OneByteAttribute<K> : Dop2Attribute
    {
        /// <summary>
        /// Base for attributes whose value is always 1 byte wide. Size adds exactly one byte,
        /// whatever Data holds.
        /// </summary>
        public OneByteAttribute(UInt16 id, byte dataType, byte[] data)
            : base(id, dataType, data)
        {
        }

        public override int Size
        {
            get { return base.Size + 1; }
        }

        public abstract K GetData();
    }
}

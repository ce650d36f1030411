using System;

namespace Torrito.Core.Protocols.Utils
{
	/// <summary>
	/// Handles a dop2attribute that contains 8 bytes as data 
	/// </summary>
	public abstract class EightByteAttribute<K> : Dop2Attribute
	{
		/// <summary>
		/// Base for attributes whose value is always 8 bytes wide. Size relies on that width and
		/// not on Data.Length.
		/// </summary>
		public EightByteAttribute(UInt16 id, byte dataType, byte[] data)
			: base(id, dataType, data)
		{
		}

		public override int Size
		{
			get { return base.Size + 8; }
		}

		public abstract K GetData();
	}
}

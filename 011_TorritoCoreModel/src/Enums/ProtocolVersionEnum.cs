using System;

namespace Torrito.Core.Model.Enums
{
	/// <summary>
	/// Not single bits: DOP2_MBUS equals Opcode | DOP, so test by equality.
	/// </summary>
	[Flags]
	public enum ProtocolVersionEnum
	{
		NoStandardTorrito = 0,
		Opcode = 1,
		DOP = 2,
		DOP2_MBUS = 3,
		DOP2_HDR = 4,
		// The code gives no value for Eco; 5 is the next free number.
		Eco = 5,
		// The code gives no values for the three below; each takes the next free number.
		Two = 6,
		TorritoAtHome_direct = 7,
		TorritoAtHome_indirect = 8,
		Unknown = int.MaxValue,
	}
}

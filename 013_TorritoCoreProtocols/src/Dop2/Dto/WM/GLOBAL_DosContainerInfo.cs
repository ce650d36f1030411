/*
 * Plain nested record with five unsigned slots: two single-byte values read from Dop2_U8 and three
 * 16-bit values read from Dop2_U16. The constructor registers no nested types, so all of them are
 * read and written on the wrapper already in each slot.
 */
using System;
using Torrito.Core.Logging;
using Torrito.Core.Protocols.Utils;
using Torrito.Core.Protocols.Dop2.Dto.TD;
using Torrito.Core.Protocols.Dop2.Dto.CA;
using Torrito.Core.Protocols.Dop2.Dto.CO;
using Torrito.Core.Protocols.Dop2.Dto.ARD;
using Torrito.Core.Protocols.Dop2.Dto.WM;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class  GLOBAL_DosContainerInfo : Dop2Object
{

	public override  int GetObjectId()
	{
		return 157;

	}

	public byte FillingLevelField
	{
		get { return ((Dop2_U8)Attributes[1]).GetData(); }
		set { ((Dop2_U8)Attributes[1]).SetData(value); }
	}

	/// <summary>
	/// Exposed as a whole byte; any testing of single bits is left to the caller.
	/// </summary>
	public byte InfoBitMaskField
	{
		get { return ((Dop2_U8)Attributes[2]).GetData(); }
		set { ((Dop2_U8)Attributes[2]).SetData(value); }
	}

	public UInt16 ContainerSizeField
	{
		get { return ((Dop2_U16)Attributes[3]).GetData(); }
		set { ((Dop2_U16)Attributes[3]).SetData(value); }
	}

	public UInt16 InitialDosageField
	{
		get { return ((Dop2_U16)Attributes[4]).GetData(); }
		set { ((Dop2_U16)Attributes[4]).SetData(value); }
	}

	public UInt16 CurrentDosageField
	{
		get { return ((Dop2_U16)Attributes[5]).GetData(); }
		set { ((Dop2_U16)Attributes[5]).SetData(value); }
	}


	public GLOBAL_DosContainerInfo(byte[] data):base(data)
	{
	}
}
}

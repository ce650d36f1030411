/*
 * Top-level record with a byte count in slot 1 and a 16-bit array wrapper in slot 2, addressed by
 * a static string id and unit. The constructor passes no type map.
 */
using Torrito.Core.Logging;
using Torrito.Core.Protocols.Utils;
using Torrito.Core.Protocols.Dop2.Dto.TD;
using Torrito.Core.Protocols.Dop2.Dto.CA;
using Torrito.Core.Protocols.Dop2.Dto.CO;
using Torrito.Core.Protocols.Dop2.Dto.ARD;
using Torrito.Core.Protocols.Dop2.Dto.WM;
namespace Torrito.Core.Protocols.Dop2.Dto.WM
{
    public class  GLOBAL_ProgramList : Dop2Object
{

	public static  string GetObjectId()
	{
		return "1584";

	}

	public static  string GetUnit()
	{
		return "2";

	}

	public byte ValidElementsField
	{
		get { return ((Dop2_U8)Attributes[1]).GetData(); }
		set { ((Dop2_U8)Attributes[1]).SetData(value); }
	}

	/// <summary>
	/// Returned as the wrapper itself; neither accessor checks it against ValidElementsField.
	/// </summary>
	public Dop2_AU16 ProgramIdsField
	{
		get { return (Dop2_AU16)Attributes[2]; }
		set { Attributes[2] = value; }
	}


	public GLOBAL_ProgramList(byte[] data):base(data)
	{
	}
}
}

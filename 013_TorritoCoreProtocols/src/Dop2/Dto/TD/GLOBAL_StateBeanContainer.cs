/*
 * Exposes three attribute slots of a parsed object as GLOBAL_EnumBeanContainerState values. Each
 * getter reads its slot through IWholeNumber and casts the number to the enum, and each setter
 * casts the enum to int and stores it with SetValue. Unlike the selection classes, no slot is
 * registered as a nested object.
 */
using Torrito.Core.Protocols.Dop2.Dto.TD.EnumDefinitions;

using Torrito.Core.Protocols.Utils;



namespace Torrito.Core.Protocols.Dop2.Dto.TD
{
public class GLOBAL_StateBeanContainer :  Dop2Object
{
	public GLOBAL_StateBeanContainer(byte[] data) : base(data) {}

	public override int GetObjectId()
	{
		return 224;
	}

	public GLOBAL_EnumBeanContainerState StateBeanContainer1Field
	{
		get { return (GLOBAL_EnumBeanContainerState) ((IWholeNumber)Attributes[1]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[1]).SetValue((int) value); }
	}

	public GLOBAL_EnumBeanContainerState StateBeanContainer2Field
	{
		get { return (GLOBAL_EnumBeanContainerState) ((IWholeNumber)Attributes[2]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[2]).SetValue((int) value); }
	}

	public GLOBAL_EnumBeanContainerState StateBeanContainer3Field
	{
		get { return (GLOBAL_EnumBeanContainerState) ((IWholeNumber)Attributes[3]).GetWholeNumber(); }
		set { ((IWholeNumber)Attributes[3]).SetValue((int) value); }
	}
}
}

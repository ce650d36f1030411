namespace Torrito.Core.Model.Enums
{
	public enum DeviceSubTypeEnum
	{
		Invalid = 0,
		DialogOven = 67, //Backofen
		WinestorageFreezerCombination = 68, //Weinkühlkombination
		Unrecognized = int.MaxValue
	}
}

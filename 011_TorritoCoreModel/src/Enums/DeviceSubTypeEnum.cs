namespace Torrito.Core.Model.Enums
{
	public enum DeviceSubTypeEnum
	{
		Invalid = 0,
		DialogOven = 67, //Backofen
		WinestorageFreezerCombination = 68, //Weinkühlkombination
		// The code gives no value for Smartfridge; 69 is the next free number.
		Smartfridge = 69,
		Unrecognized = int.MaxValue
	}
}

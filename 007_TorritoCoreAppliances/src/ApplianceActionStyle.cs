/*
 * Names three action styles, Orange, LightGrey and DarkGrey, with default values 0 to 2.
 */
namespace Torrito.Core.Appliances
{
	public enum ApplianceActionStyle
	{
		Orange,
		LightGrey,
		DarkGrey
	}
}

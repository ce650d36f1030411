/*
 * Holds an app token and its validity period, both stored as plain strings.
 */
namespace Torrito.Core.Model.DataModels
{
	public class AppTokenProperties
	{
		public string AppToken { get; set; }
		public string AppTokenValidity { get; set; }
	}
}

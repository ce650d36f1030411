/*
 * Carries email and password for login, plus old and new passwords for changes.
 */
namespace Torrito.Core.Model.DataModels
{
	public class UserLoginCredentials
	{
		public string Email { get; set; }
		public string Password { get; set; }
		public string OldPassword { get; set; }
		public string NewPassword { get; set; }
	}
}

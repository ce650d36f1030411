/*
 * Mutable pair of a validity flag and an error message.
 */
namespace Torrito.UserAccount.Helpers.Validation
{
	public struct ValidationResult
	{
		public bool IsValid;
		public string Error;
		public ValidationResult(bool isValid, string error)
		{
			this.IsValid = isValid;
			this.Error = error;
		}
	}
}

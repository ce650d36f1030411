/*
 * Mutable customer service form data; only Subject can be set by the constructor, defaulting to
 * null, and the other fields stay null until assigned.
 */
namespace Torrito.Core.Model.Model
{
	public class CustomerServiceForm
	{
		public CustomerServiceForm (string subject = null)
		{
			Subject = subject;
		}

		public string Name { get; set; }
		public string Email { get; set; }
		public string Phone { get; set; }
		public string Subject { get; set; }
		public string Message { get; set; }
		public string Country { get; set; }
		public CustomerServiceFormMetadata Metadata { get; set; }
	}
}

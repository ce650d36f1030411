/*
 * A customer title with its salutation and whether it addresses a person.
 */
namespace Torrito.Core.Model.DataModels
{
	public class CustomerTitle
	{
		public string Title { get; set; }
		public string Salutation { get; set; }
		public bool IsPerson { get; set; }
	}
}

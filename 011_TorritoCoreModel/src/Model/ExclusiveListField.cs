/*
 * Pairs an exclusive-list form field with the value the user selected.
 */
namespace Torrito.Core.Model.Model
{
	
	public class ExclusiveListField
	{
		public UserFormField ExclusiveListObject { get; set; }
		public string SelectedValue { get; set; }
	}
}

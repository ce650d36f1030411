/*
 * Key-value pair for lists; both subclasses return Value from ToString, so controls that display
 * items by ToString show the value text.
 */
namespace Torrito.Core.Model.Model
{
	public class KeyValueItem
	{
		public string Key { get; set; }
		public string Value { get; set; }
	}

	public class CustomerTitleItem : KeyValueItem
	{
		public bool IsPerson { get; set; }

		public override string ToString ()
		{
			return Value;
		}
	}

	public class ExclusiveListItem : KeyValueItem
	{
		public override string ToString ()
		{
			return Value;
		}
	}
}

/*
 * Describes one user form input: label, type, whether it is required or editable, length limit,
 * visibility settings, and the choices offered when it is an exclusive list.
 */
using System.Collections.Generic;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Model.Model
{
	public class UserFormField
	{
		public string ModelName { get; set; }
		public string Label { get; set; }
		public string Placeholder { get; set; }
		public UserFormFieldTypeEnum FieldType { get; set; }
		public bool Mandatory { get; set; }
		public bool Editable { get; set; }
		public int MaxLength { get; set; }
		public UserFormFieldVisibilityEnum Binding { get; set; }
		public UserFormFieldAvailabilityEnum View { get; set; }
		public List<KeyValueItem> ExclusiveListValues { get; set; }
	}
}

/*
 * One numbered, named section of a user form, holding its list of fields.
 */
using Torrito.Core.Model.Model;
using System.Collections.Generic;

namespace Torrito.Core.Model.DataModels
{
	public class UserFormSection

	{
		public int SectionId { get; set; }
		public string SectionName { get; set; }
		public List<UserFormField> Fields { get; set; }
	}
}

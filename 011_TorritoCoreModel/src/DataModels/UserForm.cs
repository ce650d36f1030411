/*
 * A user form made of meta data, a list of sections and field customizing settings.
 */
using Torrito.Core.Cloud.DataModels;
using System.Collections.Generic;

namespace Torrito.Core.Model.DataModels
{
	public class UserForm
	{
		public UserFormMeta Meta { get; set; }
		public List<UserFormSection> Sections { get; set; }
		/// <summary>
		/// A public field that starts as a new instance rather than null.
		/// </summary>
		public FieldCustomizing FieldCustomizing = new FieldCustomizing();
	}
}

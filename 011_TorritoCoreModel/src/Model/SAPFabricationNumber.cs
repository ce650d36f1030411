/*
 * Wraps a list of fabrication number strings, null until assigned.
 */
using System.Collections.Generic;

namespace Torrito.Core.Model.Model
{
	public class SAPFabricationNumber
	{
		public List<string> FabricationNumbers { get; set; }
	}
}

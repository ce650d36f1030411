/*
 * One device's manual listing: identifiers, device type and its documents, with the list null
 * until assigned.
 */
using System.Collections.Generic;
using Torrito.Core.Model.Enums;

namespace Torrito.Core.Model.Model
{
	public class UserManualDevice
	{
		public string TechType { get; set; }
		public string FabricationNumber { get; set; }
		public DeviceTypeEnum DeviceType { get; set; }
		public List<UserManualDocument> Documents { get; set; }
	}
}

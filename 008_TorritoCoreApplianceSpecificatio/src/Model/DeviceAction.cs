/*
 * An action with its writes. ActionDtoExtension sets LocalizationKey, Name and Write but leaves
 * DataType at its default.
 */
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class DeviceAction
    {
        public string LocalizationKey { get; set; }
        public DataType DataType { get; set; }
        public ActionName Name { get; set; }
        public IList<Write> Write { get; set; }
    }
}

/*
 * A device property with read and write definitions. DeviceFunctions.Properties keys it by Name,
 * so there is one property per PropertyName.
 */
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class Property
    {
        public string LabelLocalizationKey { get; set; }
        public IList<Read> Read { get; set; }
        public DataType DataType { get; set; }
        public PropertyName Name { get; set; }
        public IList<Write> Write { get; set; }
    }
}

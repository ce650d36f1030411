/*
 * Named transformation with its data type. The setters are internal, so only this assembly fills
 * it.
 */
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class Transformer
    {
        public TransformerName Name { get; internal set; }
        public DataType DataType { get; internal set; }
        public string Transformation { get; internal set; }
    }
}

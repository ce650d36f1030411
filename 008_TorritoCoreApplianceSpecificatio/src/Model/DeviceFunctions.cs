/*
 * Holds the variables, transformers, properties, actions and complex apps of a specification. Each
 * collection starts empty and has no setter, so callers add entries. Each dictionary allows one
 * entry per enum name, while Variables accepts duplicates.
 */
using System.Collections.Generic;
using Torrito.Core.ApplianceSpecification.DataModels;

namespace Torrito.Core.ApplianceSpecification.Model
{
    public class DeviceFunctions
    {
        public List<Variable> Variables { get; } = new List<Variable>();
        public IDictionary<TransformerName, Transformer> Transformers { get; } = new Dictionary<TransformerName, Transformer>();
        public IDictionary<PropertyName, Property> Properties { get; } = new Dictionary<PropertyName, Property>();
        public IDictionary<ActionName, DeviceAction> Actions { get; } = new Dictionary<ActionName, DeviceAction>();
        public IDictionary<ComplexAppName, ComplexApp> ComplexApps { get; } = new Dictionary<ComplexAppName, ComplexApp>();
    }
}

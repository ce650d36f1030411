using System;
using Torrito.Core.ApplianceSpecification.Model;

namespace Torrito.Core.ApplianceSpecification.DataModels
{
    using Logging = Torrito.Logging;

    public static class DeviceFunctionsDtoExtension
    {
        /// <summary>
        /// Builds the runtime model section by section. One bad entry is logged and skipped so the
        /// rest of the specification still loads. Exceptions other than NotSupportedException and
        /// ArgumentException still propagate.
        /// </summary>
        public static DeviceFunctions ToModel(this DeviceFunctionsDto dto)
        {
            var deviceFunctions = new DeviceFunctions();

            if (dto.Properties != null)
                foreach (var property in dto.Properties)
                {
                    try
                    {
                        var p = property.ToModel();
                        // Dictionary.Add throws ArgumentException on a duplicate name. The catch
                        // below reports that as a duplicate key. An ArgumentException from inside
                        // ToModel would get the same message.
                        deviceFunctions.Properties.Add(p.Name, p);
                    }
                    catch (NotSupportedException ne)
                    {
                        Logging.LogService.Instance.Warning("DeviceFunctionsDtoExtension",
                                                            string.Format("Property {0} unsupported. {1}",
                                                                          property.PropertyName, ne.Message));
                    }
                    catch (ArgumentException)
                    {
                        Logging.LogService.Instance.Warning("DeviceFunctionsDtoExtension",
                                                            string.Format(
                                                                "Property {0} could not be added, key already existed!",
                                                                property.PropertyName));
                    }
                }
            if (dto.Variables != null)
                foreach (var variable in dto.Variables)
                {
                    try
                    {
                        // Variables are kept in a list, so duplicates are allowed, and there is no
                        // ArgumentException handler here. A null ReqValue or RespValue in
                        // VariableToModel throws NullReferenceException, which is not caught.
                        deviceFunctions.Variables.Add(variable.ToModel());
                    }
                    catch (NotSupportedException ne)
                    {
                        Logging.LogService.Instance.Warning("DeviceFunctionsDtoExtension",
                                                            String.Format("Variable {0} unsupported. {1}",
                                                                          variable.VariableName, ne.Message));
                    }
                }
            if (dto.Transformers != null)
                foreach (var transformer in dto.Transformers)
                {
                    try
                    {
                        var t = transformer.ToModel();
                        // The key is the DTO's TransformerName rather than a value read from the
                        // converted model.
                        deviceFunctions.Transformers.Add(transformer.TransformerName, t);
                    }
                    catch (NotSupportedException ne)
                    {
                        Logging.LogService.Instance.Warning("DeviceFunctionsDtoExtension",
                                                            String.Format("Transformer {0} unsupported. {1}",
                                                                          transformer.TransformerName, ne.Message));
                    }
                    catch (ArgumentException)
                    {
                        Logging.LogService.Instance.Warning("DeviceFunctionsDtoExtension",
                                                            String.Format(
                                                                "Transformer {0} could not be added, key already existed!",
                                                                transformer.TransformerName));
                    }
                }
            if (dto.Actions != null)
                foreach (var action in dto.Actions)
                {
                    try
                    {
                        var a = action.ToModel();
                        deviceFunctions.Actions.Add(a.Name, a);
                    }
                    catch (NotSupportedException ne)
                    {
                        Logging.LogService.Instance.Warning("DeviceFunctionsDtoExtension",
                                                            String.Format("Action {0} unsupported. {1}", action.Name,
                                                                          ne.Message));
                    }
                    catch (ArgumentException)
                    {
                        Logging.LogService.Instance.Warning("DeviceFunctionsDtoExtension",
                                                            String.Format(
                                                                "Action {0} could not be added, key already existed!",
                                                                action.Name));
                    }
                }
            if (dto.ComplexApps != null)
                foreach (var complexApp in dto.ComplexApps)
                {
                    try
                    {
                        // Null entries are skipped. If a NotSupportedException or
                        // ArgumentException is ever caught here, complexApp is non-null, so the
                        // log calls cannot hit a null.
                        if (complexApp != null)
                            deviceFunctions.ComplexApps.Add(complexApp.Name, complexApp.ToModel());
                    }
                    catch (NotSupportedException ne)
                    {
                        Logging.LogService.Instance.Warning("DeviceFunctionsDtoExtension",
                                                            String.Format("ComplexApp {0} unsupported. {1}",
                                                                          complexApp.Name, ne.Message));
                    }
                    catch (ArgumentException)
                    {
                        Logging.LogService.Instance.Warning("DeviceFunctionsDtoExtension",
                                                            String.Format(
                                                                "ComplexApp {0} could not be added, key already existed!",
                                                                complexApp.Name));
                    }
                }

            return deviceFunctions;
        }

        /// <summary>
        /// Always forces least-significant-byte-first order, overwriting whatever the DTO held.
        /// </summary>
        public static void Populate(this DeviceFunctionsDto dto)
        {
            // Byte Order
            dto.ByteOrder = ByteOrder.lsb;
        }
    }
}

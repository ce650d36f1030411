/*
 * Reads each requested Variable from a cloud device. It converts the device to its DTO, then walks
 * the DTO by reflection along the slash-separated ReqResource path, renaming known short segment
 * names to DTO property names. At the last segment, ApplyFilter picks an array element, a hex
 * substring or a bit, scales the value by the optional factor, and wraps it in a typed
 * DomainProperty. A variable that cannot be resolved is logged and left out of the result. All
 * work runs synchronously and the result is returned as an already completed task.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Model.Devices;
using Torrito.Logging;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationReader.Strategies
{
    /// <summary>
    /// CloudValue must be mapped from cloud object
    /// </summary>
    internal class CloudReadStrategy : IReadStrategy
    {
        /// <summary>Returns a dictionary of with variable name-domain-property combination.</summary>
        /// <param name="device">The given cloud device.</param>
        /// <param name="variables">List of variables to get data from the cloud device.</param>
        /// <returns>Dictionary with all requested properties.</returns>
        public Task<Dictionary<VariableName, IDomainProperty>> GetDataAsync(
            Core.Cloud.DataModels.Device.Device device,
            List<Variable> variables)
        {
            // The result is keyed by variable name. A second variable with the same name makes Add
            // throw, and the catch below logs that and skips it.
            var properties = new Dictionary<VariableName, IDomainProperty>();
            var deviceDto = DeviceExtension.ToDto(device);

            foreach (var variable in variables)
            {
                // RemoveEmptyEntries drops the empty parts caused by leading, trailing or doubled
                // slashes. For example, "/State/ProgramID/" gives ["State", "ProgramID"].
                var resourceParts = variable.ReqResource.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                // Walking starts at the DTO root, and this object moves one level down each time a
                // segment resolves to a non-null value.
                object recentObject = deviceDto;
                var fragStr = string.Empty;
                for (int i = 0; i < resourceParts.Count(); i++)
                {
                    fragStr = resourceParts[i];

                    // get property name
                    if (string.IsNullOrEmpty(fragStr))
                    {
                        continue;
                    }
                    // Translates resource segment names into DTO property names. Segments not
                    // listed, and listed ones mapped to themselves, are used unchanged. Matching
                    // is case-sensitive.
                    switch (fragStr)
                    {
                        case "State":
                            fragStr = "DeviceState";
                            break;
                        case "Ident":
                            fragStr = "DeviceIdentification";
                            break;
                        case "ProgramID":
                            fragStr = "ProgramId";
                            break;
                        case "Light":
                            fragStr = "Light";
                            break;
                        case "FctSupport":
                            fragStr = "FunctionSupport";
                            break;
                        case "DeviceIdentLabel":
                            fragStr = "DeviceIdentificationLabel";
                            break;
                        case "FabNumber":
                            fragStr = "FabricationNumber";
                            break;
                        case "FabIndex":
                            fragStr = "FabricationIndex";
                            break;
                        case "TechType":
                            fragStr = "TechnologyType";
                            break;
                        case "SWIDs":
                            fragStr = "SoftwareIds";
                            break;
                        case "SubType":
                            fragStr = "DeviceSubType";
                            break;
                        case "MatNumber":
                            fragStr = "MaterialNumber";
                            break;
                        case "XKMIdentLabel":
                            fragStr = "XKMIdentificationLabel";
                            break;
                        case "RemainingTime":
                            fragStr = "RemainingTime";
                            break;
                        case "VentilationStep":
                            fragStr = "VentilationStep";
                            break;
                    }
                    // get fragment property from dto object
                    var prop = recentObject.GetType().GetTypeInfo().DeclaredProperties.Where(x => x.Name.Equals(fragStr)).FirstOrDefault();
                    // DeclaredProperties lists only the properties declared on the runtime type
                    // itself, so inherited properties are not found. The name comparison is
                    // case-sensitive.
                    if (prop != null)
                    {
                        var secondRecentObject = prop.GetValue(recentObject);

                        // if this is the final object, return it.
                        if (i == resourceParts.Count() - 1)
                        {
                            // Example: for "State/ProgramID", segment 0 becomes DeviceState, and
                            // its value becomes the current object. Segment 1 becomes ProgramId
                            // and is the last one, so its value goes to ApplyFilter.
                            if (secondRecentObject != null)
                            {
                                // build a new domain property with selected value
                                try
                                {
                                    // ApplyFilter returns null after a logged cast failure or for
                                    // a return type it does not handle, and that null is still
                                    // stored under the variable's name.
                                    properties.Add(variable.Name, ApplyFilter(secondRecentObject, variable, variable.DataType, variable.Response.ElementDataType));
                                }
                                catch (Exception ex)
                                {
                                    // Every exception from ApplyFilter or Add is logged here with
                                    // this wording, whatever its cause, and the variable is left
                                    // out of the result.
                                    LogService.Instance.Error(GetType().Name, $"Cloudresource could not get {variable.Name} from {variable.ReqResource} as Dataset is out of bounds: {ex.Message}");
                                    Log.WriteLog(GetType().Name + $"Cloudresource could not get {variable.Name} from {variable.ReqResource} as Dataset is out of bounds: {ex.Message}");
                                }
                            }
                            else
                            {
                                LogService.Instance.Error(GetType().Name, $"Cloudresource could not get {variable.Name} .");
                                Log.WriteLog(GetType().Name + $"Cloudresource could not get {variable.Name} .");
                            }
                        }
                        else if (secondRecentObject == null)
                        {
                            LogService.Instance.Error(GetType().Name, $"Cloudresource could not get {variable.Name} .");
                            Log.WriteLog(GetType().Name + $"Cloudresource could not get {variable.Name} .");
                            // The walk for this variable stops at the first null value before the
                            // last segment. The next variable is processed normally.
                            break;
                        }
                        else
                        {
                            recentObject = secondRecentObject;
                        }
                    }
                    else
                    {
                        // The loop continues with the next segment, which is looked up on the same
                        // current object.
                        LogService.Instance.Error(GetType().Name, $"Cloudresource {variable.Name} cannot be found in the Device.");
                        Log.WriteLog(GetType().Name + $"Cloudresource {variable.Name} cannot be found in the Device.");
                    }
                }
            }

            // No work is awaited, so a completed task is returned.
            return Task.FromResult(properties);
        }

        /// <summary>
        /// Apply a given Filter with bit, and arrayindex aswell as filtering for datatype.
        /// </summary>
        /// <param name="recentObject">Object to apply the filter to</param>
        /// <param name="variable">given spec. with filterparameters</param>
        /// <param name="returntype">datatype to return</param>
        /// <returns> Propertie with value and device mode and parameter identifiert for the respons of the Device</returns>
        private IDomainProperty ApplyFilter(object recentObject, Variable variable, DataType returntype, DataType elementType)
        {
            // Starts from the raw value and narrows it in three steps in order: an element or hex
            // substring, then an optional bit, then type conversion with the factor applied.
            object filteredObject = recentObject;
            if (elementType == DataType.hexString_type)
            {
                // the value is hex encoded string insted of literal.
                if (!variable.Response.ArrayIndex.HasValue)
                {
                    throw new ArgumentException("Hexstring DataType must have an arrayindex filter!");
                }
                // In a hex string each byte takes two characters, so the byte index is doubled to
                // get a character offset. Example: ArrayIndex 3 gives offset 6.
                var index = variable.Response.ArrayIndex.Value;
                index *= 2;

                if (!variable.Response.BitIndex.HasValue)
                {
                    // Without a bit index, the length comes from the return type. Example: u16
                    // with ArrayIndex 3 reads characters 6 to 9 and parses them as base 16 into a
                    // long. A string that is too short makes Substring throw.
                    filteredObject = filteredObject.ToString().Substring(index, returntype.ToStringFieldLength());
                    filteredObject = Convert.ToInt64(filteredObject.ToString(), 16);
                }
                else
                {
                    // With a bit index, 8 hex characters (32 bits) are always read, whatever the
                    // return type.
                    var subLength = 8;
                    filteredObject = filteredObject.ToString().Substring(index, subLength);
                    filteredObject = Convert.ToInt64(filteredObject.ToString(), 16);
                }
            }
            else
            {
                // For values that are not hex strings, ArrayIndex selects one element, and the
                // value must then be an Array.
                if (variable.Response.ArrayIndex.HasValue)
                {// applying filter
                    var index = Convert.ToInt32(variable.Response.ArrayIndex.Value);

                    if (!(recentObject is Array))
                    {
                        throw new ArgumentException("Given object is not an Array");
                    }

                    try
                    {
                        filteredObject = ((Array) recentObject).GetValue(index);
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // An index outside the array is reported as ArgumentOutOfRangeException,
                        // which the caller logs.
                        throw new ArgumentOutOfRangeException($"Index {index} cannot be accesed");
                    }
                }
            }


            // The bit step replaces the value with a bool, and later conversion works on that
            // bool.
            if (variable.Response.BitIndex.HasValue)
            {
                var sourceBits = string.Empty;
                if (elementType != DataType.hexString_type)
                {
                    // The value is written in binary and left-padded to the width of the type. A
                    // return type without a case here leaves the text empty, so any bit index
                    // fails the length check below.
                    switch (returntype)
                    {
                        case DataType.bool_type:
                        case DataType.e8_type:
                        case DataType.u8_type:
                        case DataType.s8_type:
                            sourceBits = Convert.ToString(Convert.ToByte(filteredObject), 2);
                            sourceBits = sourceBits.PadLeft(8, '0');
                            break;
                        case DataType.u16_type:
                            sourceBits = Convert.ToString(Convert.ToUInt16(filteredObject), 2);
                            sourceBits = sourceBits.PadLeft(16, '0');
                            break;
                        case DataType.e16_type:
                        case DataType.s16_type:
                            sourceBits = Convert.ToString(Convert.ToInt16(filteredObject), 2);
                            sourceBits = sourceBits.PadLeft(16, '0');
                            break;
                        case DataType.e32_type:
                        case DataType.u32_type:
                        case DataType.s32_type:
                            sourceBits = Convert.ToString(Convert.ToInt32(filteredObject), 2);
                            sourceBits = sourceBits.PadLeft(32, '0');
                            break;
                    }
                    // Example: u8 value 6 gives "00000110", which reversed is "01100000". BitIndex
                    // 1 then reads '1', so the result is true.
                    sourceBits = sourceBits.Reverse();
                    var bitIndex = variable.Response.BitIndex.Value;
                    // A bit index at or beyond the width throws ArgumentOutOfRangeException. For
                    // example, index 8 on a u8 value throws.
                    if (sourceBits.Length <= bitIndex)
                    {
                        filteredObject = false;
                        throw new ArgumentOutOfRangeException($"Bitindex {bitIndex} cannot be found in bitstring {sourceBits}");
                    }
                    filteredObject = sourceBits[bitIndex] == '1';
                }
                else
                {
                    // if hexstring: convert to binary
                    var bitIndex = Convert.ToInt32(variable.Response.BitIndex.Value);
                    // The 8-digit hex value is read as a 64-bit value, so all 32 bits fit.
                    sourceBits = Convert.ToString(Convert.ToInt64(filteredObject), 2);
                    // Example: "0000000A" parses to 10, giving "1010", which is padded to 32
                    // digits. After reversal, bit 1 is '1', so the result is true.
                    sourceBits = sourceBits.PadLeft(32, '0');
                    sourceBits = sourceBits.Reverse();

                    if (sourceBits.Length <= bitIndex)
                    {
                        filteredObject = false;
                        throw new ArgumentOutOfRangeException($"Bitindex {bitIndex} cannot be found in bitstring {sourceBits}");
                    }
                    filteredObject = sourceBits[bitIndex] == '1';
                }
            }

            // Only InvalidCastException is caught here. An overflow that the inner retries do not
            // absorb, or any other exception, goes to the caller, which logs it.
            try
            {
                // The value is first converted to the target integer type, then multiplied as a
                // decimal, then converted again, and that last conversion rounds. Example: value 5
                // with factor 0.5 gives 2.5, which becomes 2 because halves round to the even
                // number.
                var factor = variable.Response.Factor.HasValue ? (decimal) variable.Response.Factor.Value : Decimal.One;
                switch (returntype)
                {
                    case DataType.u8_type:
                    case DataType.s8_type:
                    case DataType.u16_type:
                        try
                        {
                            // u8, s8 and u16 values are read as ushort. A negative s8 value is read
                            // as short. Any other negative value or a product too large for ushort
                            // retries as uint, which still throws for negative values.
                            return new DomainProperty<ushort>(false, false) { Value = Convert.ToUInt16(Convert.ToDecimal(Convert.ToUInt16(filteredObject)) * factor) };
                        }
                        catch (OverflowException)
                        {
                            // Example: s8 value -5 fails the ushort conversion and is returned as
                            // short -5. A u16 value of 40000 with factor 2 gives 80000, which is
                            // too large for ushort and comes back as uint 80000.
                            if (returntype == DataType.s8_type && Convert.ToDecimal(filteredObject) < 0)
                            {
                                return new DomainProperty<short>(false, false) { Value = Convert.ToInt16(Convert.ToDecimal(Convert.ToInt16(filteredObject)) * factor) };
                            }
                            return new DomainProperty<uint>(false, false) { Value = Convert.ToUInt32(Convert.ToDecimal(Convert.ToUInt32(filteredObject)) * factor) };
                        }
                    case DataType.e8_type:
                    case DataType.e16_type:
                    case DataType.s16_type:
                        try
                        {
                            // e8, e16 and s16 are read as short first. A result outside the short
                            // range, such as 40000, is retried as int.
                            return new DomainProperty<short>(false, false) { Value = Convert.ToInt16(Convert.ToDecimal(Convert.ToInt16(filteredObject)) * factor) };
                        }
                        catch (OverflowException)
                        {
                            return new DomainProperty<int>(false, false) { Value = Convert.ToInt32(Convert.ToDecimal(Convert.ToInt32(filteredObject)) * factor) };
                        }
                    case DataType.e32_type:
                    case DataType.u32_type:
                    case DataType.s32_type:
                        try
                        {
                            // 32-bit types are read as int first. A u32 value above int.MaxValue
                            // overflows and is returned as uint instead.
                            return new DomainProperty<int>(false, false) { Value = Convert.ToInt32(Convert.ToDecimal(Convert.ToInt32(filteredObject)) * factor) };
                        }
                        catch (OverflowException)
                        {
                            return new DomainProperty<uint>(false, false) { Value = Convert.ToUInt32(Convert.ToDecimal(Convert.ToUInt32(filteredObject)) * factor) };
                        }
                    case DataType.bool_type:
                        // A result from the bit step is already a bool. Numbers convert to true
                        // when they are non-zero.
                        return new DomainProperty<bool>(false, false) { Value = Convert.ToBoolean(filteredObject) };
                    case DataType.float_type:
                        var floatValue = 0.0f;
                        // Parsing uses the current culture, and a value that fails to parse yields
                        // 0.
                        float.TryParse(filteredObject.ToString(), out floatValue);
                        return new DomainProperty<float>(false, false) { Value = floatValue };
                    case DataType.double_type:
                        var doubleValue = 0.0;
                        double.TryParse(filteredObject.ToString(), out doubleValue);
                        return new DomainProperty<double>(false, false) { Value = doubleValue };
                    case DataType.au8_type:
                        // Only an int[] is accepted. Any other array, such as byte[], throws
                        // InvalidCastException, which is logged below, and the method returns
                        // null.
                        if (!(filteredObject is int[]))
                        {
                            throw new InvalidCastException("Only int[] can be mapped tu au8");
                        }
                        var au8Object = filteredObject as int[];
                        return new DomainProperty<List<int>>(false, false) { Value = au8Object.ToList() };
                    case DataType.string_type:
                        // Strings are passed on as the value's ToString text, without any factor.
                        return new DomainProperty<string>(false, false) { Value = filteredObject.ToString() };
                    case DataType.au16_type:
                        if (!(filteredObject is System.Collections.IEnumerable))
                        {
                            throw new InvalidCastException("Only int[] can be mapped tu au16");
                        }
                        // Any IEnumerable passes the check. Its elements are cast to int, and an
                        // element that is not an int throws InvalidCastException.
                        var au16Object = ((System.Collections.IEnumerable) filteredObject).Cast<int>();
                        return new DomainProperty<List<int>>(false, false) { Value = au16Object.ToList() };
                }
            }
            catch (InvalidCastException ex)
            {
                // After logging, control falls through to return null.
                LogService.Instance.Error(GetType().Name, $"Data {variable.Name} could not be read, due to Invalid casting! {ex}");
            }

            // Also reached with no log for return types not handled in the switch, such as the
            // 64-bit and float-array kinds.
            return null;
        }
    }
}

/*
 * Reads a batch of specification variables from an appliance over DOP2 and returns their values
 * keyed by variable name. GetDataAsync first drops the request when ShouldDiscardRequest says the
 * device state forbids it. It then fetches one DOP2 object using the first variable's resource
 * and, for each variable, resolves its JSON path inside that object through the navigator and
 * wraps the result in a typed DomainProperty. Two resource kinds take separate routes: one fetches
 * a program list per variable and flattens it with ConvertProgramList, the other decodes group
 * bitmasks into program ids through ConvertProgramGroupBitmasksToProgramList,
 * GetBitmasksInMsbOrder and ConvertBitmaskToProgramId. Failures inside the try are logged rather
 * than thrown, so callers get a partial or empty dictionary instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.IO.Navigation;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Cloud.Dop2;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Extensions;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Enums;
using Torrito.Core.Protocols.Utils;
using Torrito.Logging;

namespace Torrito.Core.ApplianceSpecification.IO.SpecificationReader.Strategies
{
    internal class Dop2ReadStrategy : IReadStrategy
    {
        /// <summary>
        /// Built in the constructor over the injected REST client; every fetch in this class goes
        /// through it.
        /// </summary>
        private IDop2Client Dop2Client { get; }
        /// <summary>
        /// Resolves JSON-path strings such as "$.1" against a Dop2Object and hands back a
        /// DomainProperty of the requested type; every value read in this class goes through it.
        /// </summary>
        private Dop2JsonPathNavigator Navigator { get; }

        /// <summary>
        /// Each strategy instance owns its own Dop2Client and navigator; the REST client is the
        /// only dependency passed in.
        /// </summary>
        public Dop2ReadStrategy(IRestClient restClient)
        {
            Dop2Client = new Dop2Client(restClient);
            Navigator = new Dop2JsonPathNavigator();
        }

        /// <summary>
        /// Reads specified dop2 data from the appliance
        /// </summary>
        /// <param name="device">The device</param>
        /// <param name="variables">The variable to read</param>
        /// <returns>Result of read call</returns>
        public async Task<Dictionary<VariableName, IDomainProperty>> GetDataAsync(Device device, List<Variable> variables)
        {
            // Result map: variables that fail are simply absent, and it comes back empty when the
            // request is discarded or the first fetch fails.
            Dictionary<VariableName, IDomainProperty> data = new Dictionary<VariableName, IDomainProperty>();

            // The first variable stands for the whole batch: its resource decides discarding, the
            // shared fetch and the device-context check below. First() throws
            // InvalidOperationException on an empty list, and because this is outside the try that
            // exception reaches the caller.
            Variable resourceReference = variables.First();
            if (ShouldDiscardRequest(device, resourceReference.ReqResource))
            {
                return data;
            }

            // Any exception not handled per variable, including a failed fetch, lands in the outer
            // catch, which logs it and returns whatever was added before the failure.
            try
            {
                // One request serves all variables in the batch; only instance 0 of the returned
                // message is used, so every variable's JSON path is resolved inside that single
                // object.
                Torrito.Core.Protocols.Utils.Dop2Object dop2Element = (await Dop2Client.GetAsDop2MessageAsync(device, variables.First().ReqResource)).Instances[0].Object;
                foreach (Variable variable in variables)
                {
                    //Special handling for Program List or BitMask required
                    if(device.Dop2DeviceContext!=null)
                    {
                        // With a device context present and the first variable's resource
                        // containing either segment, the fetched object is replaced by instance 0
                        // of a message built from the device context. This repeats on every
                        // iteration, so for these resources the navigator reads the context-built
                        // object rather than the fetched one.
                        if (resourceReference.ReqResource.Contains("1/1585", StringComparison.OrdinalIgnoreCase) || resourceReference.ReqResource.Contains("2/1585", StringComparison.OrdinalIgnoreCase))
                        {
                            dop2Element = new Torrito.Core.Protocols.Utils.Dop2Message<Torrito.Core.Protocols.Utils.Dop2Object>(device.Dop2DeviceContext).Instances[0].Object;
                        }
                    }
                    
                    if (resourceReference.ReqResource.Contains("2/1584", StringComparison.OrdinalIgnoreCase))
                    {
                        // Unlike the shared fetch, this request is made per variable with that
                        // variable's own resource, and the resulting list is flattened by
                        // ConvertProgramList. It sits outside the per-variable try, so a failure
                        // here ends the whole loop through the outer catch.
                        Torrito.Core.Protocols.Utils.Dop2Message<Torrito.Core.Protocols.Utils.Dop2Object> programListComplete = await Dop2Client.GetInstancesWithProgramListListHandlingAsync(device, variable.ReqResource);

                        data.Add(variable.Name, new DomainProperty<List<ushort>>
                        {
                            Value = ConvertProgramList(programListComplete, variable)
                        });
                    }

                    // This test uses the variable's own resource, not the first one. The bitmask
                    // decoding and its Add are outside the per-variable try, so a missing path or
                    // a duplicate name ends the loop through the outer catch.
                    if (variable.ReqResource.Contains("1/1599"))
                    {
                        data.Add(variable.Name, new DomainProperty<List<ushort>>
                        {
                            Value = ConvertProgramGroupBitmasksToProgramList(dop2Element, variable)
                        });
                    }
                    else
                    {

                        // Errors from here on are per variable: each catch logs the name to both
                        // loggers, adds no value, and the loop moves on to the next variable.
                        try
                        {
                            // DataType picks the type the navigator is asked for; a data type
                            // matching no case adds nothing and raises no error.
                            switch (variable.DataType)
                            {
                                // One value types
                                case DataType.bool_type:
                                    // Without a bit index the JSON path must itself hold a boolean
                                    // value.
                                    if (variable.Response.BitIndex == null)
                                    {
                                        DomainProperty<bool> boolProperty = Navigator.NavigateToDomainProperty<bool>(variable.Response.JsonPath, dop2Element);
                                        data.Add(variable.Name, new DomainProperty<bool>
                                        {
                                            Value = boolProperty.Value
                                        });
                                    }
                                    else
                                    {
                                        // With a bit index the value is read as the integer type
                                        // named by ElementDataType, turned into bytes, and one
                                        // character of its bit string decides the result.
                                        byte[] bytes = null;

                                        switch (variable.Response.ElementDataType)
                                        {
                                            case DataType.e8_type:
                                            case DataType.u8_type:
                                            case DataType.s8_type:
                                                // The 8-bit element types are read as int, so
                                                // BitConverter yields four bytes rather than one,
                                                // the same length as the s32 case.
                                                bytes = BitConverter.GetBytes(Navigator.NavigateToDomainProperty<int>(variable.Response.JsonPath, dop2Element).Value);
                                                break;
                                            case DataType.s16_type:
                                                bytes = BitConverter.GetBytes(Navigator.NavigateToDomainProperty<short>(variable.Response.JsonPath, dop2Element).Value);
                                                break;
                                            case DataType.e16_type:
                                            case DataType.u16_type:
                                                bytes = BitConverter.GetBytes(Navigator.NavigateToDomainProperty<ushort>(variable.Response.JsonPath, dop2Element).Value);
                                                break;
                                            case DataType.s32_type:
                                                bytes = BitConverter.GetBytes(Navigator.NavigateToDomainProperty<int>(variable.Response.JsonPath, dop2Element).Value);
                                                break;
                                            case DataType.e32_type:
                                            case DataType.u32_type:
                                                bytes = BitConverter.GetBytes(Navigator.NavigateToDomainProperty<uint>(variable.Response.JsonPath, dop2Element).Value);
                                                break;
                                            case DataType.s64_type:
                                                bytes = BitConverter.GetBytes(Navigator.NavigateToDomainProperty<long>(variable.Response.JsonPath, dop2Element).Value);
                                                break;
                                            case DataType.e64_type:
                                            case DataType.u64_type:
                                                bytes = BitConverter.GetBytes(Navigator.NavigateToDomainProperty<ulong>(variable.Response.JsonPath, dop2Element).Value);
                                                break;
                                        }

                                        // bytes stays null only when ElementDataType matches none
                                        // of the cases above; the NotSupportedException thrown
                                        // then is caught per variable, so this variable is logged
                                        // and skipped.
                                        if (bytes != null)
                                        {
                                            // BitIndex indexes this string directly; an index past
                                            // its end throws IndexOutOfRangeException, which falls
                                            // to the general catch and skips the variable.
                                            string bits = bytes.TransformToBits(true);
                                            Navigator.NavigateToDomainProperty<int>(variable.Response.JsonPath, dop2Element);
                                            data.Add(variable.Name, new DomainProperty<bool>
                                            {
                                                Value = bits[(int)variable.Response.BitIndex.Value] == '1'
                                            });
                                        }
                                        else
                                        {
                                            throw new NotSupportedException("Dop2 Object could not be transformed to bytes");
                                        }
                                    }
                                    break;
                                case DataType.e8_type:
                                case DataType.u8_type:
                                    {
                                        // When Factor is null the raw value is kept; otherwise the
                                        // value is multiplied by Factor and cast back to byte, for
                                        // example 20 with Factor 2 gives 40. Each scalar case
                                        // below repeats this pattern with its own type.
                                        DomainProperty<byte> byteProperty = Navigator.NavigateToDomainProperty<byte>(variable.Response.JsonPath, dop2Element);
                                        data.Add(variable.Name, new DomainProperty<byte>
                                        {
                                            Value = variable.Response.Factor == null ? byteProperty.Value : (byte)(byteProperty.Value * variable.Response.Factor)
                                        });
                                    }
                                    break;
                                case DataType.s8_type:
                                    {
                                        DomainProperty<sbyte> contentProperty = Navigator.NavigateToDomainProperty<sbyte>(variable.Response.JsonPath, dop2Element);
                                        data.Add(variable.Name, new DomainProperty<sbyte>
                                        {
                                            Value = variable.Response.Factor == null ? contentProperty.Value : (sbyte)(contentProperty.Value * variable.Response.Factor)
                                        });
                                    }
                                    break;
                                case DataType.e16_type:
                                case DataType.u16_type:
                                    {
                                        DomainProperty<ushort> contentProperty = Navigator.NavigateToDomainProperty<ushort>(variable.Response.JsonPath, dop2Element);
                                        data.Add(variable.Name, new DomainProperty<ushort>
                                        {
                                            Value = variable.Response.Factor == null ? contentProperty.Value : (ushort)(contentProperty.Value * variable.Response.Factor)
                                        });
                                    }
                                    break;
                                case DataType.s16_type:
                                    {
                                        DomainProperty<short> contentProperty = Navigator.NavigateToDomainProperty<short>(variable.Response.JsonPath, dop2Element);
                                        data.Add(variable.Name, new DomainProperty<short>
                                        {
                                            Value = variable.Response.Factor == null ? contentProperty.Value : (short)(contentProperty.Value * variable.Response.Factor)
                                        });
                                    }
                                    break;
                                case DataType.e32_type:
                                case DataType.u32_type:
                                    {
                                        DomainProperty<uint> contentProperty = Navigator.NavigateToDomainProperty<uint>(variable.Response.JsonPath, dop2Element);
                                        data.Add(variable.Name, new DomainProperty<uint>
                                        {
                                            Value = variable.Response.Factor == null ? contentProperty.Value : (uint)(contentProperty.Value * variable.Response.Factor)
                                        });
                                    }
                                    break;
                                case DataType.s32_type:
                                    {
                                        // s32 values are requested as long and stored in a
                                        // DomainProperty<long>, the same as the s64 case.
                                        DomainProperty<long> contentProperty = Navigator.NavigateToDomainProperty<long>(variable.Response.JsonPath, dop2Element);
                                        data.Add(variable.Name, new DomainProperty<long>
                                        {
                                            Value = variable.Response.Factor == null ? contentProperty.Value : (long)(contentProperty.Value * variable.Response.Factor)
                                        });
                                    }
                                    break;
                                case DataType.e64_type:
                                case DataType.u64_type:
                                // Unix timestamps are read as plain ulong values, with Factor
                                // applied like the other unsigned types.
                                case DataType.unixTimestamp_type:
                                    {
                                        DomainProperty<ulong> contentProperty = Navigator.NavigateToDomainProperty<ulong>(variable.Response.JsonPath, dop2Element);
                                        data.Add(variable.Name, new DomainProperty<ulong>
                                        {
                                            Value = variable.Response.Factor == null ? contentProperty.Value : (ulong)(contentProperty.Value * variable.Response.Factor)
                                        });
                                    }
                                    break;
                                case DataType.s64_type:
                                    {
                                        DomainProperty<long> contentProperty = Navigator.NavigateToDomainProperty<long>(variable.Response.JsonPath, dop2Element);
                                        data.Add(variable.Name, new DomainProperty<long>
                                        {
                                            Value = variable.Response.Factor == null ? contentProperty.Value : (long)(contentProperty.Value * variable.Response.Factor)
                                        });
                                    }
                                    break;
                                case DataType.ae8_type:
                                case DataType.au8_type:
                                    {
                                        // Array types are passed through as lists with no Factor
                                        // applied; ae8 and au8 both become List<byte>.
                                        DomainProperty<List<byte>> contentProperty = Navigator.NavigateToDomainProperty<List<byte>>(variable.Response.JsonPath, dop2Element);
                                        
                                        data.Add(variable.Name, new DomainProperty<List<byte>>
                                        {
                                            Value = contentProperty.Value
                                        });
                                    }
                                    break;
                                case DataType.au16_type:
                                    {
                                        DomainProperty<List<ushort>> contentProperty = Navigator.NavigateToDomainProperty<List<ushort>>(variable.Response.JsonPath, dop2Element);

                                        data.Add(variable.Name, new DomainProperty<List<ushort>>
                                        {
                                            Value = contentProperty.Value
                                        });
                                    }
                                    break;
                                case DataType.au32_type:
                                    {
                                        DomainProperty<List<uint>> contentProperty = Navigator.NavigateToDomainProperty<List<uint>>(variable.Response.JsonPath, dop2Element);
                                        
                                        data.Add(variable.Name, new DomainProperty<List<uint>>
                                        {
                                            Value = contentProperty.Value
                                        });
                                    }
                                    break;
                            }
                        }
                        catch (InvalidCastException)
                        {
                            LogService.Instance.Log(nameof(Dop2ReadStrategy), $"Dop2 Invalid Cast at object: {variable.Name}");
                            Log.WriteLog(nameof(Dop2ReadStrategy) + $" Dop2 Invalid Cast at object: {variable.Name}");
                        }
                        catch (NotSupportedException)
                        {
                            LogService.Instance.Log(nameof(Dop2ReadStrategy), $"Dop2 Not supported at object: {variable.Name}");
                            Log.WriteLog(nameof(Dop2ReadStrategy) + $" Dop2 Not supported at object: {variable.Name}");
                        }
                        catch (KeyNotFoundException)
                        {
                            LogService.Instance.Log(nameof(Dop2ReadStrategy), $"Dop2 Key not found at object: {variable.Name}");
                            Log.WriteLog(nameof(Dop2ReadStrategy) + $" Dop2 Key not found at object: {variable.Name}");
                        }
                        catch (ArgumentException)
                        {
                            // ArgumentException also comes from data.Add when two variables share
                            // a name, so the later one is dropped with this log entry.
                            LogService.Instance.Log(nameof(Dop2ReadStrategy), $"Dop2 Key not found at object: {variable.Name}");
                            Log.WriteLog(nameof(Dop2ReadStrategy) + $" Dop2 Key not found at object: {variable.Name}");
                        }
                        catch (Exception)
                        {
                            // Any other exception is logged the same way, so no failure inside the
                            // per-variable try escapes the loop.
                            LogService.Instance.Log(nameof(Dop2ReadStrategy), $"Dop2 Key not found at object: {variable.Name}");
                            Log.WriteLog(nameof(Dop2ReadStrategy) + $" Dop2 Key not found at object: {variable.Name}");
                        }
                    }
                }
            }
            catch(Exception e)
            {
                // The message carries the batch resource and the exception text; the partially
                // filled dictionary is still returned below.
                LogService.Instance.Log(nameof(Dop2ReadStrategy), $"Dop2 read failed for resource: {resourceReference.ReqResource} {e.Message}");
                Log.WriteLog(nameof(Dop2ReadStrategy) + $" Dop2 read failed for resource: {resourceReference.ReqResource} {e.Message}");
            }
            return data;
        }

        /// <summary>
        /// True only when the device status is FussyProgram and the resource does not start with
        /// "/DOP2/14/" (case-insensitive). In that state only resources under that prefix are read,
        /// and any other batch returns an empty result without a request.
        /// </summary>
        private bool ShouldDiscardRequest(Device device, string resource)
        {
            return device.DeviceState.Status == StatusEnum.FussyProgram && !resource.StartsWith("/DOP2/14/", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Each instance holds a count at "$.1" and an id list at "$.2"; only the first count ids
        /// of each instance are kept, and all instances are concatenated in order. Example: count 3
        /// with list [5, 7, 9, 0] contributes 5, 7, 9.
        /// </summary>
        private List<ushort> ConvertProgramList(Torrito.Core.Protocols.Utils.Dop2Message<Torrito.Core.Protocols.Utils.Dop2Object> programList, Variable variable)
        {
            string numberOfPrograms = "$.1";
            string programInstancePath = "$.2";
            List<ushort> progIds = new List<ushort>();

            foreach (Torrito.Core.Protocols.Utils.Dop2Instance<Torrito.Core.Protocols.Utils.Dop2Object> instanceDop2Object in programList.Instances)
            {
                DomainProperty<byte> numberOfProgramsDP = Navigator.NavigateToDomainProperty<byte>(numberOfPrograms, instanceDop2Object.Object);
                DomainProperty<List<ushort>> programs = Navigator.NavigateToDomainProperty<List<ushort>>(programInstancePath, instanceDop2Object.Object);

                progIds.AddRange(programs.Value.Take(numberOfProgramsDP.Value).ToList());
            }
            return progIds;
        }

        /// <summary>
        /// Both paths are relative to the variable's own JSON path: ".1" holds the start program id
        /// and ".4" the list of 32-bit masks. Each set bit becomes one program id, scanned mask by
        /// mask and bit 0 to 31 within each mask.
        /// </summary>
        private List<ushort> ConvertProgramGroupBitmasksToProgramList(Torrito.Core.Protocols.Utils.Dop2Object programGroupsComplete, Variable variable)
        {
            string startProgramIdPath = variable.Response.JsonPath + ".1";
            string bitMasksPath = variable.Response.JsonPath + ".4";

            DomainProperty<ushort> startProgramId = Navigator.NavigateToDomainProperty<ushort>(startProgramIdPath, programGroupsComplete);
            DomainProperty<List<uint>> bitmasks = Navigator.NavigateToDomainProperty<List<uint>>(bitMasksPath, programGroupsComplete);

            // The byte order of each mask is adjusted before IsBitSet is applied, so the bit that
            // j denotes depends on this step.
            List<uint> correctlyOrderedBitmasks = GetBitmasksInMsbOrder(bitmasks.Value);
            List<ushort> progIds = new List<ushort>();
            for (int i = 0; i < correctlyOrderedBitmasks.Count; i++)
            {
                for (int j = 0; j < 32; j++)
                {
                    if (correctlyOrderedBitmasks[i].IsBitSet(j))
                    {
                        // Example: with start 10, a set bit 3 in the second mask (i = 1) adds 1 ×
                        // 32 + 10 + 3 − 1 = 44.
                        progIds.Add(ConvertBitmaskToProgramId(startProgramId.Value, i, j, 32));
                    }
                }
            }

            return progIds;
        }

        /// <summary>
        /// On little-endian hosts each mask is passed through FlipBytes into a new list; on
        /// big-endian hosts the input list itself is returned.
        /// </summary>
        private List<uint> GetBitmasksInMsbOrder(List<uint> bitmasks)
        {
            if(BitConverter.IsLittleEndian)
            {
                return bitmasks.Select(x => x.FlipBytes()).ToList();
            }

            return bitmasks;
        }

        /// <summary>
        /// The id is bitmaskIndex × maxBitsPerBitmask + start + bitIndex − 1, computed as int and
        /// narrowed to ushort. For example, bit 0 of the first mask gives start − 1.
        /// </summary>
        private ushort ConvertBitmaskToProgramId(ushort start, int bitmaskIndex, int bitIndex, int maxBitsPerBitmask)
        {
            return (ushort)(bitmaskIndex * maxBitsPerBitmask + start + bitIndex - 1);
        }
    }
}

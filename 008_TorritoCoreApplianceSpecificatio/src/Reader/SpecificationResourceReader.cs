/*
 * Reads a device's specification variables and merges them into one dictionary keyed by variable
 * name. Variables are grouped by the resource they request. Groups whose resource contains "/DOP"
 * are fetched one at a time through host access. All other groups are started as concurrent tasks
 * before that sequential pass begins. Each group goes to a read strategy made by a factory that
 * shares the reader's REST client, and the merged result is logged before it is returned.
 */
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.IO.SpecificationReader.Strategies;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Devices;
using Torrito.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Torrito.Core.ApplianceSpecification.Reader
{
    public class SpecificationResourceReader
    {
        private const string Dop2Prefix = "/DOP2/";
        private const string DopPrefix = "/DOP";

        private AppSpec AppSpec { get; }
        private IRestClient RestClient { get; }
        private ReadStrategyFactory ReadStrategyFactory { get; }

        public SpecificationResourceReader(AppSpec appSpec, IRestClient restClient)
        {
            this.AppSpec = appSpec;
            this.RestClient = restClient;

            // The factory gets the same REST client the reader holds, so every strategy it creates
            // talks through that one client.
            this.ReadStrategyFactory = new ReadStrategyFactory(this.RestClient);
        }

        /// <summary>
        /// A null list means every variable in the specification's device functions is read. The
        /// merge uses ToDictionary, so if two groups return the same VariableName it throws
        /// ArgumentException instead of picking one value.
        /// </summary>
        public async Task<Dictionary<VariableName, IDomainProperty>> ReadData(Device device, List<Variable> variables = null)
        {
            if (variables == null)
            {
                variables = this.AppSpec.DeviceFunctions.Variables;
            }

            var data = new List<Dictionary<VariableName, IDomainProperty>>();

            // Parallel tasks are started before the sequential pass is awaited, so they run while
            // the host requests proceed one by one. Their results are collected only afterwards by
            // WhenAll.
            List<Task<Dictionary<VariableName, IDomainProperty>>> tasks = this.StartTasksThatCanBeExecutedInParallel(device, variables);
            data.AddRange(await this.RequestResourcesThatHaveToBeExecutedSequentially(device, variables));
            data.AddRange(await Task.WhenAll(tasks));

            // Flattens the per-group dictionaries into a single one. The order
            // sequential-then-parallel in the data list does not change the content, because
            // duplicate keys are rejected rather than overwritten.
            var result = data.SelectMany(dict => dict).ToDictionary(pair => pair.Key, pair => pair.Value);

            this.PrintResultToConsole(result);

            return result;
        }

        private List<Task<Dictionary<VariableName, IDomainProperty>>> StartTasksThatCanBeExecutedInParallel(Device device, List<Variable> variables)
        {
            // Groups by the bare ReqResource, so three variables sharing one resource become one
            // strategy call with a list of three.
            var resources = variables.Where(x => !this.ResourceHasToBeRequestedViaDirectHostAccess(x.ReqResource))
                                     .GroupBy(x => x.ReqResource)
                                     .ToDictionary(x => x.Key, x => x.ToList());

            var tasks = new List<Task<Dictionary<VariableName, IDomainProperty>>>();
            foreach (var resource in resources)
            {
                IReadStrategy strategy = this.ReadStrategyFactory.Create(resource.Key);
                // The task is stored, not awaited, so all non-host resources are in flight at
                // once.
                tasks.Add(strategy.GetDataAsync(device, resource.Value));
            }

            return tasks;
        }

        private async Task<List<Dictionary<VariableName, IDomainProperty>>> RequestResourcesThatHaveToBeExecutedSequentially(Device device, List<Variable> variables)
        {
            // The grouping key joins ReqResource and ReqValue. One resource requested with two
            // different ReqValues therefore yields two separate calls. The factory receives the
            // joined key, not the bare resource; for example, resource "/DOP2/a" with value "B"
            // gives key "/DOP2/aB".
            Dictionary<string, List<Variable>> resourcesToBeRequestedViaHost = variables.Where(x => this.ResourceHasToBeRequestedViaDirectHostAccess(x.ReqResource))
                                                                                        .GroupBy(x => x.ReqResource + x.ReqValue)
                                                                                        .ToDictionary(x => x.Key, x => x.ToList());

            var data = new List<Dictionary<VariableName, IDomainProperty>>();
            foreach (var resource in resourcesToBeRequestedViaHost)
            {
                IReadStrategy strategy = this.ReadStrategyFactory.Create(resource.Key);
                // Each request is awaited before the next starts, so host-access requests never
                // overlap with one another.
                data.Add(await strategy.GetDataAsync(device, resource.Value));
            }

            return data;
        }

        private bool ResourceHasToBeRequestedViaDirectHostAccess(string resource)
        {
            // Uses Contains, so a match anywhere in the path counts, not only at the start. A null
            // resource throws NullReferenceException.
            return resource.Contains(Dop2Prefix) || resource.Contains(DopPrefix);
        }

        private void PrintResultToConsole(Dictionary<VariableName, IDomainProperty> data)
        {
            // The header line marks the start of one result dump in the log.
            LogService.Instance.Log("SpecificationResourceReader", "------------------------- Aspec Data -------------------------");

            foreach (KeyValuePair<VariableName, IDomainProperty> var in data)
            {
                LogService.Instance.Log("SpecificationResourceReader", $"{var.Key}: {this.GetAsString(var.Value)}");
            }
        }

        /// <summary>
        /// Scalar numeric and bool properties use their ToString. List properties are joined with
        /// ", ", so an empty list gives an empty string. Any other property type returns null,
        /// which the interpolated log line prints as nothing after the colon.
        /// </summary>
        private string GetAsString(IDomainProperty data)
        {
            switch (data)
            {
                case DomainProperty<bool> boolType:
                    return boolType.Value.ToString();
                case DomainProperty<sbyte> sbyteType:
                    return sbyteType.Value.ToString();
                case DomainProperty<byte> byteType:
                    return byteType.Value.ToString();
                case DomainProperty<short> shortType:
                    return shortType.Value.ToString();
                case DomainProperty<ushort> ushortType:
                    return ushortType.Value.ToString();
                case DomainProperty<int> intType:
                    return intType.Value.ToString();
                case DomainProperty<uint> uintType:
                    return uintType.Value.ToString();
                case DomainProperty<long> longType:
                    return longType.Value.ToString();
                case DomainProperty<ulong> ulongType:
                    return ulongType.Value.ToString();
                case DomainProperty<List<bool>> listBoolType:
                    return string.Join(", ", listBoolType.Value);
                case DomainProperty<List<sbyte>> listSbyteType:
                    return string.Join(", ", listSbyteType.Value);
                case DomainProperty<List<byte>> listByteType:
                    return string.Join(", ", listByteType.Value);
                case DomainProperty<List<short>> listShortType:
                    return string.Join(", ", listShortType.Value);
                case DomainProperty<List<ushort>> listUshortType:
                    return string.Join(", ", listUshortType.Value);
                case DomainProperty<List<int>> listIntType:
                    return string.Join(", ", listIntType.Value);
                case DomainProperty<List<uint>> listUintType:
                    return string.Join(", ", listUintType.Value);
                case DomainProperty<List<long>> listLongType:
                    return string.Join(", ", listLongType.Value);
                case DomainProperty<List<ulong>> listUlongType:
                    return string.Join(", ", listUlongType.Value);
                default:
                    return null;
            }
        }
    }
}

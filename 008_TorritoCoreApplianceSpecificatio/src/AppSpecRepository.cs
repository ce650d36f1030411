using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using Torrito.Core.Cloud.DataModels.Device;

using Newtonsoft.Json;

namespace Torrito.Core.ApplianceSpecification
{
    /// <summary>
    /// Acts as the fasade to (initially) create the app specs based on the specification data (json file).
    /// </summary>
    public sealed class AppSpecRepository
    {
        /// <summary>
        /// Resolved once in the constructor; resource names and streams are read from this same
        /// assembly.
        /// </summary>
        private Assembly ExecutingAssembly { get; }
        private HashSet<string> AllResources { get; }
        /// <summary>
        /// Matches leading letters, optional whitespace and exactly one digit, so "Dog 2x" yields
        /// "Dog 2" as the reduced technology name.
        /// </summary>
        private Regex AllLettersFollowedByWhitespaceAndFirstNumber { get; } = new Regex("[a-z]*\\s*\\d{1}", RegexOptions.IgnoreCase);
        /// <summary>
        /// Keyed by fabrication number, so one spec is cached per appliance serial, not per type or
        /// protocol.
        /// </summary>
        private ConcurrentDictionary<string, AppSpec> AllAppSpecs { get; } = new ConcurrentDictionary<string, AppSpec>();

        public AppSpecRepository()
        {
            // Looks up the parameterless GetExecutingAssembly by reflection (runtimes also hold
            // overloads with parameters) and invokes it statically; FirstOrDefault returns null if
            // no such method exists, and Invoke then fails.
            this.ExecutingAssembly = (Assembly) typeof(Assembly).GetRuntimeMethods().FirstOrDefault(m => m.Name.Equals("GetExecutingAssembly") && m.GetParameters().Length == 0).Invoke(null, null);
            this.AllResources = new HashSet<string>(this.ExecutingAssembly.GetManifestResourceNames());
        }

        /// <summary>
        /// Returns the cached spec when present; otherwise loads, converts and caches it.
        /// </summary>
        public AppSpec GetFor(Device device)
        {
            AppSpec appSpec = null;
            if (this.AllAppSpecs.TryGetValue(device.FabricationNumber, out appSpec))
            {
                return appSpec;
            }

            // Two callers can reach this at once for the same serial; both load a spec, but only
            // one is stored.
            appSpec = this.LoadAndDeserializeAppSpec(device).ToModel();
            
            if (this.AllAppSpecs.TryAdd(device.FabricationNumber, appSpec))
            {
                return appSpec;
            }

            // Reached when another caller stored a spec for this serial first; this caller then
            // gets the stored one.
            return this.AllAppSpecs[device.FabricationNumber];
        }

        private AppSpecDto LoadAndDeserializeAppSpec(Device device)
        {
            var appSpecResourceName = this.FindAppSpecResourceName(device);
            using (var resourceStream = ExecutingAssembly.GetManifestResourceStream(appSpecResourceName))
            using (var sr = new StreamReader(resourceStream))
            {
                return JsonConvert.DeserializeObject<AppSpecDto>(sr.ReadToEnd());
            }
        }

        private string FindAppSpecResourceName(Device device)
        {
            // A missing label gives an empty technology, so the first name tried becomes
            // "_T{type}_P{version}".
            string technologyAsString = device.DeviceIdentification.DeviceIdentificationLabel?.TechnologyType ?? "";
            var type = device.DeviceIdentification.DeviceType;
            var protocolVersion = device.DeviceIdentification.ProtocolVersion;

            // Lookup order: full technology, reduced technology, type and version only, then
            // version 0 for the type.
            var resourceName = $"{technologyAsString}_T{(int)type}_P{(int)protocolVersion}"; // a Dog_T3_P4-1

            if (this.AllResources.Contains(resourceName))
            {
                return resourceName; // found a Dog_T3_P4-1. that's ok
            }

            // is the technologyAsString "Dog 2"? only "Dog" exists?
            var reducedTechnologyMatch = AllLettersFollowedByWhitespaceAndFirstNumber.Match(technologyAsString);

            if (reducedTechnologyMatch.Success)
            {
                // retry with Dog_T3_P4-1
                var simpleTechnologyAsString = reducedTechnologyMatch.Groups[0].Captures[0].Value;
                resourceName = $"{simpleTechnologyAsString}_T{(int)type}_P{(int)protocolVersion}";

                if (this.AllResources.Contains(resourceName))
                {
                    return resourceName; // found a Dog_T3_P4-1. that's ok
                }
            }

            // try with T3_P4-1
            resourceName = $"T{(int)type}_P{(int)protocolVersion}";
            if (this.AllResources.Contains(resourceName))
            {
                return resourceName; // found a T3_P4-1. that's ok
            }
            
            // nope, no specific one? ok, try the default 
            resourceName = $"T{(int)type}_P{0}";
            if (this.AllResources.Contains(resourceName))
            {
                return resourceName; 
            }

            // Thrown only after all four resource names miss; the detail screens catch it and show
            // the general information only.
            throw new NoSpecificationForApplianceException(NoSpecificationForApplianceCauseEnum.NotDefinedDeviceType, device);
        }
    }
}

/*
 * Loads the pairing appliance-type list from a JSON file embedded in the assembly that defines
 * ApplianceType. It wraps the list in a PairingConfiguration. GetPairingConfiguration picks the
 * file name, GetResourceByFileName finds and reads the matching resource, and PairingJsonService
 * parses the text.
 */
namespace Torrito.Appliances.Services.Pairing
{
    using Models;
    using Torrito.Application.Base;
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    public class PairingResourceService
    {
        public PairingConfiguration GetPairingConfiguration()
        {
            var pairingFileName = GlobalAppConfiguration.IsHome ? "pro_pairing_configuration.json" : "pro_pairing_configuration.json";
            var jsonString = GetResourceByFileName(pairingFileName);
            return new PairingConfiguration(new PairingJsonService().Parse<System.Collections.Generic.List<ApplianceType>>(jsonString));
        }

        private string GetResourceByFileName(string fileName)
        {
            var assembly = typeof(ApplianceType).GetTypeInfo().Assembly;
            var resources = assembly.GetManifestResourceNames();
            string resourceName = null;

            // Matching uses Contains rather than equality, so any resource name that holds the
            // file name qualifies. When several names match, the last one listed is used.
            foreach(var res in resources)
            {
                if (res.Contains(fileName))
                {
                    resourceName = res;
                }
            }

            // If no resource name matches, a FileNotFoundException is thrown that names the file
            // and the assembly module.
            if(string.IsNullOrEmpty(resourceName))
            {
                throw new FileNotFoundException("File with name: " + fileName + " does not Exists in assembly: " + assembly.ManifestModule.Name, fileName);
            }

            return new StreamReader(assembly.GetManifestResourceStream(resourceName)).ReadToEnd();
        }
    }
}

/*
 * Extension methods that read translation tables for a cloud device from its appliance
 * specification. Each public method picks a translation key under the mobileControl complex app
 * and passes it to the private helper. The helper fetches the spec from the AppSpecService
 * singleton and falls back to an empty dictionary when any level is missing.
 */
using System.Collections.Generic;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.ApplianceSpecification.DataModels;
using Torrito.Core.ApplianceSpecification.Model;
using System.Linq;

namespace Torrito.Core.DomainMapping
{
    public static class DeviceExtension
    {
        /// <summary>
        /// Gets the program names.
        /// </summary>
        public static IDictionary<long, string> GetProgramNames(this Cloud.DataModels.Device.Device device)
        {
            return device.GetTranslations(ComplexAppName.mobileControl, TranslationKey.programName);
        }

        /// <summary>
        /// Gets the program infos.
        /// </summary>
        public static IDictionary<long, string> GetProgramInfos(this Cloud.DataModels.Device.Device device)
        {
            return device.GetTranslations(ComplexAppName.mobileControl, TranslationKey.programInfo);
        }

        /// <summary>
        /// Gets the drying steps.
        /// </summary>
        public static IDictionary<long, string> GetDryingSteps(this Cloud.DataModels.Device.Device device)
        {
            return device.GetTranslations(ComplexAppName.mobileControl, TranslationKey.dryingStepSet);
        }

        private static IDictionary<long, string> GetTranslations(this Cloud.DataModels.Device.Device device, ComplexAppName complexAppName, TranslationKey translationKey)
        {
            // The spec is fetched anew on every call; a null result falls into the
            // empty-dictionary branch below.
            var appSpec = AppSpecService.Instance.GetAppSpecFor(device);

            // The checks short-circuit in order, so the indexers only run once the spec, its
            // complex apps, the requested app and its key are present.
            if (appSpec?.DeviceFunctions?.ComplexApps == null ||
                !appSpec.DeviceFunctions.ComplexApps.Any() ||
                !appSpec.DeviceFunctions.ComplexApps.ContainsKey(complexAppName) ||
                !appSpec.DeviceFunctions.ComplexApps[complexAppName].Translations.ContainsKey(translationKey))
            {
                return new Dictionary<long, string>();
            }

            return appSpec.DeviceFunctions.ComplexApps[complexAppName].Translations[translationKey];
        }
    }
}

using System;
using Android.Runtime;
using Torrito.Core.Model.Devices;
using Torrito.Core.Model.Model.Push;
using Torrito.Settings.ViewModels.MyAppliancesDetails.CM7;

namespace Torrito.Settings.Droid.Fragments.MyAppliancesDetails
{
    /// <summary>
    /// Fragment for the MyAppliances Details page
    /// </summary>
    public class CM7AppliancesDetailsFragment : MyAppliancesDetailsFragment<CM7AppliancesDetailsViewModel, CoffeeMaker>
    {
        /// <summary>
        /// The constructor
        /// </summary>
        public CM7AppliancesDetailsFragment()
        {
        }

        /// <summary>
        /// Runtime constructor needed when Android recreates the managed wrapper for an existing
        /// Java instance.
        /// </summary>
        public CM7AppliancesDetailsFragment(IntPtr intPtr, JniHandleOwnership handle) : base(intPtr, handle)
        {
        }

        /// <summary>
        /// Create an instance of the MyAppliancesDetails fragment
        /// </summary>
        /// <returns>A new MyAppliancesDetails Fragment</returns>
        public static CM7AppliancesDetailsFragment CreateInstance(string deviceId, PushConfigurationDevice pushConfiguration, bool showRemoveButton)
        {
            // Mirrors the base factory so the concrete coffee-maker type is created. The base
            // CreateInstance would build the generic type instead.
            var fragment = new CM7AppliancesDetailsFragment
            {
                Arguments = CreateOrPutBundle(pushConfiguration, deviceId, showRemoveButton),
                RetainInstance = true
            };

            return fragment;
        }
    }
}

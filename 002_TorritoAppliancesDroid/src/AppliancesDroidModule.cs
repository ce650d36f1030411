using System;
using Torrito.Appliances.Droid.Activities;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base;

namespace Torrito.Appliances.Droid
{
    /// <summary>
    /// Shows the appliances module: its screen is the device list.
    /// </summary>
    public class AppliancesDroidModule : BaseDroidModule<AppliancesModule>
    {
        public AppliancesDroidModule() : base(ModuleRegistry.Instance.GetEntry<AppliancesModule>())
        {
        }

        protected override Type ActivityType => typeof(AppliancesMainActivity);
    }
}

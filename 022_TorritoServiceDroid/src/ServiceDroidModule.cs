/*
 * Android module for ServiceModule that takes its entry from the shared ModuleRegistry and names
 * ServiceActivity as its activity.
 */
using System;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base;
using Torrito.Service.Droid.Activities;

namespace Torrito.Service.Droid {
	public class ServiceDroidModule : BaseDroidModule<ServiceModule> {

		public ServiceDroidModule() : base(ModuleRegistry.Instance.GetEntry<ServiceModule>()) {
		}

		protected override Type ActivityType => typeof(ServiceActivity);
	}
}

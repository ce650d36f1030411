using Torrito.Core.Appliances.Model;
using Torrito.Core.Appliances.Model.Enums;
using Torrito.Core.Domain.Model.ApplianceActions;
using System;

namespace Torrito.Core.Appliances.Actions
{
    /// <summary>
    /// One remote command the app can offer; it is drawn only when IsVisible is true.
    /// </summary>
    public class ApplianceAction
    {
        public ApplianceActionType ApplianceActionType { get; set; }

        /// <summary>
        /// Determines how to draw object
        /// </summary>
        public ApplianceActionStyle ApplianceActionStyle { get; set; }

        /// <summary>
        /// Models such as G7000ApplianceModel read this to decide whether the matching field is
        /// listed.
        /// </summary>
        public Boolean IsVisible { get; set; }

        public String LocalizationKey { get; set; }

        /// <value>The value/state of the Homeaut-Value for this action.</value>
        public Object SetValue { set; get; }
    }
}

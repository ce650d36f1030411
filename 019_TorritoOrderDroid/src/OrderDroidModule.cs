/*
 * Wires the order module into the Android shell and picks which activity it opens from the current
 * locale's country code.
 */
using System;
using Android.App;
using Torrito.Application.Base;
using Torrito.Application.Droid.Base;
using Torrito.Order.Droid.Activities;

namespace Torrito.Order.Droid
{
    public class OrderDroidModule : BaseDroidModule<OrderModule>
    {
        /// <summary>
        /// The base class gets the OrderModule entry looked up in the ModuleRegistry singleton.
        /// </summary>
        public OrderDroidModule () : base (ModuleRegistry.Instance.GetEntry<OrderModule> ())
        {
        }

        protected override Type ActivityType
        {
            get
            {
                // only the country codes sx and sh
                // get the Consumable Overview
                var country = GlobalAppContext.Instance.CountryDetailsRepository.GetLocales().CountryCode;
                // The getter runs on every read, so the choice follows the country code at that
                // moment. The comparison is ordinal and case-sensitive: sx opens the consumables
                // overview, while SX, null or any other code falls through to
                // ForeignOrderActivity.
                if (country == "sx" || country == "sh")
                {
                    return typeof(ConsumablesOverviewActivity);
                }
                return typeof(ForeignOrderActivity);
            }
        }
    }
}

using Torrito.Application.Base;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Order
{
    /// <summary>
    /// The order entry of the main navigation: consumables and the foreign shop.
    /// </summary>
    public class OrderModule : IOrderModule
    {
        public string Icon
        {
            get { return "order"; }
        }

        public string Title
        {
            get { return "APP__STOCK_HEADER_STOCK__INFO".Localize(); }
        }

        public int BadgeCount { get; set; }

        public void ClearUserRelatedData()
        {
        }
    }
}

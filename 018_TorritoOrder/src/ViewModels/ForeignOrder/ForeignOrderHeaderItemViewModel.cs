/*
 * Supplies the localized title and subtitle for the top of the foreign-shop list, looked up by
 * resource key on each read.
 */
namespace Torrito.Order.ViewModels.ForeignOrder
{
	using Torrito.Application.Base.StringLocalizationExtensions;

	public class ForeignOrderHeaderItemViewModel : ForeignOrderBaseViewModel
	{
		public string Title
		{
			get { return "APP__FOREIGN_SHOP_HEADER_TITLE".Localize(); }
		}

		public string Subtitle
		{
			get { return "APP__FOREIGN_SHOP_HEADER_SUBTITLE".Localize(); }
		}
	}
}

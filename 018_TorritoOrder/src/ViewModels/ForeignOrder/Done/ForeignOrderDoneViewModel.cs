/*
 * Supplies localized texts for the foreign-shop completion screen: a title, a message, a
 * description and a button caption, each looked up by resource key on every read.
 */
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Order.ViewModels.ForeignOrder.Done
{
	public class ForeignOrderDoneViewModel : ForeignOrderBaseViewModel
	{
		public string Title
		{
			get { return "APP__FOREIGN_SHOP_DONE_TITLE".Localize(); }
		}

		public string MessageTitle
		{
			get { return "APP__FOREIGN_SHOP_DONE_MESSAGE".Localize(); }
		}

		public string DescriptionTitle
		{
			get { return "APP__FOREIGN_SHOP_DONE_DESCRIPTION".Localize(); }
		}

		public string DoneTitle
		{
			get { return "APP__FOREIGN_SHOP_DONE_BUTTON_TITLE".Localize(); }
		}
	}
}

/*
 * Holds a list section's header text: the favourites text for Favourite, the foreign-shop section
 * text for any other type, and null after the parameterless constructor.
 */
namespace Torrito.Order.ViewModels.ForeignOrder
{
	using Torrito.Application.Base.StringLocalizationExtensions;

	public class ForeignOrderSectionHeaderViewModel : ForeignOrderBaseViewModel
	{
		public ForeignOrderSectionHeaderViewModel()
		{
		}

		public ForeignOrderSectionHeaderViewModel(SectionHeaderType sectionType)
		{
			if (sectionType == SectionHeaderType.Favourite)
			{
				Header = "APP__RECIPES_FAVORITES__INFO".Localize();
				return;
			}

			Header = "APP__FOREIGN_SHOP_HEADER_SECTION".Localize();
		}

		public string Header { get; private set; }
	}
}

/*
 * Common base of the foreign-order view models, passing null to ViewModelBase.
 */
namespace Torrito.Order.ViewModels.ForeignOrder
{
	using Torrito.Application.Base.ViewModels;

	public class ForeignOrderBaseViewModel : ViewModelBase
	{
		public ForeignOrderBaseViewModel()
			: base(null)
		{
		}
	}
}

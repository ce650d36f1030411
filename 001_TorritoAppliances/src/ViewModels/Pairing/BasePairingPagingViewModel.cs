/*
 * Base for pairing screens that show a series of swipe images.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
namespace Torrito.Appliances.ViewModels.Pairing {

	public abstract class BasePairingPagingViewModel : BasePairingViewModel {

		public abstract SwipeImageModel[] SwipeImages { get; }
	}

}

/*
 * Abstract pairing screen that adds an image resource and iOS title text.
 */
namespace Torrito.Appliances.ViewModels.Pairing
{
    public abstract class BasePairingImageViewModel : BasePairingViewModel
    {
        public abstract string ImageResource { get; }
        public abstract string TitleiOS { get; }
    }
}

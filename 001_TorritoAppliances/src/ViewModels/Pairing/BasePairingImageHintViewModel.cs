/*
 * Pairing page base that requires subclasses to supply a headline and an image name.
 */
namespace Torrito.Appliances.ViewModels.Pairing
{
    public abstract class BasePairingImageHintViewModel : BasePairingViewModel
    {
        public abstract string Headline { get; }
        public abstract string Image { get; }
    }
}

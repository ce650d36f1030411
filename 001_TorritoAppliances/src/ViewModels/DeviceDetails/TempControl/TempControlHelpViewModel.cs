/*
 * Supplies a localized help title, looked up on each read, for the TempControl help view; it holds
 * no other state.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Appliances.ViewModels.DeviceDetails.TempControl
{
    public class TempControlHelpViewModel : ViewModelBase
    {
        public string Title => "APP__HILFE".Localize();

        public TempControlHelpViewModel() : base(null)
        {
        }
    }
}

/*
 * Static localized titles for the temperature-control screen and its recommended and custom tabs,
 * built on a ViewModelBase created without a main thread dispatcher.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Appliances.ViewModels.TempControl
{
    public class TempControlViewViewModel : ViewModelBase
    {
        public string TempControlTitleText => "APP__TEMPCONTROL_TEMPCONTROL".Localize();

        public string TempControlRecommendedTabText => "APP__TEMPCONTROL_RECIPE_TAB".Localize();

        public string TempControlCustomTabText => "APP__TEMPCONTROL_CUSTOM".Localize();

        public string TempControlHelpTitleText => "APP__HILFE".Localize();

        /// <summary>
        /// Passes null to the base, so no main thread dispatcher is set.
        /// </summary>
        public TempControlViewViewModel() : base(null)
        {
        }
    }
}

/*
 * Carries the label and capacity pairs for the compartment list, plus its localized toolbar title.
 * ToArray copies the incoming sequence once, so Items keeps its order and ignores later changes to
 * the source.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using System.Collections.Generic;
using System.Linq;
using T = Torrito.Appliances.ViewModels.T8LiquidDetergentViewModel;

namespace Torrito.Appliances.Droid
{
    public class DetergentCapacityViewModel : ViewModelBase
    {
        public (string, T.DetergentCapacity)[] Items { get; }
        public string NavigationTitle = "APP__SHOP_SET_LIQUID_DETERGENT_FILL_LEVELS_NAV_TITLE_LABEL_PRO__INFO".Localize();

        public DetergentCapacityViewModel(IEnumerable<(string, T.DetergentCapacity)> items)
            : base(null)
        {
            Items = items.ToArray();
        }
    }
}

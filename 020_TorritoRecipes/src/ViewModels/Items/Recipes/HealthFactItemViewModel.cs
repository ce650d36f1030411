/*
 * List item for one health tag. It copies the tag's comment and id, keeps a link to the health
 * encyclopedia and supplies localized labels for the more-information and close buttons. The owner
 * sets the more-information command. The item sits in column 0 without full span.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using System;
using System.Windows.Input;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class HealthFactItemViewModel : PropertyChangedBase, IColumnPreferring
    {
        #region IColumnPreferring extension

        public int PreferredColumn => 0;

        public bool PrefersFullSpan => false;

        #endregion

        public string MoreInformationText => StringLocalizationExtensions.Localize("APP__RECIPES_HEALTH_MORE_INFORMATIONS_BUTTON__INFO");

        public ICommand MoreInformationCommand { get; set; }

        public string CloseText => StringLocalizationExtensions.Localize("APP__BUTTON_CLOSE");

        public string Comment { get; }

        public string Id { get; set; }

        public Uri HealthEncyclopedia { get; set; }

        public HealthFactItemViewModel(HealthTag healthTag, Uri healthEncyclopedia)
        {
            // Both arguments are required; the tag's values are copied here, and the tag itself is
            // not kept.
            if (healthTag == null)
            {
                throw new ArgumentNullException(nameof(healthTag));
            }

            if (null == healthEncyclopedia)
            {
                throw new ArgumentNullException(nameof(healthEncyclopedia));
            }

            Comment = healthTag.Comment;

            HealthEncyclopedia = healthEncyclopedia;

            Id = healthTag.Id;
        }
    }
}

/*
 * Holds the title, image and description of one health encyclopedia entry for display, copied once
 * when the item is built.
 */
using System;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Recipes.ViewModels.Items
{
    public class HealthDetailItemViewModel : PropertyChangedBase
    {
        public string Title { get; }
        public Uri Image { get; }
        public string Description { get; }

        public HealthDetailItemViewModel(HealthEncyclopediaItem healthEncyclopediaItem)
        {
            // A null entry is rejected here instead of failing later when a property is read.
            if (healthEncyclopediaItem == null) throw new ArgumentNullException(nameof(healthEncyclopediaItem));

            Title = healthEncyclopediaItem.Title;
            Image = healthEncyclopediaItem.Image;
            Description = healthEncyclopediaItem.Description;
        }
    }
}

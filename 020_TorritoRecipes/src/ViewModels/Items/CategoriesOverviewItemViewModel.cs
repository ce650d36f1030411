/*
 * Holds the display values of one category tile, copied once from a CommonTag's category image,
 * name and order and its id, and never changed after construction.
 */
using System;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Recipes.ViewModels.Items
{
    public class CategoriesOverviewItemViewModel : PropertyChangedBase
    {
        public string Id { get; }
        public Uri Image { get; }
        public string Title { get; }  
        public int? SortOrder { get; }

        public CategoriesOverviewItemViewModel(CommonTag tag)
        {
            Image = tag.CategoryImage;
            Title = tag.CategoryName;
            SortOrder = tag.CategoryOrder;
            Id = tag.Id;
        }
    }
}

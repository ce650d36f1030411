/*
 * Section headline in the recipe list with a headline type and a layout position; by default it
 * spans the full width from column 0. A blank headline makes the constructor throw, and a flag
 * lets the list skip the content-change animation.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;
using Torrito.Recipes.Enums;
using System;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class HeadlineViewModel : PropertyChangedBase, IColumnPreferring
    {
        private int _preferredColumn;

        private bool _preferredFullSpan;

        public string Headline { get; }

        public RecipeHeadlineType HeadlineType { get; }

        #region IColumnPreferring extension

        public int PreferredColumn => _preferredColumn;

        public bool PrefersFullSpan => _preferredFullSpan;

        #endregion

        /// <summary>Tells the list to show the item without the animation of a content change.</summary>
        public bool HideContentStateChangeAnimation { get; }

        public HeadlineViewModel(string headline, RecipeHeadlineType type, int preferredColumn = 0, bool preferredFullSpan = true, bool hideContentStateChangeAnimation = false)
        {
            // Text made only of whitespace is rejected too, with ArgumentNullException even though
            // the argument is not null.
            if (string.IsNullOrWhiteSpace(headline))
            {
                throw new ArgumentNullException(nameof(headline));
            }

            Headline = headline;
            HeadlineType = type;
            _preferredColumn = preferredColumn;
            _preferredFullSpan = preferredFullSpan;
            HideContentStateChangeAnimation = hideContentStateChangeAnimation;
        }
    }
}

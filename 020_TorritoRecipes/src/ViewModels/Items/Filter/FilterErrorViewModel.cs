/*
 * Carries the headline and description of a filter error message, with an optional filter button,
 * and asks the layout to span the full width.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.Filter
{
    public class FilterErrorViewModel : PropertyChangedBase, IColumnPreferring
    {
        private int _preferredColumn;

        public string Headline { get; set; }

        public string Description { get; set; }

        public bool ShowFilterButton { get; set; }

        /// <summary>
        /// The backing field is never assigned, so this is always 0.
        /// </summary>
        public int PreferredColumn => _preferredColumn;

        public bool PrefersFullSpan => _preferredFullSpan;

        /// <summary>
        /// Initialized to true and never changed, so the error item always spans the full width.
        /// </summary>
        private bool _preferredFullSpan = true;

        public FilterErrorViewModel(string headline, string description, bool showFilterButton = false)
        {
            Headline = headline;
            Description = description;
            ShowFilterButton = showFilterButton;
        }
    }
}

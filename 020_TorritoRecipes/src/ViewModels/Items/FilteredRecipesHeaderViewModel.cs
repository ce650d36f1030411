/*
 * Builds the header shown above a group of filtered recipe results. The constructor stores the
 * match type, count and optional expand command, then picks one of two localized format strings by
 * match type and fills in the count to produce the header text. Later changes to the text or the
 * expanded flag raise property-change notifications for bound views.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.ObjectModel;

namespace Torrito.Recipes.ViewModels.Items
{
    public class FilteredRecipesHeaderViewModel : PropertyChangedBase
    {
        private readonly string _fittingAll = "APP__RECIPES_FILTER_RESULTS_FITTING_TO_ALL__INFO".Localize();
        private readonly string _fittingSome = "APP__RECIPES_FILTER_RESULTS_FITTING_TO_SOME__INFO".Localize();

        private string _filteredHeaderText;
        private bool _isExpanded;

        public MatchType MatchType { get; }

        public int ResultCount { get; set; }

        public ICommand<MatchType> ExpandedCommand { get; }

        public string FilteredHeaderText
        {
            get
            {
                return _filteredHeaderText;
            }

            set
            {
                _filteredHeaderText = value;
                RaisePropertyChanged(nameof(FilteredHeaderText));
            }
        }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }

            set
            {
                _isExpanded = value;
                RaisePropertyChanged(nameof(IsExpanded));
            }
        }

        public FilteredRecipesHeaderViewModel(MatchType matchType, int resultCount, bool isExpanded, ICommand<MatchType> expandedCommand = null)
        {
            ExpandedCommand = expandedCommand;
            ResultCount = resultCount;
            MatchType = matchType;

            // Only MatchType.Perfect uses the "fitting to all" text; every other match type falls
            // back to the "fitting to some" text.
            var fittingText = matchType == MatchType.Perfect ? _fittingAll : _fittingSome;
            // The count goes in through string.Format, so the localized text needs a {0}
            // placeholder for it. Setting ResultCount later leaves this text unchanged.
            FilteredHeaderText = string.Format(fittingText, resultCount);
            
            IsExpanded = isExpanded;
        }
    }
}

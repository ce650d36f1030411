/*
 * Represents one tag as a checkable filter, copying the tag's name and icon at construction and
 * holding the command that toggles it.
 */
using System;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.ObjectModel;
using Torrito.Core.Style.Model;

namespace Torrito.Recipes.ViewModels.Items.Filter
{
    public class FilterViewModel : PropertyChangedBase
    {
        bool _isChecked;

        /// <summary>
        /// Raises a change notification on every set, even when the value is unchanged.
        /// </summary>
        public bool IsChecked { get => _isChecked; set { _isChecked = value; RaisePropertyChanged(nameof(IsChecked)); } }

        public bool CanBeClosed { get; }

        public string Title { get; }

        public Uri Icon { get; }

        public ICommand<FilterViewModel> ToggleFilterCommand { get; private set; }

        public CommonTag Tag { get; }

        public FilterViewModel(CommonTag tag, ICommand<FilterViewModel> toggleFilterCommand, bool isChecked = false, bool canBeClosed = false)
        {
            // Both the tag and the toggle command are required, and either being null throws.
            Tag = tag ?? throw new ArgumentNullException($"{nameof(tag)} null value is not allowed");

            Title = tag.Name;
            Icon = tag.Icon;

            // The backing field is set directly, so no notification is raised during construction.
            _isChecked = isChecked;
            CanBeClosed = canBeClosed;

            ToggleFilterCommand = toggleFilterCommand ?? throw new ArgumentNullException($"{nameof(toggleFilterCommand)} null value is not allowed");
        }
    }
}

/*
 * Collapsible list entry with a name, an optional id and sort order, and an expanded flag that a
 * view can bind to. ExpandCommand is settable, so the owner supplies the toggle behaviour. The
 * entry always sits in column 0 without full span.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;
using System.Windows.Input;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class ExpandalbleItemViewModel : PropertyChangedBase, IColumnPreferring
    {
        #region IColumnPreferring extension

        public int PreferredColumn => 0;

        public bool PrefersFullSpan => false;

        #endregion

        private bool _isExpanded;

        public string Name { get; }

        public string Id { get; private set; }

        public int? SortOrder { get; }

        public ICommand ExpandCommand { get; set; }

        public bool IsExpanded
        {
            get
            {
                return _isExpanded;
            }

            set
            {
                // Returning early on an equal value means bindings get no change notice when
                // nothing changed.
                if (_isExpanded == value)
                {
                    return;
                }

                _isExpanded = value;

                RaisePropertyChanged(nameof(IsExpanded));
            }
        }

        public ExpandalbleItemViewModel(string name, string id = null, int? sortOrder = null)
        {
            Id = id;
            Name = name;
            SortOrder = sortOrder;
        }
    }
}

/*
 * Holds a plain text item with a column and span fixed at construction, column 0 without full span
 * by default, plus a flag that skips the content change animation.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class SimpleTextViewModel : PropertyChangedBase, IColumnPreferring
    {
        private int _preferredColumn;
        private bool _prefersFullSpan;

        /// <summary>
        /// A plain setter, so it raises no change notification.
        /// </summary>
        public string Text { get; set; }

        public int PreferredColumn => _preferredColumn;

        public bool PrefersFullSpan => _prefersFullSpan;

        /// <summary>Tells the list to show the item without the animation of a content change.</summary>
        public bool HideContentStateChangeAnimation { get; }

        public SimpleTextViewModel(string text,
                                   int preferredColumn = 0,
                                   bool prefersFullSpan = false,
                                   bool hideContentStateChangeAnimation = false)
        {
            Text = text;
            _preferredColumn = preferredColumn;
            _prefersFullSpan = prefersFullSpan;
            HideContentStateChangeAnimation = hideContentStateChangeAnimation;
        }
    }
}

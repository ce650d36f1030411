/*
 * List item that pairs a text with one of two image kinds, servings or checked. Its layout
 * position is fixed at construction and by default spans the full width.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class SimpleTextWithImageViewModel : PropertyChangedBase, IColumnPreferring
    {
        public enum ImageType
        {
            Servings,
            Checked
        };

        private readonly int _preferredColumn;

        private readonly bool _prefersFullSpan;

        public ImageType Image { get; set; }

        public string Text { get; set; }

        #region IColumnPreferring extension

        public int PreferredColumn => _preferredColumn;

        public bool PrefersFullSpan => _prefersFullSpan;

        #endregion

        public SimpleTextWithImageViewModel(string text, ImageType imageType, int column = 0, bool preferredFullSpan = true)
        {
            Image = imageType;
            Text = text;
            // Unlike the formulation step items, this item keeps its column even when full span is
            // set.
            _preferredColumn = column;
            _prefersFullSpan = preferredFullSpan;
        }
    }
}

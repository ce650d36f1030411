/*
 * Full-width list item at column 0 that holds the user's own note.
 */
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class UserNoteViewModel : PropertyChangedBase, IColumnPreferring
    {
        #region IColumnPreferring extension

        public int PreferredColumn => 0;

        public bool PrefersFullSpan => true;

        #endregion

        private string _userNote;

        public string UserNote
        {
            get
            {
                return _userNote;
            }
            set
            {
                // Every assignment raises a change notice, even when the text is unchanged.
                _userNote = value;
                RaisePropertyChanged(nameof(UserNote));
            }
        }
    }
}

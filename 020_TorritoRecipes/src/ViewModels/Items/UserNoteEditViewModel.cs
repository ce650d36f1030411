/*
 * Edits the user's note for one recipe. Init must set the recipe id first; the apply command then
 * takes the note text from its parameter and saves it through the recipes service in the
 * background. Once the save completes, the shared ViewModelObservable is told this item changed,
 * so observers can pick up the new note. Each save replaces the previous cancellation source, and
 * Dispose cancels any save still pending.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Application.Base.Extensions;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.ObjectModel;
using Torrito.Core.Recipes.Services;
using Torrito.Core.Recipes.Shared;
using Torrito.Recipes.Observer.ViewModels;

namespace Torrito.Recipes.ViewModels.Items
{
    public class UserNoteEditViewModel : ViewModelBase
    {
        private readonly IRecipesService _recipesService;
        private CancellationTokenSource _cancellationTokenSource;

        public string CloseText => "APP__BUTTON_CLOSE".Localize();

        public string ApplyText => "APP__RECIPES_NOTES_SAVE_BUTTON__INFO".Localize();

        public string UserNoteHint => "APP__RECIPES_NOTES_NOTES_SECTIONHEADER_PLACEHOLDER__INFO".Localize();

        public string CancelText => "APP__ABBRECHEN".Localize();

        public string UserNote { get; private set; }

        public string RecipeId { get; private set; }

        private RelayCommand _applyChangesCommand;
        public ICommand ApplyChangesCommand => _applyChangesCommand ?? (_applyChangesCommand
            = new RelayCommand(ApplyChanges));

        public UserNoteEditViewModel(IRecipesService recipesService)
        {
            if (recipesService == null)
            {
                throw new ArgumentNullException(nameof(recipesService));
            }

            _recipesService = recipesService;
            ModuleTitle = "APP__RECIPES_NOTES_SECTIONHEADER__INFO".Localize();
        }

        /// <summary>
        /// Throws ArgumentNullException for a null, empty or whitespace id, so RecipeId is only
        /// ever set to a usable value.
        /// </summary>
        public void Init(string recipeId)
        {
            if (String.IsNullOrWhiteSpace(recipeId))
            {
                throw new ArgumentNullException(nameof(recipeId));
            }

            RecipeId = recipeId;
        }

        protected virtual void ApplyChanges(object obj)
        {
            // The command parameter becomes the note through ToString, so a null parameter throws
            // here before any save starts.
            UserNote = obj.ToString();

            ApplyChangesAsync().FireAndForget();
        }

        private async Task ApplyChangesAsync()
        {
            // Starting a new save cancels the token of any earlier save that is still running.
            CreateCancellationTokenSource();

            await _recipesService.UpdateUsersNotesForRecipeAsync(
                RecipeId, UserNote, _cancellationTokenSource.Token).ConfigureAwait(false);

            // Reached only when the update completes without throwing. Because of
            // ConfigureAwait(false), this may run off the UI thread.
            ViewModelObservable.Instance.ItemChanged(this);
        }

        private void CreateCancellationTokenSource()
        {
            CancelCancellationTokenSource();
            _cancellationTokenSource = new CancellationTokenSource();
        }

        private void CancelCancellationTokenSource()
        {
            _cancellationTokenSource?.Cancel();
            _cancellationTokenSource = null;
        }

        public override void Dispose()
        {
            // Cancels a save still in progress so it does not go on after this view model is gone.
            CancelCancellationTokenSource();

            base.Dispose();
        }
    }
}

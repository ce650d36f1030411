/*
 * Represents one recipe in a list: it copies display values from a RecipeLight, formats the
 * overall duration with the pluralizer, and keeps the favorite flag. Toggling the favorite calls
 * the recipes service, flips the flag and broadcasts this item through the shared
 * ViewModelObservable. Subscribed list items and detail view models showing the same recipe id
 * then copy the flag in OnNext. The constructor subscribes, and Dispose ends that subscription.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Application.Base;
using global::Torrito.Core.ComponentModel;
using global::Torrito.Core.ObjectModel;
using global::Torrito.Core.Recipes.Pluralization;
using global::Torrito.Core.Recipes.Services;
using global::Torrito.Core.Style.Model;
using Torrito.Recipes.Observer.ViewModels;
using Torrito.Recipes.Services;
using Torrito.Recipes.ViewModels.RecipeDetails;
using global::Torrito.Logging;
using global::Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Recipes.ViewModels.Items
{
    public class RecipeLightViewModel : PropertyChangedBase, IObserver<object>
    {
        private int? _index;
        private readonly IRecipesService _recipesService;
        private IDisposable _subscription;

        private RelayCommand _toggleFavoriteCommand;
        private bool _isFavorite;

        public RecipeLight RecipeData { get; }

        public bool HasOverallDuration { get; }

        public string OverallDurationText { get; }

        /// <summary>
        /// True only when MainTag is a CommonTag; a null tag or another tag type gives false, and
        /// MainTagName and MainTagColor are then null.
        /// </summary>
        public bool HasMainTag => RecipeData.MainTag is CommonTag;

        public string MainTagName => (RecipeData.MainTag as CommonTag)?.Name;

        /// <summary>
        /// A null Videos list gives false; otherwise the result is true when at least one entry is
        /// a RecipeVideo.
        /// </summary>
        public bool HasSpecialVideo => RecipeData.Videos?.OfType<RecipeVideo>().Any() == true;

        public HexColor MainTagColor => (RecipeData.MainTag as CommonTag)?.Color;

        public bool IsFavorite
        {
            get { return _isFavorite; }
            // Raises the change even when the value is unchanged, then runs
            // IsFavoriteChangedCommand with this item if it can execute; OnNext and
            // ToggleFavoriteAsync both set the flag through here, so those changes reach the
            // command.
            set
            {
                _isFavorite = value;
                RaisePropertyChanged("IsFavorite");
                if (IsFavoriteChangedCommand?.CanExecute(this) == true)
                {
                    IsFavoriteChangedCommand.Execute(this);
                }
            }
            
        }

        /// <summary>
        /// Public field with no initial value, so the assignment to IsFavorite in the constructor
        /// does not run it; an owner sets it afterwards.
        /// </summary>
        public ICommand<RecipeLightViewModel> IsFavoriteChangedCommand;

        public bool IsKitchenStory => RecipeData?.Creator == CreatorType.KitchenStories;

        public MatchType MatchType { get; }

        public ICommand ToggleFavoriteCommand => _toggleFavoriteCommand ?? (_toggleFavoriteCommand = new RelayCommand(ToggleFavorite));

        public RecipeLightViewModel(RecipeLight recipe, IPluralizer pluralizer, IRecipesService recipesService, int? index = null, MatchType type = MatchType.None)
        {
            if (pluralizer == null)
                throw new ArgumentNullException(nameof(pluralizer));
            
            _index = index;
            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));

            RecipeData = recipe ?? throw new ArgumentNullException(nameof(recipe));

            // A null IsFavorite on the data counts as not favorite.
            IsFavorite = RecipeData.IsFavorite ?? false;

            MatchType = type;

            // Durations must not be null. Only the first Overall entry is used. For example,
            // the value 5 with unit minute shows "5 " followed by the pluralizer's form for 5.
            var overallDuration = recipe.Durations.FirstOrDefault(d => d.DurationType == DurationType.Overall);
            if (overallDuration != null)
            {
                OverallDurationText = $"{overallDuration.Value} {pluralizer.PluralFormFor(overallDuration.Value, overallDuration.Unit)}";
                HasOverallDuration = true;
            }
            else
            {
                // Without an Overall duration the text is empty and HasOverallDuration is false.
                OverallDurationText = string.Empty;
                HasOverallDuration = false;
            }

            _subscription = ViewModelObservable.Instance.Subscribe(this);
        }

        private void ToggleFavorite(object obj)
        {
            // Starts the toggle without awaiting it; exceptions thrown inside the try block of
            // ToggleFavoriteAsync are logged there.
            ToggleFavoriteAsync().ConfigureAwait(false);
        }

        private async Task ToggleFavoriteAsync()
        {
            try
            {
                // Logged-out users are sent to onboarding and the flag stays as it is.
                if (!GlobalAppContext.Instance.UserLoggedIn)
                {
                    GlobalAppContext.Instance.AppCallbackService.RequestOnboarding();
                    return;
                }
                // The service call comes before the flip, so if it throws, the catch logs it and
                // IsFavorite keeps its old value.
                if (IsFavorite)
                {
                    await _recipesService.DeleteFavoriteAsync(RecipeData.Id);
                }
                else
                {
                    await _recipesService.AddFavoriteAsync(RecipeData.Id);
                }
                IsFavorite = !IsFavorite;
                // Broadcasts after the flip so observers read the new value.
                ViewModelObservable.Instance.ItemChanged(this);
            }
            catch (Exception ex)
            {
                LogService.Instance.Log(GetType().Name, ex.Message);
                LogService.Instance.Log(GetType().Name, ex.StackTrace);
            }
        }

        /// <inheritdoc />
        public void OnCompleted()
        {
        }

        /// <inheritdoc />
        public void OnError(Exception error)
        {
        }

        /// <inheritdoc />
        public void OnNext(object value)
        {
            // The reference check stops this item from reacting to its own broadcast.
            if (this == value) return;

            var detailViewModel = value as RecipesDetailViewModel;
            var otherListItemViewModel = value as RecipeLightViewModel;

            // Copies the flag from a detail or other list view model with the same recipe id;
            // other value types are ignored.
            if (detailViewModel != null)
            {
                if (detailViewModel.Recipe?.Id == RecipeData.Id)
                {
                    IsFavorite = detailViewModel.IsFavorite;
                }
            }
            else if (otherListItemViewModel != null)
            {
                if (otherListItemViewModel.RecipeData?.Id == RecipeData.Id)
                {
                    IsFavorite = otherListItemViewModel.IsFavorite;
                }
            }
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            // Ends the subscription so OnNext stops being called; clearing the field makes a
            // second Dispose skip this step.
            _subscription?.Dispose();
            _subscription = null;

            base.Dispose();
        }
    }
}

/*
 * Presents the top of a recipe page: title, image, main tag, video and rating counts, spanning the
 * full width. Playback goes through the recipes module's video player service. A rating chosen by
 * the user is sent to the recipes service. Once the service reports success, UpdateLocalRating
 * moves the user's vote from the old star count to the new one and sets the success message.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Torrito.Application.Base;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Core.ComponentModel;
using Torrito.Core.ObjectModel;
using Torrito.Core.Recipes.Services;
using Torrito.Core.Style.Model;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    using Torrito.Core.Model.Model.RecipesModels;

    public class HeaderRecipeViewModel : PropertyChangedBase, IColumnPreferring
    {
        /// <summary>
        /// Used only to send the user's rating for the recipe id held in _recipeId.
        /// </summary>
        private readonly IRecipesService _recipesService;
        private readonly string _recipeId;

        /// <summary>
        /// Localized from a fixed resource key on each read, as are the next three properties.
        /// </summary>
        public string IosSingleRatingsString => "APP__RECIPES_RATE_RECIPE_AMOUNT_SINGLE__INFO".Localize();
        public string IosMultipleRatingString => "APP__RECIPES_RATE_RECIPE_AMOUNT__INFO".Localize();
        public string RatingPopupTitle => "APP__RECIPES_RATE_RECIPE_HEADER__INFO".Localize();

        public string RatingPopupNotificationMessage => "APP__RECIPES_RATE_RECIPE_HINT__INFO".Localize();
        private Rating _rating;
        private string _ratingPopupSuccess;
        private int? _ratingOfCurrentUser;

        #region Properties

        public string Title { get; private set; }

        public Uri Image { get; private set; }

        public bool HasMainTag { get; private set; }

        public string MainTagName { get; private set; }

        public HexColor MainTagColor { get; private set; }

        public int PreferredColumn => 0;

        public bool PrefersFullSpan => true;

        public bool IsKitchenStory { get; }

        public bool HasVideo => RecipeVideo != null;

        public RecipeVideo RecipeVideo { get; }

        public Rating Rating { get => _rating;  set { _rating = value; RaisePropertyChanged(nameof(Rating)); } }

        public string RatingPopupSuccess { get => _ratingPopupSuccess;  set { _ratingPopupSuccess = value; RaisePropertyChanged(nameof(RatingPopupSuccess)); } }

        public int? RatingOfCurrentUser { get => _ratingOfCurrentUser;  set { _ratingOfCurrentUser = value; RaisePropertyChanged(nameof(RatingOfCurrentUser)); } }
        #endregion

        public HeaderRecipeViewModel(Recipe recipe, IRecipesService recipesService)
        {
            if (recipe == null)
            {
                throw new ArgumentNullException(nameof(recipe));
            }

            _recipesService = recipesService ?? throw new ArgumentNullException(nameof(recipesService));

            _recipeId = recipe.Id;

            Title = recipe.Title;
            Image = recipe.Image;
            // True only when the creator is CreatorType.KitchenStories.
            IsKitchenStory = recipe.Creator == CreatorType.KitchenStories;

            // The first entry of Videos that is a RecipeVideo; null when Videos is null or holds
            // none, which makes HasVideo false and playback a no-op.
            RecipeVideo = recipe.Videos?.FirstOrDefault(v => v is RecipeVideo) as RecipeVideo;
            RatingOfCurrentUser = recipe.RatingOfCurrentUser;
            Rating = recipe.Rating;

            // Only a CommonTag main tag yields a name and color; any other tag, or none, leaves
            // HasMainTag false with name and color unset.
            if (recipe.MainTag is CommonTag mainTag)
            {
                HasMainTag = true;

                MainTagName = mainTag.Name;
                MainTagColor = mainTag.Color;
            }
            else
            {
                HasMainTag = false;
            }
        }

        #region StartPlayback Command

        RelayCommand _startPlaybackCommand;

        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        public ICommand StartPlaybackCommand => _startPlaybackCommand ?? (_startPlaybackCommand = new RelayCommand(DoStartPlayback));

        void DoStartPlayback(object obj)
        {
            if (!HasVideo)
            {
                return;
            }

            ModuleRegistry.Instance.GetEntry<RecipesModule>()
                                   .VideoPlayerService
                                   .StartPlaybackForVideoUri(RecipeVideo.VideoUri);
            
        }

        #endregion

        #region UpdateRatingCommand

        private RelayCommand<object> _updateRatingCommand;

        public ICommand<object> UpdateRatingCommand => _updateRatingCommand ?? (_updateRatingCommand = new RelayCommand<object>(OnHandleUpdateRatingCommand));


        /// <summary>
        /// The parameter is unboxed with an int cast, so it must hold an int. Local counts change
        /// only when the service's task result is true.
        /// </summary>
        private void OnHandleUpdateRatingCommand(object rating)
        {
            _recipesService.UpdateUsersRatingForRecipeAsync(_recipeId, (int)rating)
                .ContinueWith(task =>
                {
                    var ex = task.Exception;
                    if (task.Result)
                    {
                        UpdateLocalRating((int)rating);
                    }

                }).ConfigureAwait(false);
        }

        /// <summary>
        /// Removes the previous vote, then adds the new one: counts (2,0,5,1,0) with a previous
        /// vote of 3 and a new vote of 5 become (2,0,4,1,0), then (2,0,4,1,1). With no previous
        /// vote the value 0 matches no star, so nothing is removed.
        /// </summary>
        public void UpdateLocalRating(int newRating)
        {
            var lastRating = GetNewRating(Rating, RatingOfCurrentUser.GetValueOrDefault(), -1);
            // Sets the success text to the localized hint message.
            RatingPopupSuccess = RatingPopupNotificationMessage;
            Rating = GetNewRating(lastRating, newRating, +1);
            RatingOfCurrentUser = newRating;
        }


        /// <summary>
        /// Copies the five counts and changes only the one matching usersRating by direction; any
        /// value outside 1 to 5 returns an unchanged copy.
        /// </summary>
        private Rating GetNewRating(Rating rating, int usersRating, int direction)
        {
            var rating1 = rating.One;
            var rating2 = rating.Two;
            var rating3 = rating.Three;
            var rating4 = rating.Four;
            var rating5 = rating.Five;

            switch (usersRating)
            {
                case 1:
                    rating1 = AddOrSubtract(rating1, direction);
                    break;
                case 2:
                    rating2 = AddOrSubtract(rating2, direction);
                    break;
                case 3:
                    rating3 = AddOrSubtract(rating3, direction);
                    break;
                case 4:
                    rating4 = AddOrSubtract(rating4, direction);
                    break;
                case 5:
                    rating5 = AddOrSubtract(rating5, direction);
                    break;
            }
            return new Rating(rating1, rating2, rating3, rating4, rating5);
        }

        /// <summary>
        /// Subtracting from 0 stays at 0 instead of wrapping: (0, -1) gives 0, (3, -1) gives 2 and
        /// (3, +1) gives 4.
        /// </summary>
        private uint AddOrSubtract(uint oldValue, int direction)
        {
            return (direction < 0) && oldValue == 0 ? 0 : (uint)(oldValue + direction);
        }
        #endregion

    }
}

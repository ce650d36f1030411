/*
 * Wraps one video for a list, either as part of a recipe detail, with an index deciding its
 * column, or as a how-to video. Its playback command hands the video's URI to the recipes module's
 * video player service.
 */
using System;
using System.Windows.Input;
using Torrito.Application.Base;
using Torrito.Application.Base.Interfaces;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;
using Torrito.Core.ObjectModel;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class VideoItemViewModel : PropertyChangedBase, IColumnPreferring
    {
        readonly int _index;

        public enum ContentType
        {
            RecipeDetail,
            HowToVideo
        }

        public ContentType CurrentContentType { get; } 

        /// <summary>
        /// Even indexes go to column 0 and odd ones to column 1, so index 3 gives 1; the how-to
        /// constructor leaves the index at 0.
        /// </summary>
        public int PreferredColumn => _index % 2;

        public bool PrefersFullSpan => false;

        public BaseVideo Video { get; }

        public VideoItemViewModel(BaseVideo video, int index)
        {
            // Both constructors reject a null video, which lets playback read Video without a
            // check.
            if (video == null)
            {
                throw new ArgumentNullException(nameof(video));
            }

            _index = index;

            Video = video;
            CurrentContentType = ContentType.RecipeDetail;
        }

        public VideoItemViewModel(BaseVideo video)
        {
            if (video == null)
            {
                throw new ArgumentNullException(nameof(video));
            }

            Video = video;
            CurrentContentType = ContentType.HowToVideo;
        }

        #region Start Playback Command

        ICommand _startPlaybackCommand;

        /// <summary>
        /// Created on first read and reused afterwards.
        /// </summary>
        public ICommand StartPlaybackCommand => _startPlaybackCommand ??
                                               (_startPlaybackCommand = new RelayCommand(DoStartPlayback));

        void DoStartPlayback(object parameter)
        {
            ModuleRegistry.Instance.GetEntry<RecipesModule>()
                          .VideoPlayerService
                          .StartPlaybackForVideoUri(Video.VideoUri);
        }
        #endregion
    }
}

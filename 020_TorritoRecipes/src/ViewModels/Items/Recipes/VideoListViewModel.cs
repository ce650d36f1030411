/*
 * Turns a sequence of videos into an observable collection of video items, spanning the full
 * width.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.ObjectModel;
using Torrito.Core.ComponentModel;
using Torrito.Core.Model.Model.RecipesModels;

namespace Torrito.Recipes.ViewModels.Items.Recipes
{
    public class VideoListViewModel : PropertyChangedBase, IColumnPreferring
    {
        public ObservableRangeCollection<VideoItemViewModel> Videos { get; }

        public int PreferredColumn => 0;

        public bool PrefersFullSpan => true;

        public VideoListViewModel(IEnumerable<BaseVideo> videos)
        {
            if (videos == null)
            {
                throw new ArgumentNullException(nameof(videos));
            }

            // Select passes each video's position as the index, so items alternate columns 0, 1, 0
            // and so on. A null sequence throws here, and a null video in it throws from the
            // item's constructor.
            Videos = new ObservableRangeCollection<VideoItemViewModel>(videos.Select(NewVideoItemViewModel));
        }

        /// <summary>
        /// Its (video, index) signature matches Select's indexed form, which is how it receives the
        /// position.
        /// </summary>
        private VideoItemViewModel NewVideoItemViewModel(BaseVideo video, int index)
        {
            return new VideoItemViewModel(video, index);
        }
    }
}

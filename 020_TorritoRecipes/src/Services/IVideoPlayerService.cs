using System;
using System.Threading.Tasks;

namespace Torrito.Recipes.Services
{
    /// <summary>
    /// The URI must point at a video the platform player can open.
    /// </summary>
    public interface IVideoPlayerService
    {
        /// <summary>
        /// Platform specific implementation to start playback for given uri
        /// </summary>
        Task StartPlaybackForVideoUri(Uri videoUri);
    }
}

using System;
using System.Threading.Tasks;

namespace Torrito.Application.Base.StatedLoading
{
    /// <summary>
    /// Loads the content of a screen and tells whether the loaded content holds anything.
    /// </summary>
    public interface IContentLoader<T>
    {
        Task<T> LoadContentAsync();

        bool HasContent(T content);

        /// <summary>
        /// Set by the view model that uses the loader: a loader that changes the content it handed
        /// out reports the view model's new load state through it.
        /// </summary>
        Action<ReadOnlyLoadState> LoadStateChanged { get; set; }
    }
}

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
    }
}

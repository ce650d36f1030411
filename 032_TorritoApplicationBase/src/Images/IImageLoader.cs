namespace Torrito.Application.Base.Images
{
    /// <summary>
    /// Loads images into views of the platform's image view type.
    /// </summary>
    public interface IImageLoader<TView>
    {
    }
}

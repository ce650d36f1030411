namespace Torrito.Application.Base.Services
{
    /// <summary>The app's version information (set by the platform).</summary>
    public interface IVersionService
    {
    }
}

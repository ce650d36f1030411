namespace Torrito.Application.Base.Services
{
    /// <summary>The "what's new" information of the app (set by the platform).</summary>
    public interface IWhatsNewService
    {
    }
}

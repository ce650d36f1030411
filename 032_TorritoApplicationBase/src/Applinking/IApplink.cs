namespace Torrito.Application.Base.Applinking
{
    /// <summary>A link into the app that a module handles.</summary>
    public interface IApplink
    {
    }
}

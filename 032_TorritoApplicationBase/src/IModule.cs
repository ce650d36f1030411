namespace Torrito.Application.Base
{
    /// <summary>
    /// A feature module of the app (appliances, order, service, settings, ...) shown as a navigation entry.
    /// </summary>
    public interface IModule
    {
        string Icon { get; }

        string Title { get; }

        int BadgeCount { get; }

        void ClearUserRelatedData();
    }
}

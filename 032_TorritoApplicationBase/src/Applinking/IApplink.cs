namespace Torrito.Application.Base.Applinking
{
    /// <summary>
    /// A link into the app (from a push message or a web page) that a module handles.
    /// </summary>
    public interface IApplink
    {
        /// <summary>
        /// The name of the link's action, matched case-insensitively.
        /// </summary>
        string Action { get; }

        /// <summary>
        /// Handles the link; false when it could not be handled.
        /// </summary>
        bool Execute(object payload);
    }
}

namespace Torrito.Application.Base.Enums
{
    /// <summary>
    /// The variant of the app that runs: the home app or the professional (PRO) app.
    /// </summary>
    public enum ApplicationGestalt
    {
        Application_Home,
        Application_Pro
    }
}

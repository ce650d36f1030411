namespace Torrito.Application.Base.Enums
{
    /// <summary>
    /// The visual theme the app uses.
    /// </summary>
    public enum ThemeEnum
    {
        Torrito_Home,
        Torrito_Pro
    }
}

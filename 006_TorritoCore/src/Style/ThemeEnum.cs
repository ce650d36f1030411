namespace Torrito.Core.Style
{
    /// <summary>
    /// The themes an application can run in.
    /// </summary>
    public enum ThemeEnum
    {
        Brand,
        Torrito_Pro
    }
}

namespace Torrito.Core.Style
{
    /// <summary>
    /// The platforms a theme is kept for.
    /// </summary>
    public enum PlatformEnum
    {
        Droid
    }
}

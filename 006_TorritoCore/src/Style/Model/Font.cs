namespace Torrito.Core.Style.Model
{
    /// <summary>
    /// A font of a theme.
    /// </summary>
    public class Font
    {
    }
}

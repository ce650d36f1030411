namespace Torrito.Core.Style.Model
{
    /// <summary>
    /// Key of a theme's Font entries; the theme definition names the values it uses.
    /// </summary>
    public enum FontEnum
    {
    }
}

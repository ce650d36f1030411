namespace Torrito.Core.Style.Model
{
    /// <summary>
    /// Key of a theme's Style entries; the theme definition names the values it uses.
    /// </summary>
    public enum StyleEnum
    {
    }
}

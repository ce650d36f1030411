namespace Torrito.Core.Style.Model
{
    /// <summary>
    /// Key of a theme's Color entries; the theme definition names the values it uses.
    /// </summary>
    public enum ColorEnum
    {
    }
}

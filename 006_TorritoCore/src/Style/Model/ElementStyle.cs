namespace Torrito.Core.Style.Model
{
    /// <summary>
    /// The style of one kind of view element in a theme.
    /// </summary>
    public class ElementStyle
    {
    }
}

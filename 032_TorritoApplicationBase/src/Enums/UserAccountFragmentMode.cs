namespace Torrito.Application.Base.Enums
{
    /// <summary>
    /// How the user account screen is opened.
    /// </summary>
    public enum UserAccountFragmentMode
    {
        Normal
    }
}

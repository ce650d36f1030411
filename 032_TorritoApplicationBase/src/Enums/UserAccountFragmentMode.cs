namespace Torrito.Application.Base.Enums
{
    /// <summary>
    /// How the user account screen is opened.
    /// </summary>
    public enum UserAccountFragmentMode
    {
        /// <summary>The signed-in user's own data, from the settings.</summary>
        Normal,

        /// <summary>A new user signs up, from the login screen.</summary>
        SignUp
    }
}

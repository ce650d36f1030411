namespace Torrito.UserAccount.Enums
{
    /// <summary>
    /// Lists the available form types.
    /// </summary>
    public enum UserFormLayoutModeEnum
    {
        /// <summary>
        /// The form is used to display a user details without ability to edit them.
        /// </summary>
        View = 0,

        /// <summary>
        /// The form is used to edit a user's details.
        /// </summary>
        Edit = 1,

        /// <summary>
        /// The form is used to register new user.
        /// </summary>
        Register = 2,

        // The names the form's views use for the same modes.
        READ_ONLY = View,
        MY_DATA = Edit,
        CREATE_NEW = Register
    }
}

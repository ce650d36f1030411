namespace Torrito.Core.Cloud.DataModels
{
    /// <summary>
    /// Contains all metadata that are needed for the user account creation/edit form.
    /// </summary>
    public class UserFormMeta
    {
        public string CreateTitle { get; set; }
        public string EditTitle { get; set; }
        public string CreateButton { get; set; }
        public string PasswordSwitchTitle { get; set; }
    }
}

namespace Torrito.Application.Base.Enums
{
    /// <summary>
    /// The place in a web page that a web view scrolls to.
    /// </summary>
    public enum AnchorTypeEnum
    {
        UserAccount,
        FirmwareInfoLog
    }
}

namespace Torrito.Application.Base.Services
{
    /// <summary>
    /// The user's app settings.
    /// </summary>
    public interface ISettingsService
    {
        bool ShowDemoMode { get; set; }

        bool CookmodeEnabled { get; set; }

        bool? ShowroomModeEnabled { get; set; }
    }
}

namespace Torrito.Application.Base.ViewModels
{
    /// <summary>
    /// An information screen: image, title and subtitle (localization keys).
    /// </summary>
    public class InfoViewModel : ViewModelBase
    {
        public string TitleText { get; set; }

        public string SubtitleText { get; set; }

        public string Image { get; set; }

        public string IconAccessibilityIdentifier { get; set; }

        public string TitleAccessibilityIdentifier { get; set; }
    }
}

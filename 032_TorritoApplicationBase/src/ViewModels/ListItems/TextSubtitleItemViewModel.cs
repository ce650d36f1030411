using Torrito.Core.ComponentModel;

namespace Torrito.Application.Base.ViewModels.ListItems
{
    /// <summary>A list row that shows a text with a subtitle below it.</summary>
    public class TextSubtitleItemViewModel : PropertyChangedBase
    {
        public TextSubtitleItemViewModel(string text, string subtitle)
        {
            Text = text;
            Subtitle = subtitle;
        }

        public string Text { get; }

        public string Subtitle { get; }
    }
}

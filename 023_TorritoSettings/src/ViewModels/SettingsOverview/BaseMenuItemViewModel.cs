using Torrito.Application.Base.Interfaces;
using Torrito.Application.Base.ViewModels;
using static Torrito.Application.Base.StringLocalizationExtensions.StringLocalizationExtensions;

namespace Torrito.Settings.ViewModels.SettingsOverview
{
    public class BaseMenuItemViewModel : ViewModelBase, IColumnPreferring
    {
        /// <summary>
        /// Title raises change notification through SetProperty, while the auto-properties below do
        /// not.
        /// </summary>
        string _title;

        public SettingItem SettingItem { get; set; }

        public string AccessibilityIdentifier { get; set; }

        /// <summary>
        /// Title for base item
        /// </summary>
        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        /// <summary>
        /// visibility - default always visible
        /// </summary>
        public bool Visible { get; set; } = true;

        /// <summary>
        /// Button text of the error screen that a menu row opens.
        /// </summary>
        public string CancelButtonText => Localize("APP__BUTTON_CANCEL");

        /// <see cref="IColumnPreferring.PreferredColumn"/>
        public virtual int PreferredColumn { get; set; }

        /// <see cref="IColumnPreferring.PrefersFullSpan"/>
        public virtual bool PrefersFullSpan { get; set; } = true;
    }
}

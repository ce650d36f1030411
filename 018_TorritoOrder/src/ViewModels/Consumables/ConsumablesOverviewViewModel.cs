/*
 * Loads the consumables rows through IConsumableProviderService and keeps each header's check box
 * in step with its rows. Content is a flat list in which a section is a header followed by
 * consecutive ConsumableViewModel rows, and both directions of syncing rely on that layout. Every
 * header and row runs the single _checkedChangedCommand. When OnCheckedChanged updates other
 * items, it passes informOther false so those changes don't run the command again.
 * ActionButtonEnabled is computed from the checked rows and announced again after loading and
 * after every change.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.StatedLoading;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.DataModels;
using Torrito.Core.ObjectModel;
using Torrito.Core.PlatformDependent.Interfaces;
using Torrito.Order.Services;
using Torrito.Telemetry;

namespace Torrito.Order.ViewModels.Consumables
{
    /// <summary>
    /// The consumables of the user's appliances; checked rows are what goes to the order.
    /// A header with a check box selects or clears the rows below it, up to the next header.
    /// </summary>
    public class ConsumablesOverviewViewModel : BaseContentLoadingViewModel<ObservableRangeCollection<INotifyPropertyChanged>>
    {
        readonly IConsumableProviderService _consumableProviderService;
        readonly IShopService _shopService;
        readonly ICountryDetailsRepository _countryDetailsRepository;
        readonly ISessionStore _sessionStore;
        readonly ITelemetryService _telemetryService;
        /// <summary>
        /// This command is created here and reaches every row through the provider, so every check
        /// box change ends in OnCheckedChanged.
        /// </summary>
        readonly ICommand _checkedChangedCommand;

        public ConsumablesOverviewViewModel(IConsumableProviderService consumableProviderService,
                                            IShopService shopService,
                                            ICountryDetailsRepository countryDetailsRepository,
                                            ISessionStore sessionStore,
                                            ITelemetryService telemetryService)
        {
            _consumableProviderService = consumableProviderService;
            _shopService = shopService;
            _countryDetailsRepository = countryDetailsRepository;
            _sessionStore = sessionStore;
            _telemetryService = telemetryService;
            _checkedChangedCommand = new RelayCommand(OnCheckedChanged);
        }

        public string AppShopHeaderTitleInfo => "APP__SHOP_HEADER_TITLE__INFO".Localize();

        public string AppShopDescriptionInfo => "APP__SHOP_DESCRIPTION__INFO".Localize();

        public string AppNote => "APP__SHOP_NOTE__INFO".Localize();

        public string AppShopMvpFillLevelsButtonLabelInfo => "APP__SHOP_MVP_FILL_LEVELS_BUTTON_ORDER_PRODUCTS__INFO".Localize();

        /// <summary>
        /// The web shop's address for the user's country, a localized text.
        /// </summary>
        public string WebShopURl => "APP__SHOP_WEBSHOP_URL__INFO".Localize();

        /// <summary>
        /// The products of the checked rows.
        /// </summary>
        public IList<ProductListItem> SelectedItems =>
            Content?.OfType<ConsumableViewModel>().Where(c => c.IsChecked).Select(c => c.Product).ToList() ?? new List<ProductListItem>();

        /// <summary>
        /// SelectedItems is rebuilt on each read and has no backing field, so the view learns of
        /// changes only through the explicit OnPropertyChanged calls below.
        /// </summary>
        public bool ActionButtonEnabled => SelectedItems.Count > 0;

        public void TrackScreen()
        {
            _telemetryService?.SendScreenView("Consumables overview");
        }

        protected override IContentLoader<ObservableRangeCollection<INotifyPropertyChanged>> CreateContentLoader()
        {
            return new EnumerableContentLoader<INotifyPropertyChanged>(LoadItemsAsync);
        }

        async Task<IEnumerable<INotifyPropertyChanged>> LoadItemsAsync()
        {
            // ConfigureAwait(false) lets the cast and return continue off the calling thread.
            var items = await _consumableProviderService.GetConsumables(_checkedChangedCommand).ConfigureAwait(false);
            return items.Cast<INotifyPropertyChanged>();
        }

        public override async Task LoadContentAsync()
        {
            await base.LoadContentAsync();
            // Rows can start checked because of low fill levels, so the button state is announced
            // once the content has arrived.
            OnPropertyChanged(nameof(ActionButtonEnabled));
        }

        void OnCheckedChanged(object sender)
        {
            // A list snapshot is taken so that IndexOf and Skip can work on positions. With no
            // content it is empty, and only the button update runs.
            var items = Content?.ToList() ?? new List<INotifyPropertyChanged>();
            if (sender is ConsumableHeaderWithCheckboxViewModel header)
            {
                // The header's rows are the consecutive ConsumableViewModel items right after it,
                // and TakeWhile stops at the next header. For example, toggling H1 in [H1, A, B,
                // H2, C] sets only A and B. Passing false keeps each row from running the command
                // again.
                foreach (var consumable in items.Skip(items.IndexOf(header) + 1).TakeWhile(i => i is ConsumableViewModel).Cast<ConsumableViewModel>())
                {
                    consumable.SetChecked(header.IsChecked, false);
                }
            }
            else if (sender is ConsumableViewModel consumable)
            {
                // The header shows whether all rows of its section are checked.
                var index = items.IndexOf(consumable);
                // The section header is the last header before the row; for C in [H1, A, B, H2,
                // C], that is H2.
                var sectionHeader = items.Take(index).OfType<ConsumableHeaderWithCheckboxViewModel>().LastOrDefault();
                if (sectionHeader != null)
                {
                    var section = items.Skip(items.IndexOf(sectionHeader) + 1).TakeWhile(i => i is ConsumableViewModel).Cast<ConsumableViewModel>();
                    // The header is checked only when every row of its section is, so one
                    // unchecked row clears it. Passing false stops the header from running the
                    // command, which would otherwise push its new state back onto every row of the
                    // section.
                    sectionHeader.SetChecked(section.All(c => c.IsChecked), false);
                }
            }

            // This runs for header and row changes alike, after the syncing above, so the
            // announced state matches the final selection.
            OnPropertyChanged(nameof(ActionButtonEnabled));
        }
    }
}

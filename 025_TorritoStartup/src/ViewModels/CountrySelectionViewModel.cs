/*
 * Loads the selectable countries from the country repository, gives each a localized display name,
 * sorts them and publishes them as a bindable collection, and stores or restores the chosen
 * country code through the same repository. When the device is offline the load is not attempted;
 * the base view model's no-network event is raised instead, with the load method passed along for
 * a retry. GetSelectedCountryIndexAsync searches CountryNames, so it only finds a match after
 * GetCountryListAsync has filled the list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Exceptions;
using Torrito.Core.Model.DataModels;
using System.Linq;
using Torrito.Core.Cloud.Interfaces;
using System.Collections.ObjectModel;

namespace Torrito.Startup.ViewModels
{
    public class CountrySelectionViewModel : ViewModelBase
    {
        /// <summary>
        /// Carries the exception's localized message; only BaseException failures reach this event.
        /// </summary>
        public event EventHandler<string> LoadingCountryListFailed;

        /// <summary>
        /// Starts empty rather than null, so bindings and the index lookup work before the first
        /// load.
        /// </summary>
        ObservableCollection<Country> _countryNames = new ObservableCollection<Country>();
        public ObservableCollection<Country> CountryNames
        {
            get
            {
                return _countryNames;
            }
            set
            {
                SetProperty(ref _countryNames, value);
            }
        }

        string _selectedCountryCode;
        public string SelectedCountryCode
        {
            get
            {
                return _selectedCountryCode;
            }
            set
            {
                SetProperty(ref _selectedCountryCode, value);
            }
        }

        public string PageTitle
        {
            get { return "APP__START_SIGN_IN_SELECT_COUNTRY_NAV_TITLE_LABEL__INFO".Localize(); }
        }

        public string SectionHeaderTitle
        {
            get { return "APP__START_SIGN_IN_SELECT_COUNTRY_NAV_TITLE_LABEL__INFO".Localize(); }
        }
        ISignUpService _signUpService;
        IConnectivity _connectivity;
        readonly ICountryDetailsRepository _countryDetailsRepository;

        public CountrySelectionViewModel(ISignUpService signUpService,
                                         ICountryDetailsRepository countryDetailsRepository,
                                         IConnectivity connectivity) : base(null)
        {
            _signUpService = signUpService;
            _countryDetailsRepository = countryDetailsRepository;
            _connectivity = connectivity;
        }

        /// <summary>
        /// The property is set before the save is awaited, so listeners see the new code
        /// immediately.
        /// </summary>
        public async Task SetSelectedCountry(string country)
        {
            SelectedCountryCode = country;

            await _countryDetailsRepository.SaveSelectedCountry(country);
        }

        public async Task GetCountryListAsync()
        {
            if (!_connectivity.NetworkConnectionAvailable)
            {
                // Returns without touching the loading flags; the handler can rerun this method
                // through RetryLoadingDataMethod.
                TriggerNoActiveNetworkConnectionEvent(this, new NoActiveNetworkConnectionEventArguments { RetryLoadingDataMethod = GetCountryListAsync, NavigateBack = NavigateBackModeEnum.NavigateToPreviousPage });
                return;
            }

            try
            {
                IsDataLoaded = false;
                IsDataLoading = true;

                List<Country> countries = await _countryDetailsRepository.GetAvailableCountriesAsync();

                // Localized names are filled in before sorting, so they are already set when the
                // list is ordered.
                SetLocalizedCountryNames(countries);

                // List.Sort uses Country's default comparison.
                countries.Sort();

                // Assigning a new collection raises a single property change instead of one
                // notification per added item.
                CountryNames = new ObservableCollection<Country>(countries);

                IsDataLoading = false;
                IsDataLoaded = true;
            }
            catch (BaseException exception)
            {
                // Other exception types are not caught here and pass to the awaiting caller.
                IsDataLoaded = false;
                IsDataLoading = false;

                LoadingCountryListFailed?.Invoke(this, exception.LocalizedMessage);
            }
        }

        void SetLocalizedCountryNames(List<Country> countries)
        {
            foreach (var country in countries)
            {
                // The country code is inserted into Country.CountryNameLocalizedString, and the
                // whole result is uppercased before being used as the localization key, so a
                // lowercase code still yields an uppercase key.
                country.CountryNameLocalized = String.Format(Country.CountryNameLocalizedString, country.CountryCode).ToUpper().Localize();
            }
        }

        /// <summary>
        /// Also refreshes SelectedCountryCode from storage as a side effect.
        /// </summary>
        public async Task<int> GetSelectedCountryIndexAsync()
        {
            SelectedCountryCode = await _countryDetailsRepository.GetSelectedCountryAsync();

            if (String.IsNullOrEmpty(SelectedCountryCode))
            {
                return -1;
            }

            // The code match is case-sensitive; when no country matches, FirstOrDefault yields the
            // default value, which is not in the list, so IndexOf returns -1 just like the
            // no-selection case.
            return CountryNames.IndexOf(CountryNames.FirstOrDefault(c => c.CountryCode.Equals(SelectedCountryCode)));
        }
    }
}

/*
 * Builds a view model for the requested type. The account view model takes its services from the
 * GlobalAppContext singleton, the addresses view model takes none, and any other type yields null.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;

using Torrito.UserAccount.ViewModels;

namespace Torrito.UserAccount.Services
{
	public class UserAccountViewModelLocatorService : IViewModelLocatorService
	{
		public T CreateViewModelInstance<T>() where T : class, IViewModelBase
		{
			if (typeof(T) == typeof(UserAccountViewModel))
			{
				// Because T equals the constructed type in this branch, the "as T" cast never
				// yields null.
				return new UserAccountViewModel(
					GlobalAppContext.Instance.UserAccountLayoutService,
					GlobalAppContext.Instance.UserAccountDataService,
					GlobalAppContext.Instance.SignUpService,
					GlobalAppContext.Instance.CountryDetailsRepository,
					GlobalAppContext.Instance.Connectivity,
					GlobalAppContext.Instance.PlatformHelper,
					GlobalAppContext.Instance.MainThreadDispatcher,
					GlobalAppContext.Instance.SessionStore,
					GlobalAppContext.Instance.TelemetryService) as T;
			}
			else if (typeof(T) == typeof(UserAddressesViewModel))
			{
				return new UserAddressesViewModel() as T;
			}

			// Callers asking for any other view model type get null and must handle it.
			return null;
		}
	}
}

/*
 * Builds each requested order view model with services read from GlobalAppContext.Instance. Each
 * call creates a new instance, and the type check is exact, so a subclass of a listed view model
 * also gets null. The `as T` cast always succeeds, because each branch builds exactly T.
 */
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Order.ViewModels;
using Torrito.Order.ViewModels.Consumables;
using Torrito.Order.ViewModels.ForeignOrder.Contact;
using Torrito.Order.ViewModels.ForeignOrder.Done;

namespace Torrito.Order
{
    /// <summary>
    /// Creates the order screens' view models with the services of the global app context; any
    /// other type yields null.
    /// </summary>
    public class OrderViewModelLocator : IViewModelLocatorService
    {
        public T CreateViewModelInstance<T>() where T : class, IViewModelBase
        {
            // The context is read on every call, so each new view model gets the services the
            // context holds at that moment.
            var context = GlobalAppContext.Instance;
            if (typeof(T) == typeof(TabCountDetailViewModel))
            {
                return new TabCountDetailViewModel(context.MainThreadDispatcher, context.DeviceRepository, context.RestClient) as T;
            }

            if (typeof(T) == typeof(ForeignOrderViewModel))
            {
                return new ForeignOrderViewModel(context.PlatformServiceLocator.SerializationService) as T;
            }

            if (typeof(T) == typeof(ForeignOrderContactViewModel))
            {
                return new ForeignOrderContactViewModel(context.SessionStore, context.ShopService) as T;
            }

            if (typeof(T) == typeof(ForeignOrderDoneViewModel))
            {
                return new ForeignOrderDoneViewModel() as T;
            }

            // Any type not listed above gets null, including ConsumablesOverviewViewModel.
            return null;
        }
    }
}

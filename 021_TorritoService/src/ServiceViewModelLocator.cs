/*
 * Creates a new ServiceViewModel only when exactly that type is requested. Any other type,
 * including subclasses, yields null.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels.Interfaces;

namespace Torrito.Service
{
	public class ServiceViewModelLocator : IViewModelLocatorService
	{
		public T CreateViewModelInstance<T> () where T : class, IViewModelBase
		{
			if (typeof(T) == typeof(ServiceViewModel)) 
			{
				return new ServiceViewModel () as T;
			} 

			return null;
		}
	}
}

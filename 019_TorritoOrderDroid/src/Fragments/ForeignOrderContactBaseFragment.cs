/*
 * Gives foreign order contact fragments one shared parameterless constructor that hands a new
 * OrderViewModelLocator to BaseFragment, typed by the fragment's ViewModelBase subclass T.
 */
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Droid.Base.Adapters;
using Torrito.Application.Droid.Base.Fragments;
using Torrito.Order.ViewModels;
using Torrito.Order.Droid.Adapter;

namespace Torrito.Order.Droid.Fragments
{
    /// <summary>
    /// Base class for the foreign order contact fragments.
    /// </summary>
    public abstract class ForeignOrderContactBaseFragment<T> : BaseFragment<T> where T : ViewModelBase
    {
        public ForeignOrderContactBaseFragment()
            : base(new OrderViewModelLocator())
        {
        }
    }
}

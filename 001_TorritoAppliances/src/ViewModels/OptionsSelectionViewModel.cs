/*
 * Holds a bindable list of extra items of type T and hands a chosen value to the selection
 * callback given at construction. The base is built with the app-wide main thread dispatcher.
 * Extras and IsExtrasLoading raise change notifications through SetProperty, so a view can show a
 * loading state while the list is filled in.
 */
using System;
using System.Collections.Generic;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.Exceptions;

namespace Torrito.Appliances.ViewModels
{
    public class OptionsSelectionViewModel<T> : ViewModelBase, IExtrasSelectable<T> where T : struct, IComparable
    {
        #region Member

        private SelectionDelegate _selectDelegate;
        private List<ProgramExtraItemViewModel<T>> _extras;
        private bool _isExtrasLoading;

        #endregion

        #region Properties

        public IDeviceScheduler DeviceScheduler { get; private set; }

        public List<ProgramExtraItemViewModel<T>> Extras
        {
            get
            {
                return _extras;
            }
            set
            {
                SetProperty(ref _extras, value);
            }
        }

        #endregion

        #region Constructor

        public OptionsSelectionViewModel(SelectionDelegate selectDelegate, IDeviceScheduler deviceScheduler)
            : base(GlobalAppContext.Instance.MainThreadDispatcher)
        {
            _selectDelegate = selectDelegate;
            DeviceScheduler = deviceScheduler;
        }

        public delegate void SelectionDelegate(T select);

        #endregion

        public void SelectExtra(T selectedType)
        {
            try
            {
                // A CommunicationException thrown by the callback is caught and dropped, so the
                // caller gets no error for it. Any other exception still reaches the caller.
                _selectDelegate(selectedType);
            }
            catch (CommunicationException)
            {
            }
        }

        public bool IsExtrasLoading
        {
            get { return _isExtrasLoading; }
            set
            {
                SetProperty(ref _isExtrasLoading, value);
            }
        }
    }
}

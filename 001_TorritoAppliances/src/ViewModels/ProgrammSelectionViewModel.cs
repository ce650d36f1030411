/*
 * Base view model for choosing a program for one device. It holds the list of item view models to
 * bind, localized header texts and a selection callback, and subclasses supply the per-position
 * program translations. The constructor either keeps an empty item collection or takes a copy of
 * the preset items. Selecting an item, either directly by value or through an item view model,
 * passes the program identifier to the callback given at construction.
 */
#region import
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Cloud.DataModels.Device;
using Torrito.Core.Cloud.Interfaces;
#endregion

namespace Torrito.Appliances.ViewModels
{
    public abstract class ProgrammSelectionViewModel<T>: ViewModelBase where T:struct, IComparable
    {
        /// <summary>
        /// Pairs a device with the callback to run on selection, matching two of the constructor's
        /// arguments.
        /// </summary>
        public class Bundle
        {
            public Device      SelectedDevice
            {
                get; set;
            }
            public SelectionDelegate SelectionDelegate
            {
                get;
                set;
            }
            public Bundle (Device device, SelectionDelegate del)
            {
                SelectedDevice = device;
                SelectionDelegate = del;
            }
        }
        #region fields
        IRestClient _restClient;
        protected SelectionDelegate _selectDelegate;
        #endregion
        #region properties

        public List<T> PossibleProgramms { get; private set; }

        public abstract string GetProgrammIdInfoTranslation (int posProgramm);

        public abstract string GetProgrammIdTranslation (int posProgramm);

        public Device CurrentDevice { get; private set; }
        #endregion

        #region addTevice 
        public string NavigationTitle
        {
            get { return "APP__PROGRAMM".Localize ();}
        }

        public string SearchHeader
        {
            get { return "APP__PROGRAM_LIST_SEARCH_FOR_PROGRAM__INFO".Localize (); }
        }

        public string AssistentHeader
        {
            get { return "APP__ASSISTANT_OVERVIEW_TITLE__INFO".Localize (); }
        }
        #endregion

        #region ViewModels for Binding

        ObservableCollection<ProgrammSelectionItemViewModel<T>> _itemviewModels= new ObservableCollection<ProgrammSelectionItemViewModel<T>> ();
        #endregion

        protected ProgrammSelectionViewModel (IMainThreadDispatcher mainThreadDispatcher, IRestClient client, Device device, SelectionDelegate selDelegate, List<ProgrammSelectionItemViewModel<T>> presetItems)
            :base (mainThreadDispatcher)
        {
            _selectDelegate = selDelegate;
            _restClient = client;
            CurrentDevice = device;

            // A null or empty preset list leaves the empty collection from the field initializer
            // in place, so ItemViewModels is not null after construction.
            if (presetItems!=null && presetItems.Count>0)
            {
                ItemViewModels = new ObservableCollection<ProgrammSelectionItemViewModel<T>> (presetItems);
            }



        }

        public ObservableCollection<ProgrammSelectionItemViewModel<T>> ItemViewModels
        {
            get { return _itemviewModels; }
            set { SetProperty (ref _itemviewModels, value); }
        }

 

        #region events


        /// <summary>
        /// Receives the chosen program value; neither selection method below uses its bool result.
        /// </summary>
        public delegate bool SelectionDelegate(T select);

        public virtual void SelectItem(T selectedEnumValue)
        {
            _selectDelegate.Invoke (selectedEnumValue);
        }

        /// <summary>
        /// Takes the tapped item and forwards its ProgramId; the item and the stored delegate must
        /// both be non-null.
        /// </summary>
        public virtual void SelectedItem (ProgrammSelectionItemViewModel<T> index)            
        {
            _selectDelegate.Invoke(index.ProgramId);
        }
        #endregion

    }
}

/*
 * Holds the bindable state of one entry in a program selection list: the texts shown for it,
 * whether its info text and info icon are visible, and the identifier of type T that is passed on
 * when the entry is picked.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.ViewModels;
namespace Torrito.Appliances.ViewModels
{
    public class ProgrammSelectionItemViewModel<T> : ViewModelBase
    {
        private string _programText;

        public string ProgramText
        {
            get { return _programText; }
            set { SetProperty(ref _programText, value); }
        }

        private string _programInfoText;

        public string ProgramInfoText
        {
            get { return _programInfoText; }
            set { SetProperty(ref _programInfoText, value); }
        }

        private bool _showInfo;

        public bool ShowInfo
        {
            get { return _showInfo; }
            set { SetProperty(ref _showInfo, value); }
        }
        /// <summary>
        /// The info icon is visible by default, while ShowInfo starts false, so the detail text
        /// stays hidden until it is set.
        /// </summary>
        private bool _showInfoIcon =true;

        public bool ShowInfoIcon
        {
            get { return _showInfoIcon; }
            set { SetProperty(ref _showInfoIcon, value); }
        }

        private T _programId;
        public T ProgramId
        {
            get { return _programId; }
            set { SetProperty(ref _programId, value); }
        }

        public ProgrammSelectionItemViewModel(IMainThreadDispatcher mainThreadDispatcher)
            : base(mainThreadDispatcher)
        {

        }
    }


}

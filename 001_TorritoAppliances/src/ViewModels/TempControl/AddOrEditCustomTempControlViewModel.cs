/*
 * Form for adding or editing a user-defined temperature-control dish. InitItems must run first: it
 * picks add or edit mode from the id, loads the stored entry when editing, and builds a name,
 * level and timer item. Each item runs ValidateCommand whenever its value changes, and Validate
 * enables the action button only while every item is valid. The add-or-update command copies the
 * item values into the entry, writes it to the cache under its id, and then raises
 * CustomTempControlSaved on the main thread.
 */
using System;
using Torrito.Application.Base;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.Serialization;
using System.Threading.Tasks;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.ViewModels.TempControl.Items;
using Torrito.Core.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Torrito.Core.Model.Model;

namespace Torrito.Appliances.ViewModels.TempControl
{
    public class AddOrEditCustomTempControlViewModel : ViewModelBase
    {
        private readonly ICacheService _cacheService;
        private CustomTempControl _customTempControl;

        public string ActionBarButtonTitle
        {
            get
            {
                return IsEditing ? "APP__TEMPCONTROL_CUSTOM_EDIT".Localize() : "APP__TEMPCONTROL_CUSTOM_ADD_FOOD".Localize();
            }
        }

        public string Title
        {
            get
            {
                return IsEditing ? "APP__TEMPCONTROL_EDITFOOD_TITLE".Localize() : "APP__TEMPCONTROL_NEWFOOD_TITLE".Localize();
            }
        }

        private bool _isActionButtonEnabled;
        public bool IsActionButtonEnabled
        {
            get { return _isActionButtonEnabled; }
            set { SetProperty(ref _isActionButtonEnabled, value); }
        }
        private bool _isEditing;
        public bool IsEditing
        {
            get { return _isEditing; }
            private set
            {
                // Title and ActionBarButtonTitle are computed from IsEditing, so they are
                // re-announced only when the mode actually changes.
                if (SetProperty(ref _isEditing, value))
                {
                    OnPropertyChanged(nameof(Title));
                    OnPropertyChanged(nameof(ActionBarButtonTitle));
                }
            }
        }
        public event EventHandler CustomTempControlSaved;
        #region Properties
        public List<BaseCustomTempControlItemViewModel> Items { get; set; }
        private ICommand _addOrUpdateCommand;
        /// <summary>
        /// Commands are created lazily once and reused, so bindings always see the same instance.
        /// </summary>
        public ICommand AddOrUpdateCommand => _addOrUpdateCommand ?? (_addOrUpdateCommand = new RelayCommand(DoAddOrUpdate));
        private ICommand _validateCommand;

        public ICommand ValidateCommand => _validateCommand ?? (_validateCommand = new RelayCommand(Validate));
        #endregion Properties

        /// <summary>
        /// These texts are localized once when the view model is constructed.
        /// </summary>
        public string NameHint = "APP__TEMPCONTROL_NEWFOOD_NAME".Localize();
        public string PowerLevelText = "APP__TEMPCONTROL_NEWFOOD_LEVEL".Localize();
        public string TimerHint = "APP__TEMPCONTROL_NEWFOOD_TIME".Localize();
        public string AddIngredientText = "APP__TEMPCONTROL_CUSTOM_ADD_FOOD".Localize();

        public string CustomTimeMin = "APP__TEMPCONTROL_CUSTOM_TIME_MIN".Localize();
        public string SetTimer = "APP__TEMPCONTROL_ALARM_SET".Localize();
        public string CancelButtonText = "APP__ACTIONCONFIRMATION_BUTTON_CANCEL2__INFO".Localize();

        public AddOrEditCustomTempControlViewModel(ICacheService cacheService) : base(GlobalAppContext.Instance.MainThreadDispatcher)
        {
            _cacheService = cacheService ?? throw new ArgumentNullException(nameof(cacheService));
            // Keeps the button disabled until InitItems runs validation.
            IsActionButtonEnabled = false;
        }

        public async Task InitItems(string id = null)
        {
            // A null, empty or whitespace id means add mode.
            IsEditing = !string.IsNullOrWhiteSpace(id);

            if (IsEditing)
            {
                // If the cache returns null, the ?. and ?? 0 below fall back to an empty name and
                // zero values.
                _customTempControl = await _cacheService.GetObjectAsync<CustomTempControl>(id);
            }

            // Each item constructor sets Value, which executes ValidateCommand. On the first call
            // Items is still null at that point, so Validate yields false until the explicit
            // re-check below.
            Items = new List<BaseCustomTempControlItemViewModel>
            {
                new TempControlStringItemViewModel("APP__TEMPCONTROL_NEWFOOD_NAME".Localize(), "APP__TEMPCONTROL_NEWFOOD_NAME_PLACEHOLDER".Localize(), ValidateCommand, _customTempControl?.Text),
                new TempControlIntItemViewModel("APP__TEMPCONTROL_NEWFOOD_LEVEL".Localize(), ValidateCommand, _customTempControl?.Level ?? 0),
                new TempControlTimerItemViewModel("APP__TEMPCONTROL_NEWFOOD_TIME".Localize(), ValidateCommand, _customTempControl?.Time ?? 0)
            };
            
            // Items has no change notification of its own, so the new list is announced by hand.
            OnPropertyChanged(nameof(Items));
            // Validates once against the complete list to set the initial button state.
            ValidateCommand.Execute(null);
        }

        private void DoAddOrUpdate(object obj)
        {
            // Ignores the command while validation has the button disabled.
            if (!IsActionButtonEnabled)
            {
                return;
            }
            IsDataLoading = true;
            // The continuation does not run on the UI thread by itself, so completion is
            // marshalled through the dispatcher when one exists.
            AddOrUpdateAsync().ContinueWith(task =>
            {
                if (MainThreadDispatcher != null)
                {
                    MainThreadDispatcher.Invoke(() => HandleAddOrUpdateCompleted(task));
                }
                else
                {
                    HandleAddOrUpdateCompleted(task);
                }
            });
        }
        void HandleAddOrUpdateCompleted(Task task)
        {
            IsDataLoading = false;
            CustomTempControlSaved?.Invoke(this, EventArgs.Empty);
        }
        private async Task AddOrUpdateAsync()
        {
            // First throws if Items lacks one of the three kinds, so this needs a completed
            // InitItems.
            var textItemViewModel = Items.OfType<TempControlStringItemViewModel>().First();
            var powerLevelItemViewModel = Items.OfType<TempControlIntItemViewModel>().First();
            var timerItemViewModel = Items.OfType<TempControlTimerItemViewModel>().First();

            // Add mode creates a new Guid. Edit mode keeps the loaded id, so the write goes to the
            // same cache key.
            _customTempControl = _customTempControl ?? new CustomTempControl { Id = Guid.NewGuid() };

            _customTempControl.Text = textItemViewModel.Value;
            _customTempControl.Level = powerLevelItemViewModel.Value;
            _customTempControl.Time = timerItemViewModel.Value;

            await _cacheService.InsertObjectAsync(_customTempControl.Id.ToString(), _customTempControl);
        }

        private void Validate(object obj)
        {
            // A null Items counts as invalid because null == true is false.
            IsActionButtonEnabled = Items?.All(item => item.IsValid) == true;
        }
    }
}

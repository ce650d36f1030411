/*
 * Drives a coffee maker's drinks tab. It turns the appliance's possible programs into a paged grid
 * of drink items, enables each item from the appliance state, the shown messages and the current
 * program, and keeps a loading state up while it waits for the machine to switch on or unlock.
 * Appliance property changes reach _appliance_PropertyChanged, which dispatches to UpdatePrograms,
 * UpdateDrinksState or a SafetyStartupLock refresh. Every wait shares one CancellationTokenSource
 * and a generation counter. Starting a new wait cancels the previous one, and a finished wait
 * clears its flag and IsDataLoading only if no newer wait has begun. The wake-up and unlock
 * commands enqueue device writes and start the matching wait before sending.
 */
using Torrito.Appliances.Models.CoffeMaker;
using Torrito.Appliances.ViewModels.DeviceDetails.Base;
using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;
using Torrito.Application.Base;
using Torrito.Application.Base.ObjectModel;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.Interfaces;
using Torrito.Core.Appliances;
using Torrito.Core.Appliances.Actions;
using Torrito.Core.Appliances.Model.Appliances;
using Torrito.Core.Appliances.Model.Appliances.T17CoffeeMaker.CM7;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.Model.Enums;
using Torrito.Core.Model.Model.Devices.AppSpec.Enums;
using Torrito.Core.ObjectModel;
using Torrito.Telemetry;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Tabs
{
    public class CM7DrinksViewModel : BaseMobileControlDeviceViewModel, ITabViewModel
    {
        public const string EnabledIconName = "ic_mobile-start";
        public const string DisabledIconName = "ic_mobile-start-grey";

        /// <summary>
        /// Shared by all waits; CancelWaitForStateChange cancels it and replaces it, so only the
        /// latest wait holds a live token.
        /// </summary>
        private CancellationTokenSource _waitingForStateTokenSource;
        private bool _isWaitingForOnStateChanged;
        private bool _isWaitingForSafetyStartupChanged;
        /// <summary>
        /// Raised by each WaitForStateChangeAsync call. The two per-kind generations below record
        /// which wait each flag belongs to.
        /// </summary>
        private int _waitGeneration;
        private int _onStateWaitGeneration;
        private int _safetyStartupWaitGeneration;
        private bool _safetyStartupLock = false;

        private bool _isTabSelected;

        /// <summary>
        /// One shared instance is added repeatedly to fill incomplete pages.
        /// </summary>
        private readonly DrinkListItemViewModel _placeholderDrink = new DrinkListItemViewModel();

        private TimeSpan WaitingForStateChangeTimeout => TimeSpan.FromSeconds(20);

        public int ItemsPerPage => 8;

        public ObservableRangeCollection<DrinkListItemViewModel> Drinks { get;}
        public bool SafetyStartupLock
        {
            get => _safetyStartupLock;
            set => SetProperty(ref _safetyStartupLock, value, nameof(SafetyStartupLock));
        }

        public override bool OnlyShowGeneralInfo => false;

        public string OffTitle => "APP__CM7_HEADLINE_STANDBY__INFO".Localize();
        public string OffWakeUpText => "APP__CM7_BUTTON_WAKE__INFO".Localize();

        public string NotConnectedMessage => "APP__CM7_INFOTEXT_POWER__INFO".Localize();

        public string LockedTitle => "APP__CM7_HEADLINE_APPLIANCELOCK__INFO".Localize();

        public string LockedButtonText => "APP__CM7_BUTTON_TURN_OFF__INFO".Localize();

        public string TabTitle => "APP__RECIPES_GROCERY_SECTIONHEADER_DRINKS__INFO".Localize();

        public ICommand TabSelectedCommand { get; set; }

        public bool IsTabSelected
        {
            get => _isTabSelected;
            set => SetProperty(ref _isTabSelected, value, nameof(IsTabSelected));
        }

        #region Constructors
        public CM7DrinksViewModel(IMainThreadDispatcher mainThreadDispatcher, IDeviceRepository deviceRepository,
            IRestClient restClient, IAppliancesConnections appliancesConnections, ITelemetryService telemetryService,
            IToastService toastService) : base(mainThreadDispatcher, deviceRepository, restClient,
                appliancesConnections, telemetryService, toastService)
        {
            Drinks = new ObservableRangeCollection<DrinkListItemViewModel>();
            //We know from beginning on that this tab is only available when our coffee maker is on. So we wait for changes.
            StartWaitForOnStateChange(initial: true);
        }
        #endregion

        internal override void RegisterApplianceObserver()
        {
            RegisterApplianceObserver<CM7ApplianceModel>();
        }

        internal CM7ApplianceModel CM7ApplianceModel => GetApplianceModel<CM7ApplianceModel>();

        internal override Torrito.Core.Appliances.Model.Appliances.ApplianceModel ApplianceModel => CM7ApplianceModel;

        private void UpdatePrograms()
        {
            if (PossibleProgramms == null)
            {
                return;
            }

            // Converts, sorts by Index, then drops entries whose ProgramText is blank.
            // Placeholders are added only after this step.
            var newDrinks = PossibleProgramms.Select(ConvertProgramm).OrderBy(item => item.Index).Where(program => !string.IsNullOrWhiteSpace(program.ProgramText)).ToList();

            // An empty result leaves the current Drinks untouched.
            if (!newDrinks.Any())
            {
                return;
            }

            // Pads to a full page. For example, 11 drinks gives 11 % 8 = 3, so the loop adds
            // placeholders for i = 3..7, which is 5 items, for a total of 16.
            if (newDrinks.Count % ItemsPerPage != 0)
            {
                for (int i = newDrinks.Count % ItemsPerPage; i < ItemsPerPage; i++)
                {
                    newDrinks.Add(_placeholderDrink);
                }
            }

            // need this since ReplaceRange, even with the RemoveExtra, causes a crash (out of bounds) by performing operations in an non-ideal way
            if (Drinks?.Count != newDrinks?.Count)
            {
                Drinks.ReplaceRange(newDrinks);
            }
            else
            {
                // Counts are equal here. Only items whose id or text differ are replaced, index by
                // index.
                for (int i = 0; i < newDrinks.Count; i++)
                {
                    if (Drinks[i].ProgramId != newDrinks[i].ProgramId || Drinks[i].ProgramText != newDrinks[i].ProgramText)
                    {
                        Drinks[i] = newDrinks[i];
                    }
                }
            }

            UpdateDrinksState();
            // Programs being present ends any pending wait, so IsDataLoading is released.
            if (PossibleProgramms.Any())
            {
                CancelWaitForStateChange();
            }
        }

        private DrinkListItemViewModel ConvertProgramm(ProgrammSelectionItemViewModel<long> item)
        {
            // Ids 24030 and 24031 are the only ones flagged as short; every item is created
            // enabled.
            var isShort = item.ProgramId == 24030 || item.ProgramId == 24031;
            return new DrinkListItemViewModel(item.ProgramId, item.ProgramText, true , isShort);
        }

        private bool MessageDisablesDrink(BaseMessageViewModel message)
        {
            return message.Type == BaseMessageViewModel.MessageType.ActionRequired || message.Type == BaseMessageViewModel.MessageType.RemoteControl;
        }

        protected override void _appliance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The base handler runs first, so the base properties such as State and ProgramId
            // reflect the change before the drinks are recomputed.
            base._appliance_PropertyChanged(sender, e);
            var propertyName = e.PropertyName;
            switch (propertyName)
            {
                case "PossiblePrograms":
                case nameof(ProgramId):
                    UpdatePrograms();
                    break;
                case nameof(State):
                    UpdateDrinksState();
                    break;
                case nameof(SafetyStartupLock):
                    // A missing lock value counts as unlocked. A change ends a pending unlock wait
                    // only.
                    SafetyStartupLock = CM7ApplianceModel.SafetyStartupLock?.Value ?? false;
                    if (_isWaitingForSafetyStartupChanged)
                    {
                        CancelWaitForStateChange();
                    }
                    break;
            }
        }

        public override void DeviceStatusChanged()
        {
            base.DeviceStatusChanged();
            //We wait until our model indicates that we are turned on.
            if (_isWaitingForOnStateChanged && State == StatusEnum.ON)
            {
                CancelWaitForStateChange();
            }
        }

        private void UpdateDrinksState()
        {
            var areMessagesShown = Messages?.Any(MessageDisablesDrink) == true;
            var possibleProgramIds = (CM7ApplianceModel as MobileControlModel)?.PossibleProgramIds?.Value;

            // Only when no wait is pending does OFF or Unknown end the wait and skip the update.
            // During a wake-up or unlock, items are still recomputed and fall through to disabled.
            if (!_isWaitingForOnStateChanged && !_isWaitingForSafetyStartupChanged)
            {
                if (State == StatusEnum.OFF || State == StatusEnum.Unknown)
                {
                    CancelWaitForStateChange();
                    return;
                }
            }

            if (Drinks != null)
            {
                foreach (var drink in Drinks)
                {
                    if (drink != null)
                    {
                        // Precedence runs in order. A blocking message disables everything.
                        // Program 24000 enables every type except None, Coffeepot and Teapot.
                        // While RUNNING, only the drink matching ProgramId is enabled, and only if
                        // that id is listed in PossibleProgramIds. Otherwise the item is disabled.
                        if (areMessagesShown)
                        {
                            drink.IsEnabled = false;
                        }
                        else if (ProgramId == 24000)
                        {
                            drink.IsEnabled = (drink.Type != DrinkType.None && drink.Type != DrinkType.Coffeepot && drink.Type != DrinkType.Teapot);
                        }                        
                        else if (State == StatusEnum.RUNNING)
                        {
                            drink.IsEnabled = possibleProgramIds != null && possibleProgramIds.Any(i => i == ProgramId) && drink.ProgramId == ProgramId;
                        }
                        else
                        {
                            drink.IsEnabled = false;
                        }
                    }
                }
            }
        }

        private void StartWaitForOnStateChange(bool initial = false)
        {
            // The initial wait shows loading without setting the flag, so DeviceStatusChanged and
            // UpdateDrinksState treat it as not waiting.
            _isWaitingForOnStateChanged = !initial;
            // WaitForStateChangeAsync increments _waitGeneration synchronously before its first
            // await, so this matches that wait's number. For example, with 3 the stored generation
            // is 4 and the wait also takes 4.
            var generation = _onStateWaitGeneration = _waitGeneration + 1;
            // The continuation runs after either the timeout or a cancel, so the flag is cleared
            // unless a newer wait of this kind has started.
            WaitForStateChangeAsync().ContinueWith(task =>
            {
                // The continuation runs after a timeout or a cancel. A newer on-state wait keeps
                // its flag.
                if (generation == _onStateWaitGeneration)
                {
                    _isWaitingForOnStateChanged = false;
                }
                return;
            });
        }

        private void StartWaitForSafetyStartupChange()
        {
            _isWaitingForSafetyStartupChanged = true;
            var generation = _safetyStartupWaitGeneration = _waitGeneration + 1;
            WaitForStateChangeAsync().ContinueWith(task =>
            {
                if (generation == _safetyStartupWaitGeneration)
                {
                    _isWaitingForSafetyStartupChanged = false;
                }
                // Refreshed whenever the wait ends, whatever its generation, so the UI matches the
                // model after a timeout too.
                SafetyStartupLock = CM7ApplianceModel.SafetyStartupLock?.Value ?? false;
                return;
            });
        }

        private CancellationToken CancelWaitForStateChange()
        {
            // A null source skips the cancel. Cancelling ends the pending Task.Delay of the
            // previous wait.
            if (_waitingForStateTokenSource?.Token.CanBeCanceled == true)
            {
                _waitingForStateTokenSource.Cancel();
            }
            // Every call leaves a fresh source behind, so the next wait gets an uncancelled token.
            _waitingForStateTokenSource = new CancellationTokenSource();
            return _waitingForStateTokenSource.Token;
        }

        /// <summary>
        /// IsDataLoading stays true for up to 20 seconds, or until CancelWaitForStateChange is
        /// called again. A cancel is swallowed so the flag is reset unless a newer wait has started.
        /// </summary>
        private async Task WaitForStateChangeAsync()
        {
            // Incrementing first makes every older wait see a mismatch at its end and leave
            // IsDataLoading alone.
            var generation = ++_waitGeneration;
            IsDataLoading = true;
            var cancellationToken = CancelWaitForStateChange();
            try
            {
                // The 20-second timeout passed as milliseconds, which is 20000.
                await Task.Delay((int)WaitingForStateChangeTimeout.TotalMilliseconds, cancellationToken);
            }
            catch (TaskCanceledException) { }
            if (generation == _waitGeneration)
            {
                IsDataLoading = false;
            }
        }

        #region Wake up and unlock commands
        private ICommand _wakeUpCommand;
        /// <summary>
        /// Created on first access and reused afterwards.
        /// </summary>
        public ICommand WakeUpCommand => _wakeUpCommand ?? (_wakeUpCommand = new RelayCommand(DoWakeUp));

        public void DoWakeUp(object obj)
        {
            // The power-on sequence is queued as device-write work rather than run directly from
            // the command.
            Enqueue(WorkItem.WriteToDevice, DevicePowerOnAsync);
        }

        private async Task DevicePowerOnAsync()
        {
            // To avoid reactivation of IsLoading by device state changed
            StartWaitForOnStateChange();

            await Connection.EnableApplianceAsync();

            // A fixed 6-second pause separates enabling the appliance from the switch-on write.
            // The on-state wait started above keeps loading shown for up to 20 seconds across it.
            await Task.Delay(6000);

            await SendWriteRequest(CM7ApplianceModel.SwitchOnAction, new Dictionary<ParameterName, object>
            {
                { ParameterName.Appliance_Switch_On, null}
            });
        }

        private ICommand _unlockCommand;
        public ICommand UnlockCommand => _unlockCommand ?? (_unlockCommand = new RelayCommand(DoUnlockCoffeeMaker));

        private void DoUnlockCoffeeMaker(object obj)
        {
            Enqueue(WorkItem.WriteToDevice, OnUnlockCoffeeMakerAsync);
        }

        private async Task OnUnlockCoffeeMakerAsync()
        {
            // Starts the wait before writing, so a SafetyStartupLock change arriving during the
            // write already finds _isWaitingForSafetyStartupChanged set.
            StartWaitForSafetyStartupChange();

            // Writes false to the lock property; the wait ends on the resulting property change or
            // after the timeout.
            await SendWriteRequest(AppliancePropertyType.SafetyStartupLock, new Dictionary<ParameterName, object>
            {
                { ParameterName.SafetyStartupLock, false }
            });
        }
        #endregion

        public override ProgrammSelectionViewModel<long> GetProgramSelectionViewModel()
        {
            // This tab provides no program selection view model; drinks come from
            // PossibleProgramms through UpdatePrograms.
            return null;
        }
    }
}

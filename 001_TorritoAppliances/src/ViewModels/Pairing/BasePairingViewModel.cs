/*
 * Common base for the pairing screens. It supplies default localized titles and button states,
 * which subclasses override, and routes navigation through shared services. NavigateForward first
 * records this screen in PairingStateService, then asks PairingWorkflowService for the next view
 * model and raises NavigateForwardRequested with it. NavigateBack raises NavigateBackRequested
 * with only the target Type. PairingView looks up this screen's configuration by its runtime class
 * name and the appliance selection held in PairingStateService.
 */
using System;
using Torrito.Application.Base;
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Appliances.Models;
using Torrito.Appliances.Services;
using Torrito.Appliances.Services.Pairing;
namespace Torrito.Appliances.ViewModels.Pairing {

	public abstract class BasePairingViewModel : ViewModelBase {

		public BasePairingViewModel() : base(GlobalAppContext.Instance.MainThreadDispatcher) {
		}

		/// <summary>
		/// Resolved from the module registry on every access rather than cached.
		/// </summary>
		protected IWifiConnectionService WifiConnectionService {
			get {
				return ModuleRegistry.Instance.GetEntry<AppliancesModule>().WifiConnectionService;
			}
		}

		/// <summary>
		/// Each instance builds its own configuration service from the module's pairing
		/// configuration when the field initializer runs, before any constructor body, so subclass
		/// constructors can already use it.
		/// </summary>
		protected PairingConfigurationService ConfigurationService = new PairingConfigurationService(ModuleRegistry.Instance.GetEntry<AppliancesModule>().PairingConfiguration);

		#region Properties

		public bool IsInternetAvailable {
			get {
				return GlobalAppContext.Instance.Connectivity.NetworkConnectionAvailable;
			}
		}

		public virtual string ContinueButtonTitle {
			get {
				return "APP__PAIRING_CONTINUE_PRO__INFO".Localize();
			}
		}

		public virtual bool CancelButtonEnabled {
			get {
				return true;
			}
		}

		public virtual bool HelpButtonEnabled {
			get {
				return false;
			}
		}

		public string HelpButtonIcon {
			get {
				return "moduleicon_help";
			}
		}

		public virtual string BackButtonTitle {
			get {
				return "APP__PAIRING_BACK_PRO__INFO".Localize();
			}
		}

		private bool _continueButtonVisible = true;
		public virtual bool ContinueButtonVisible {
			get {
				return _continueButtonVisible;
			}
			set {
				SetProperty(ref _continueButtonVisible, value);
			}
		}

		private bool _continueButtonEnabled = true;
		public virtual bool ContinueButtonEnabled {
			get {
				return _continueButtonEnabled;
			}
			set {
				SetProperty(ref _continueButtonEnabled, value);
			}
		}

		private bool _backButtonVisible = true;
		public virtual bool BackButtonVisible {
			get {
				return _backButtonVisible;
			}
			set {
				SetProperty(ref _backButtonVisible, value);
			}
		}

		private bool _showLoadingIndicator;
		public virtual bool ShowLoadingIndicator {
			get {
				return _showLoadingIndicator;
			}
			// Only subclasses can change the indicator.
			protected set {
				SetProperty(ref _showLoadingIndicator, value);
			}
		}

		public virtual string NavigationTitleiOS {
			get {
				return "APP__PAIRING_APPLIANCE_TYPE_APPBAR_PRO__INFO".Localize();
			}
		}

		public virtual string NavigationTitleAndroid {
			get {
				return string.Empty;
			}
		}

		public virtual string Title {
			get {
				return string.Empty;
			}
		}

		public virtual string Description {
			get {
				return string.Empty;
			}
		}
		#endregion

		#region Navigation

		public event EventHandler<Type> NavigateBackRequested;
		public virtual void NavigateBack() {
			NavigateBackRequested?.Invoke(this, PairingWorkflowService.BackNavigationTargetType(this));
		}

		public event EventHandler<BasePairingViewModel> NavigateForwardRequested;
		public virtual void NavigateForward() {
			// UpdateState receives this screen before the workflow service builds the forward
			// target, which is then raised to subscribers.
			PairingStateService.UpdateState(this);
			NavigateForwardRequested?.Invoke(this, PairingWorkflowService.CreateForwardNavigationTarget(this));
		}
		#endregion
		
		protected virtual PairingView PairingView {
			get {
				// The key is the concrete subclass name, so renaming a pairing view model changes
				// which configuration entry is found.
				return this.ConfigurationService.GetPairingView(this.GetType().Name, PairingStateService.ApplianceSelection);
			}
		}
	}
}

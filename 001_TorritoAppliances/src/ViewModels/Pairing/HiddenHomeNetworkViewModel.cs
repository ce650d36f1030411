/*
 * Collects the SSID, security mode and password for a network that is not broadcast, and enables
 * Continue only when the input is usable. NetworkName, Password and SecurityMode announce a change
 * of ContinueButtonEnabled whenever they change, because that property is computed from them
 * rather than stored. SelectedTargetNetwork packages the current input into a new
 * WifiNetworkViewModel on every read.
 */
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Appliances.Models;
namespace Torrito.Appliances.ViewModels.Pairing {
	/// <summary>
	/// Provides the UI logic for the view of pairing step 3 b (special case).
	/// The SSID of a hidden home network should be input.
	/// </summary>
	public class HiddenHomeNetworkViewModel : BasePairingViewModel {

		#region Public Properties				
		public override string NavigationTitleAndroid {
			get {
				return "APP__PAIRING_JOIN_OTHER_NETWORK_TITLE_PRO__INFO".Localize();
			}
		}

		public string TitleiOS {
			get {
				return NavigationTitleAndroid;
			}
		}

		public override string ContinueButtonTitle {
			get {
				return "APP__PAIRING_CONNECT_NOW_PRO__INFO".Localize();
			}
		}

		public string NetworkHeadline {
			get {
				return "APP__PAIRING_CONNECT_JOIN_OTHER_NETWORK_SUBTITLE_PRO__INFO".Localize();
			}
		}

		public string NetworkNameTitle {
			get {
				return "APP__PAIRING_JOIN_OTHER_NETWORK_TEXTFIELD_NETWORK_HINT_PRO__INFO".Localize();
			}
		}

		public string PasswordTitle {
			get {
				return "APP__PAIRING_JOIN_OTHER_NETWORK_TEXTFIELD_PASSWORD_HINT_PRO__INFO".Localize();
			}
		}

		public string Placeholder {
			get {
				return "APP__PAIRING_JOIN_OTHER_NETWORK_TEXTFIELD_EMPTY_PRO__INFO".Localize();
			}
		}

		public string ShowPasswordTitle {
			get {
				return "APP__PAIRING_JOIN_OTHER_NETWORK_SHOW_PASSWORD_PRO__INFO".Localize();
			}
		}


		public string SendButtonTitle {
			get {
				return "APP__PAIRING_CONNECT_NOW_PRO__INFO".Localize();
			}
		}

		public string SecurityHeadline {
			get {
				return "APP__PAIRING_JOIN_OTHER_NETWORK_SECURITY_PRO__INFO".Localize();
			}
		}

		public string SecurityWPAText {
			get {
				return "WPA/WPA2 Personal";
			}
		}

		public string SecurityWEPText {
			get {
				return "WEP";
			}
		}

		public string SecurityNoneText {
			get {
				return "None";
			}
		}

		private string _networkName;
		public string NetworkName {
			get {
				return _networkName;
			}
			set {
				if (SetProperty(ref _networkName, value)) {
					OnPropertyChanged("ContinueButtonEnabled");
				}
			}
		}

		/// <summary>
		/// A name of one character or more passes; null or empty fails, because the lifted
		/// comparison on a null length yields false.
		/// </summary>
		private const int MinimumNetworkLength = 1;

		private string _password;
		public string Password {
			get {
				// For an open network any typed password is hidden from callers, so
				// SelectedTargetNetwork carries an empty password.
				if (ShowPasswordSection == false) {
					return string.Empty;
				}
				return _password;
			}
			set {
				if (SetProperty(ref _password, value)) {
					OnPropertyChanged("ContinueButtonEnabled");
				}
			}
		}

		/// <summary>
		/// Passwords need at least seven characters unless the network is open: with WPA, "abcdefg"
		/// passes and "abcdef" fails.
		/// </summary>
		private const int MinimumPasswordLength = 7;

		private WifiSecurityProtocol _securityMode;
		public WifiSecurityProtocol SecurityMode {
			get {
				return _securityMode;
			}
			set {
				// A mode change toggles the password section and can flip validity; for example,
				// switching to Open enables Continue whatever the password is.
				if (SetProperty(ref _securityMode, value)) {
					//notify helper
					OnPropertyChanged("ShowPasswordSection");
					OnPropertyChanged("ContinueButtonEnabled");
				}
			}
		}

		public bool ShowPasswordSection {
			get {
				return SecurityMode != WifiSecurityProtocol.Open;
			}
		}

		private bool NetworkNameValid {
			get {
				return NetworkName?.Length >= MinimumNetworkLength;
			}
		}

		private bool PasswordValid {
			get {
				// Open short-circuits the length check; otherwise a null password fails just like
				// a short one.
				return SecurityMode == WifiSecurityProtocol.Open || Password?.Length >= MinimumPasswordLength;
			}
		}

		public override bool ContinueButtonEnabled {
			get {
				return NetworkNameValid && PasswordValid;
			}
		}
		#endregion

		public WifiNetworkViewModel SelectedTargetNetwork {
			get {
				// Built fresh on each read, so later edits are not reflected in an instance
				// already taken.
				return new WifiNetworkViewModel(new Models.WifiNetwork() {
					SSID = NetworkName,
					Security = SecurityMode,
					Password = Password
				});
			}
		}
	}
}

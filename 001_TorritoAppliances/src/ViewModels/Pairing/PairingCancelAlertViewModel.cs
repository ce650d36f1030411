/*
 * Supplies static localized texts for the dialog that asks whether to abort pairing, so no
 * instance is needed to read them; the constructor passes no main thread dispatcher to its base.
 */
using Torrito.Application.Base.Services;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Appliances.Services.Pairing;
namespace Torrito.Appliances.ViewModels.Pairing {
	public class PairingCancelAlertViewModel : ViewModelBase {

		public static string CancelAlertTitle {
			get {
				return "APP__PAIRING_ABORT_DIALOG_TITLE_PRO__INFO".Localize();
			}
		}

		public static string CancelAlertMessage {
			get {
				// Gateway pairing gets no message body, only the title and buttons.
				return !(PairingStateService.GatewayPairing) ?
						   "APP__PAIRING_ABORT_DIALOG_DESCRIPTION_PRO__INFO".Localize() :
						   string.Empty;
			}
		}

		public static string CancelAlertOk {
			get {
				return "APP__PAIRING_ABORT_DIALOG_OK_BUTTON_PRO__INFO".Localize();
			}
		}

		public static string CancelAlertCancel {
			get {
				return "APP__PAIRING_ABORT_DIALOG_CANCEL_BUTTON_PRO__INFO".Localize();
			}
		}

		public PairingCancelAlertViewModel()
			: base((IMainThreadDispatcher)null) {
		}
	}
}

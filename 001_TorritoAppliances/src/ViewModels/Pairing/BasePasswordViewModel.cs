/*
 * Base for pairing steps that ask for a Wi-Fi password, enabling the continue button only once the
 * entered password is long enough.
 */
namespace Torrito.Appliances.ViewModels.Pairing
{
    using Application.Base.StringLocalizationExtensions;

    public abstract class BasePasswordViewModel : BasePairingViewModel
    {
        private string _password;

        private const int MinimumPasswordLength = 7;

        /// <summary>
        /// Example: a 7-character password enables the button, while a 6-character, empty or null
        /// one does not. The Password setter re-raises this property only when SetProperty reports
        /// a changed value.
        /// </summary>
        public override bool ContinueButtonEnabled => !string.IsNullOrEmpty(Password) && Password.Length >= MinimumPasswordLength;

        public string Password
        {
            get => this._password;
            set
            {
                if (SetProperty(ref this._password, value))
                {
                    OnPropertyChanged(nameof(ContinueButtonEnabled));
                }
            }
        }

        public string TextFieldHint => "APP__PAIRING_CONNECT_APPLIANCE_WLAN_PASSWORD_ENTRY_PRO__INFO".Localize();
    }
}

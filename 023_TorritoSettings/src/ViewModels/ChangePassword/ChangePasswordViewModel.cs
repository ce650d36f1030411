/*
 * Backs the change-password form: the old and new password setters validate input and recompute
 * whether saving is allowed, and ChangePasswordAsync sends both passwords through the login
 * service. A new password is checked with IsValidPassword, and the result is kept in
 * PasswordValidationResult for the view. Saving is skipped while it is not allowed, and with no
 * network it raises the no-connection event with itself as the retry action. The outcome reaches
 * the view through the ChangePasswordSuccessful and ChangePasswordFailed events, the latter
 * carrying a message.
 */
using System;
using System.Threading.Tasks;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;
using Torrito.Application.Base.ViewModels.Dialog;
using Torrito.Core.Cloud.Interfaces;
using Torrito.Core.CloudConnection.REST.Interfaces;
using Torrito.Core.Exceptions;
using Torrito.UserAccount.Helpers.Validation;

namespace Torrito.Settings.ViewModels.ChangePassword
{
  public class ChangePasswordViewModel : ViewModelBase
  {
    public event EventHandler ChangePasswordSuccessful;
    public event EventHandler<string> ChangePasswordFailed;

    private readonly ILoginService _loginService;
    private readonly IConnectivity _connectivityService;
    private string _oldPassword;
    private string _newPassword;
    private string _newPasswordConfirm;
    private bool _canChangePassword;

    private ValidationResult _passwordValidationResult;

    public string PageTitle => "APP__SETTINGS_CHANGE_PASSWORD__INFO".Localize();

    public string ChangePasswordTitle => "APP__SETTINGS_NEW_PASSWORD_TITLE__INFO".Localize();

    public string ChangePasswordDescription => "APP__SETTINGS_NEW_PASSWORD_DESCRIPTION__INFO".Localize();


    public string OldPasswordTitle => "APP__SETTINGS_NEW_PASSWORD_INPUTFIELD_ONE__INFO".Localize();

    public string NewPasswordTitle => "APP__SETTINGS_NEW_PASSWORD_INPUTFIELD_TWO__INFO".Localize();

    public string NewPasswordConfirmTitle => "APP__SETTINGS_NEW_PASSWORD_CONFIRM_PASSWORD__INFO".Localize();

    public string SavePasswordButtonTitle => "APP__SETTINGS_PASSWORD_CHANGED_BUTTON_SEND__INFO".Localize();

    public string ShowPasswordLabelTitle => "APP__SETTINGS_NEW_PASSWORD_SHOW_PASSWORD__INFO".Localize();

    public string PlaceHoldersTitle => "APP__SETTINGS_NEW_PASSWORD_PLACEHOLDER__INFO".Localize();

    public string ErrorTitleOnPasswordChange => "APP__STANDARD_ERROR_BEHAVIOUR_DEFAULT_TITLE__INFO".Localize();

    public string DialogOkButton => "APP__DIALOG_OK_BUTTON".Localize();

    public string OldPassword
    {
      get { return _oldPassword; }
      set
      {
        // PasswordValidationResult is the default (not valid) result until NewPassword has been
        // set once.
        if(SetProperty(ref _oldPassword, value))
        {
          // Saving needs a valid new password and non-empty old and new fields; the NewPassword
          // setter repeats this same formula, so an edit to either field keeps it current.
          CanChangePassword = PasswordValidationResult.IsValid
                              && !string.IsNullOrEmpty(_oldPassword)
                              && !string.IsNullOrEmpty(_newPassword);
        }
      }
    }

    public string NewPassword
    {
      get { return _newPassword; }
      set
      {
        if(SetProperty(ref _newPassword, value))
        {
          // A non-empty password is validated; an empty or null one is stored as string.Empty and
          // given a valid result with no message, so a cleared field shows no error. For example,
          // clearing the field gives IsValid true, yet CanChangePassword still turns false because
          // _newPassword is empty.
          if(!string.IsNullOrEmpty(_newPassword))
            PasswordValidationResult = _newPassword.IsValidPassword();
          else
          {
            _newPassword = string.Empty;
            PasswordValidationResult = new ValidationResult(true, string.Empty);
          }

          CanChangePassword = PasswordValidationResult.IsValid
                              && !string.IsNullOrEmpty(_oldPassword)
                              && !string.IsNullOrEmpty(_newPassword);
        }
      }
    }

    public bool CanChangePassword
    {
      get { return _canChangePassword; }
      set
      {
        if(SetProperty(ref _canChangePassword, value))
        {
          OnPropertyChanged(nameof(CanChangePassword));
        }
      }
    }

    public ValidationResult PasswordValidationResult
    {
      get { return _passwordValidationResult; }
      set { SetProperty(ref _passwordValidationResult, value); }
    }

    public ChangePasswordViewModel(ILoginService loginService, IConnectivity connectivityService)
    {
      _loginService = loginService;
      _connectivityService = connectivityService;
    }

    public async Task ChangePasswordAsync()
    {
      // This guard also covers callers that bypass a disabled button, such as the retry delegate
      // below.
      if(CanChangePassword == false)
        return;

      if(_connectivityService.NetworkConnectionAvailable == false)
      {
        // The retry delegate points back at this method, so a retry repeats both the
        // CanChangePassword check and the connectivity check.
        TriggerNoActiveNetworkConnectionEvent(this, new NoActiveNetworkConnectionEventArguments()
                                                    {
                                                      RetryLoadingDataMethod = ChangePasswordAsync,
                                                      NavigateBack = NavigateBackModeEnum.None
                                                    });
        return;
      }

      try
      {
        // The loading flags are flipped before the call and flipped back after the success event
        // is raised; only BaseException is caught, and other exceptions propagate to the caller.
        IsDataLoaded = false;
        IsDataLoading = true;

        await _loginService.ChangePasswordAsync(OldPassword, NewPassword);
        ChangePasswordSuccessful?.Invoke(this, EventArgs.Empty);

        IsDataLoading = false;
        IsDataLoaded = true;
      }
      catch(BaseException e)
      {
        IsDataLoaded = false;
        IsDataLoading = false;
        // The localized message is used when it is non-empty; for example, a LocalizedMessage of
        // empty string falls back to Message.
        var message = string.IsNullOrEmpty(e?.LocalizedMessage) ? e?.Message : e?.LocalizedMessage;
        ChangePasswordFailed?.Invoke(this, message);
      }
    }
  }
}

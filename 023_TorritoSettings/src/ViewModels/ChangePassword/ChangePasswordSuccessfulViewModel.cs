/*
 * Supplies the localized header, description and OK button text for the screen shown after a
 * password change; each property looks its key up again on every read.
 */
using System;
using Torrito.Application.Base.StringLocalizationExtensions;
using Torrito.Application.Base.ViewModels;

namespace Torrito.Settings.ViewModels.ChangePassword
{
  public class ChangePasswordSuccessfulViewModel : ViewModelBase
  {
    public event EventHandler ChangePasswordSuccessful;
    public event EventHandler<string> ChangePasswordFailed;

    public string ChangePasswordSuccessfulHeader => "APP__SETTINGS_PASSWORD_CHANGED_TITLE__INFO".Localize();

    public string ChangePasswordSuccessfulDescription => "APP__SETTINGS_PASSWORD_CHANGED_DESCRIPTION__INFO".Localize();

    public string ChangePasswordSuccessfulOKButton => "APP__SETTINGS_PASSWORD_CHANGED_BUTTON_DONE__INFO".Localize();
  }
}

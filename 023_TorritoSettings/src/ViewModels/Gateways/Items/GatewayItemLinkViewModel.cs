/*
 * Menu row that runs a command when tapped, provided both the row and the command allow it.
 * IsEnabled raises change notification and can be switched after creation; ExecuteCommand checks
 * it on every call.
 */
using System;
using Torrito.Application.Base.ViewModels;
using Torrito.Core.ObjectModel;
using Torrito.Settings.ViewModels.SettingsOverview;
using System.Windows.Input;

namespace Torrito.Settings.ViewModels.Gateways.Items
{
    public class GatewayItemLinkViewModel : BaseMenuItemViewModel
    {
        private ICommand _command;
        private bool _isEnabled;

        public bool ShowsAccessoryItem { get; }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value); }
        }
        public void ExecuteCommand()
        {
            // CanExecute and Execute both receive null, so the wrapped command must not depend on
            // its argument.
            if (IsEnabled == false || _command?.CanExecute(null) != true)
            {
                return;
            }

            _command.Execute(null);
        }


        public GatewayItemLinkViewModel(string title, ICommand command, bool showsAccessoryItem = true, bool isEnabled = true)
        {
            Title = title;
            _command = command ?? throw new ArgumentNullException(nameof(command));
            SettingItem = SettingItem.Gateway;
            ShowsAccessoryItem = showsAccessoryItem;
            IsEnabled = isEnabled;
        }
    }
}

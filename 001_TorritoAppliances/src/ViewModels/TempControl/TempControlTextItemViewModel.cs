/*
 * Holds one info text as a list item; the base temp-control view model places a single instance in
 * section 0 as the header.
 */
using System;
using Torrito.Core.ComponentModel;

namespace Torrito.Appliances.ViewModels.TempControl
{
    public class TempControlTextItemViewModel : PropertyChangedBase
    {
        private string _infoText;

        public string InfoText
        {
            get => _infoText;
            set
            {
                _infoText = value;
                RaisePropertyChanged(nameof(InfoText));
            }
        }

        public TempControlTextItemViewModel(string tempControlInfoText)
        {
            // Null is rejected only here; the InfoText setter accepts null later and still raises
            // the change notification.
            InfoText = tempControlInfoText ?? throw new ArgumentNullException(nameof(tempControlInfoText));
        }
    }
}

/*
 * Offers the autostart notification lead times as a fixed list of nine entries, from 0 to 120
 * minutes in 15-minute steps, each paired with a localized label. The entry with 0 is labeled as
 * deactivating the notification. The chosen value is kept as an int that raises change
 * notification when set, and the two screen titles are localized on every read.
 */
using System.Collections.Generic;
using Torrito.Application.Base.ViewModels;
using Torrito.Appliances.Models.G7000Dishwasher;
using Torrito.Application.Base.StringLocalizationExtensions;

namespace Torrito.Appliances.ViewModels.DeviceDetails.G7000Dishwasher
{
    public class NotificationSelectionViewModel : ViewModelBase
    {
        public string SetNotificationTimeTitle
        {
            get { return StringLocalizationExtensions.Localize("APP__AUTOSTART_NAV_BAR_NOTIFICATION_TIME__INFO"); }
        }

        public string BrowseNotificationTimeTitle
        {
            get { return StringLocalizationExtensions.Localize("APP__AUTOSTART_HEADER_NOTIFICATION_TIME__INFO"); }
        }
        
        /// <summary>
        /// Filled once in the constructor and exposed without a setter, so the property always
        /// returns this same list instance.
        /// </summary>
        private List<NotificationObject> _notifications;
        public List<NotificationObject> Notifications
        {
            get { return _notifications; }
        }

        private int _notificationSelected;
        /// <summary>
        /// Starts at 0, the int default; the shown code does not tie this number to a list position
        /// or to a minute value.
        /// </summary>
        public int NotificationSelected
        {
            get
            {
                return _notificationSelected;
            }
            set
            {
                SetProperty(ref _notificationSelected, value);
            }
        }

        public NotificationSelectionViewModel() : base()
        {
            // Values rise by 15 minutes per entry, so 105 pairs with the 1h45min label and 120
            // with the 2h label.
            _notifications = new List<NotificationObject>() 
            {
                new NotificationObject(0, StringLocalizationExtensions.Localize("APP__AUTOSTART_LABEL_DEACTIVATE__INFO")),
                new NotificationObject(15, StringLocalizationExtensions.Localize("APP__AUTOSTART_LABEL_NOTIFICATION_TIME_15MIN__INFO")),
                new NotificationObject(30, StringLocalizationExtensions.Localize("APP__AUTOSTART_LABEL_NOTIFICATION_TIME_30MIN__INFO")),
                new NotificationObject(45, StringLocalizationExtensions.Localize("APP__AUTOSTART_LABEL_NOTIFICATION_TIME_45MIN__INFO")),
                new NotificationObject(60, StringLocalizationExtensions.Localize("APP__AUTOSTART_LABEL_NOTIFICATION_TIME_1H__INFO")),
                new NotificationObject(75, StringLocalizationExtensions.Localize("APP__AUTOSTART_LABEL_NOTIFICATION_TIME_1H15MIN__INFO")),
                new NotificationObject(90, StringLocalizationExtensions.Localize("APP__AUTOSTART_LABEL_NOTIFICATION_TIME_1H30MIN__INFO")),
                new NotificationObject(105, StringLocalizationExtensions.Localize("APP__AUTOSTART_LABEL_NOTIFICATION_TIME_1H45MIN__INFO")),
                new NotificationObject(120, StringLocalizationExtensions.Localize("APP__AUTOSTART_LABEL_NOTIFICATION_TIME_2H__INFO"))
            };
        }
    }
}

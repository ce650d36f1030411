namespace Torrito.Appliances.Models.G7000Dishwasher
{
    /// <summary>
    /// Defines the NotificationObject
    /// </summary>
    public class NotificationObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="NotificationObject"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="title">The title.</param>
        public NotificationObject(int value, string title)
        {
            // These are plain settable values; nothing ties the value to the title after
            // construction.
            NotificationTitle = title;
            NotificationValue = value;
        }

        /// <summary>
        /// Gets or sets the NotificationTitle
        /// </summary>
        public string NotificationTitle { get; set; }

        /// <summary>
        /// Gets or sets the NotificationValue
        /// </summary>
        public int NotificationValue { get; set; }
    }
}

namespace Torrito.Appliances.Models.CoffeMaker
{
    using Torrito.Appliances.ViewModels.DeviceDetails.T17CoffeeMaker.Items;

    /// <summary>
    /// Defines the CareStatusWidgetItem
    /// </summary>
    public class CareStatusWidgetItem
    {
        /// <summary>
        /// Gets the current value.
        /// </summary>
        /// <value>The value.</value>
        public int Value { get; }

        /// <summary>
        /// Gets the full care status count.
        /// </summary>
        /// <value>The full care status count.</value>
        public int FullValue { get; }

        /// <summary>
        /// Gets the type of the widget.
        /// </summary>
        /// <value>The type of the widget.</value>
        public CareStatusWidgetType WidgetType { get; }

        /// <summary>
        /// Gets the care status widget text.
        /// </summary>
        /// <value>The care status widget text.</value>
        public string CareStatusText => Value <= FullValue ? $"{Value}" : $"{FullValue - 1}";

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title { get; }

        /// <summary>
        /// Gets the text.
        /// </summary>
        /// <value>The text.</value>
        public string Text { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CareStatusWidgetItem" /> class.
        /// </summary>
        /// <param name="value">The current value.</param>
        /// <param name="fullValue">The full count.</param>
        /// <param name="type">The widget type.</param>
        /// <param name="title">The title.</param>
        /// <param name="text">The text.</param>
        public CareStatusWidgetItem(int value, int fullValue, CareStatusWidgetType type, string title, string text)
        {
            // Value and FullValue are not checked against each other; CareStatusText handles Value
            // being larger than FullValue.
            Value = value;
            FullValue = fullValue;
            WidgetType = type;
            Title = title;
            Text = text;
        }
    }
}

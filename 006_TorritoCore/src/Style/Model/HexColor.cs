namespace Torrito.Core.Style.Model
{
    /// <summary>
    /// A color given as hex digits (e.g. "FF983C" or "#FF983C"); <see cref="ToString"/> gives the CSS form "#FF983C".
    /// </summary>
    public class HexColor
    {
        public HexColor(string hexValue)
        {
            HexValue = hexValue?.Trim().TrimStart('#');
        }

        /// <summary>
        /// The hex digits without a leading '#'.
        /// </summary>
        public string HexValue { get; }

        public override string ToString()
        {
            return "#" + HexValue;
        }
    }
}

namespace Torrito.Core.Structures
{
    /// <summary>
    /// An &lt;object HexCode="..." /&gt; tag found in a localized string: where it stands, its hex code,
    /// the glyph it stands for, and its optional name and type.
    /// </summary>
    public class ObjectPlaceholder
    {
        public ObjectPlaceholder(int index, int length, string hexCode, string unicodeString)
        {
            Index = index;
            Length = length;
            HexCode = hexCode;
            UnicodeString = unicodeString;
        }

        public int Index { get; }

        public int Length { get; }

        public string HexCode { get; }

        public string UnicodeString { get; }

        public string Name { get; set; }

        public string Type { get; set; }
    }
}

using Torrito.Logging;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Torrito.Core.Structures;

namespace Torrito.Core.Extensions
{
    /// <summary>
    /// String helpers for hex, bit strings, icon placeholders in localized text and query strings.
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// extension method to turn a string such as "FF983CE0" into a byte array { 0xFF, 0x98, 0x3C, 0xE0 }
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        public static byte[] HexStringToByteArray(this string hexString)
        {
            /*
                Explanation taken from http://stackoverflow.com/questions/25944247/convert-a-hex-value-string-into-a-byte-array

                    hexString.Length is the length of the input string.
                * Enumerable.Range(0, [max]) returns an IEnumerable<int> sequence of integers starting from 0 and incremented by one 
                  each till [max].
                * Enumerable.Select() projects the int returned from the Range statement to the expression right to it. 
                  In this case, the expression is a lambda that converts an int to a byte.
                * Convert.ToInt32(hexString.Substring(x, 2), 16) uses Substring() to chop a 2-character of string from the hex string
                  and then Convert it to a base-16 number.
                * Enumerable.Where() recognizes those even values of x and passes it the Convert.ToInt32() function.
                * Lastly, enumerable.ToArray() takes the output of the Select() and converts it to an array of byte.
            */
            return Enumerable.Range(0, hexString.Length)
                             .Where(x => x % 2 == 0)
                             .Select(x => Convert.ToByte(hexString.Substring(x, 2), 16))
                             .ToArray();
        }

        /// <summary>
        /// The whole bit string must fit an Int32, so at most 32 characters are read. Padding uses
        /// Length / 4, so "00001010" gives "0a" and a length that is not a multiple of four pads
        /// short.
        /// </summary>
        public static string BitStringToHex(this string bitString)
        {
            string output = string.Empty;

            // Convert.ToString with base 16 gives lowercase digits with no leading zeros, which is
            // why the result is padded back to one digit per four bits.
            output = Convert.ToString(Convert.ToInt32(bitString, 2), 16).PadLeft((bitString.Length / 4), '0');            
                                    
            return output;
        }

        /// <summary>
        /// Get an integer value from a subset of a bit string.
        /// </summary>
        /// <param name="bitString">The bit string to read from.</param>
        /// <param name="offset">Character index at which to start reading.</param>
        /// <param name="bitlength">Length of the subset.</param>
        /// <returns>The integer value of the subset of the bit string.</returns>
        public static int GetBits(this string bitString, int offset, int bitlength)
        {
            // Offset counts characters from the left. For example "10110" with offset 1 and
            // bitlength 3 reads "011", which is 3.
            return Convert.ToInt32(bitString.Substring(offset, bitlength), 2);
        }

        /// <summary>
        /// Lazy match, so each tag ends at its first '&gt;' and several tags on one line are found
        /// one by one.
        /// </summary>
        private static readonly string OBJECT_PATTERN = @"(<object.*?>)";
        private static readonly Regex OBJECT_REGEX = new Regex(OBJECT_PATTERN, RegexOptions.IgnoreCase);

        /// <summary>
        /// The brackets form a character class, so a quote, an apostrophe or a '|' can open or
        /// close the value. The lazy group stops at the first of them.
        /// </summary>
        private static readonly string HEXCODE_ATTRIBUTE_PATTERN = @"HexCode=[""|'](.*?)[""|']";
        private static readonly Regex HEXCODE_ATTRIBUTE_REGEX = new Regex(HEXCODE_ATTRIBUTE_PATTERN, RegexOptions.IgnoreCase);

        private static readonly string NAME_ATTRIBUTE_PATTERN = @"Name=[""|'](.*?)[""|']";
        private static readonly Regex NAME_ATTRIBUTE_REGEX = new Regex(NAME_ATTRIBUTE_PATTERN, RegexOptions.IgnoreCase);

        private static readonly string TYPE_ATTRIBUTE_PATTERN = @"Type=[""|'](.*?)[""|']";
        private static readonly Regex TYPE_ATTRIBUTE_REGEX = new Regex(TYPE_ATTRIBUTE_PATTERN, RegexOptions.IgnoreCase);

        /// <summary>
        /// Extract the object place holders from a localized string.
        /// </summary>
        /// <param name="stringValue"></param>
        /// <returns></returns>
        public static List<ObjectPlaceholder> GetObjectPlaceholdersFromLocalizedString(this string stringValue)
        {
            List<ObjectPlaceholder> objectPlaceholders = new List<ObjectPlaceholder>();

            if (stringValue == null)
            {
                return objectPlaceholders;
            }

            // <object HexCode="E119" />
            for (Match match = OBJECT_REGEX.Match(stringValue); match.Success; match = match.NextMatch())
            {
                // The attribute regexes run only on this tag's text, so attributes of a later tag
                // are never read into this placeholder.
                string objectTag = match.Value;
                Match hexcodeMatch = HEXCODE_ATTRIBUTE_REGEX.Match(objectTag);
                if (hexcodeMatch.Success)
                {
                    // One capture group, so a successful match always has two groups here.
                    if (hexcodeMatch.Groups.Count == 2) // full match + group 1 = 2
                    {
                        string hexCodeString = hexcodeMatch.Groups[1].Value;
                        try
                        {
                            // The hex code becomes a single char. A value above 0xFFFF makes
                            // Convert.ToChar throw OverflowException, which skips only this tag.
                            string unicodeString = Convert.ToChar(Convert.ToUInt32(hexCodeString, 16)).ToString();

                            // Index and length are those of the whole tag in the source string, so
                            // the caller can replace that span with the glyph.
                            ObjectPlaceholder placeholder = new ObjectPlaceholder(match.Index, match.Length, hexCodeString, unicodeString);

                            Match nameMatch = NAME_ATTRIBUTE_REGEX.Match(objectTag);
                            if (nameMatch.Success)
                            {
                                if (nameMatch.Groups.Count == 2) // full match + group 1 = 2
                                {
                                    placeholder.Name = nameMatch.Groups[1].Value;
                                }
                            }

                            Match typeMatch = TYPE_ATTRIBUTE_REGEX.Match(objectTag);
                            if (typeMatch.Success)
                            {
                                if (typeMatch.Groups.Count == 2) // full match + group 1 = 2
                                {
                                    placeholder.Type = typeMatch.Groups[1].Value;
                                }
                            }

                            objectPlaceholders.Add(placeholder);
                        }
                        catch (FormatException fex)
                        {
                            // A malformed HexCode skips only this tag. The rest of the string is
                            // still scanned.
                            LogService.Instance.Error("StringExtension", "Font setup failed: " + fex.Message);
                        }
                        catch (OverflowException oex)
                        {
                            LogService.Instance.Error("StringExtension", "Font setup failed: " + oex.Message);
                        }
                    }
                }
            }

            return objectPlaceholders;
        }

        /// <summary>
        /// The * lets the empty string match, so "" counts as hex.
        /// </summary>
        private static readonly string HEX_PATTERN = @"^[0-9a-fA-F]*$";
        private static readonly Regex HEX_REGEX = new Regex(HEX_PATTERN);

        /// <summary>
        /// Check if string is hex string. 
        /// If it has even length, then it could also be interpreted as an ascii string.
        /// </summary>
        /// <param name="stringValue"></param>
        /// <returns></returns>
        public static bool IsHex(this string stringValue)
        {
            // A null input throws here, unlike Contains below.
            return HEX_REGEX.IsMatch(stringValue);
        }

        /// <summary>
        /// Returns false when either argument is null, instead of throwing.
        /// </summary>
        public static bool Contains(this string stringValue, string comparingString, StringComparison comparison)
        {
            return stringValue != null && comparingString != null && stringValue.IndexOf(comparingString, comparison) >= 0;
        }

        /// <summary>
        /// '|' and '^' inside the brackets are literal characters. A value therefore also stops at
        /// '|' or '^', not only at '?' or '&amp;'.
        /// </summary>
        private static readonly string URI_PARAMETER_PATTERN = @"[?|&]([\w\.]+)=([^?|^&]+)";
        private static readonly Regex URI_PARAMETER_REGEX = new Regex(URI_PARAMETER_PATTERN);

        /// <summary>
        /// This method will convert the given uri containing query parameters, 
        /// into a Dictionary with the key as the parameter name.
        /// For eg, for a given string like 
        /// "coloncleaning-tablet://launch?RecipeId=111&UserProfileId=222", 
        /// it will return a dictionary of 
        /// {{key, val}, {"RecipeId", "111"}, {"UserProfileId", "222"}}
        /// </summary>
        /// <param name="stringValue"></param>
        /// <returns>A dictionary of key value pairs.
        /// Key is the parameter name.
        /// Value is the string value of the parameter.
        /// </returns>
        public static Dictionary<string, string> ParseQuery(this string stringValue)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            // Dictionary.Add throws ArgumentException on a repeated parameter name. A null input
            // throws as well.
            for (Match match = URI_PARAMETER_REGEX.Match(stringValue); match.Success; match = match.NextMatch())
                parameters.Add(match.Groups[1].Value, match.Groups[2].Value);
            return parameters;
        }
    }
}

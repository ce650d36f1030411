/*
 * Turns free-text names into identifier-style strings and maps type tokens to DataType values.
 * PrepareName spells out German umlauts and ß, then strips every character outside ASCII letters,
 * digits and underscore; ToPropertyName and ToVariableName run it and then set the first letter's
 * case.
 */
using Torrito.Core.ApplianceSpecification.DataModels;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Torrito.Core.ApplianceSpecification
{
    public static class StringExtension
    {

        public static string PrepareName(this string name)
        {
            // Umlauts are spelled out before the regex runs; otherwise they would be deleted along
            // with other non-ASCII letters.
            string normalized = name
                .Replace("ä", "ae")
                .Replace("ö", "oe")
                .Replace("ü", "ue")
                .Replace("Ä", "Ae")
                .Replace("Ö", "Oe")
                .Replace("Ü", "Ue")
                .Replace("ß", "ss");

            // Whole runs of other characters are dropped, so "Füll-Level 2" becomes "FuellLevel2".
            return Regex.Replace(normalized, @"[^a-zA-Z0-9_]+", "", RegexOptions.ExplicitCapture);
        }


        /// <summary>
        /// all name should be upercquaise like FillLevel
        /// </summary>
        public static string ToPropertyName(this string name)
        {
            // The result starts upper case: "fill level" gives "Filllevel".
            return ToCamelCase(name.PrepareName());
        }

        public static string ToVariableName(this string name)
        {
            // The result starts lower case, so "FillLevel" gives "fillLevel".
            return ToPascalCase(name.PrepareName()); 
        }

        /// <summary>
        /// change first letter to low case 
        /// </summary>
        public static string ToPascalCase(this string uncased)
        {
            // Strings shorter than two characters come back untouched, so "a" stays "a" here and
            // in ToCamelCase.
            if (uncased.Length < 2)
                return uncased;
            return $"{char.ToLowerInvariant(uncased[0])}{uncased.Substring(1)}";
        }

        /// <summary>
        /// change first letter to upper case 
        /// </summary>
        public static string ToCamelCase(this string uncased)
        {
            if (uncased.Length < 2)
                return uncased;
            return $"{char.ToUpperInvariant(uncased[0])}{uncased.Substring(1)}";
        }

        /// <summary>
        /// this function convert to json name to .Net
        /// </summary>
        internal static DataType ToDataType(this string name)
        {
            // Matching ignores case, and null falls to the default branch. The bare widths "8",
            // "16" and "32" map to the signed types.
            switch (name?.ToLower())
            {
                case "u8":
                    return DataType.u8_type;
                case "u16":
                    return DataType.u16_type;
                case "u32":
                    return DataType.u32_type;
                case "8":
                    return DataType.s8_type;
                case "16":
                    return DataType.s16_type;
                case "32":
                    return DataType.s32_type;
                case "au8":
                    return DataType.au8_type;
                case "au16":
                    return DataType.au16_type;
                case "au32":
                    return DataType.au32_type;
                case "bool":
                    return DataType.bool_type;
                case "hexstring":
                    return DataType.hexString_type;
                default:
                    // Unknown tokens signal a breakpoint to the debugger, then throw
                    // NotSupportedException.
                    System.Diagnostics.Debugger.Break();
                    throw new NotSupportedException();
            }
        }

        public static string Reverse(this string stringToReverse)
        {
            // Reverses char by char, so "abc" becomes "cba".
            char[] charArray = stringToReverse.ToCharArray();
            Array.Reverse(charArray);

            return new string(charArray);
        }
    }
}

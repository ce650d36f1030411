/*
 * Maps string keys to per-country details, and string keys to language strings.
 */
using System.Collections.Generic;

namespace Torrito.Core.Model.DataModels
{
    public class Locales
    {
        public Dictionary<string, CountryDetails> Countries { get; set; }

        public Dictionary<string, string> Languages { get; set; }
    }
}

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace Torrito.Application.Base.StringLocalizationExtensions
{
    /// <summary>
    /// Turns a localization key into the text shown to the user. The texts ship with this
    /// assembly (Resources/Localization.json, key -> text); a key without a text stays as it is.
    /// </summary>
    public static class StringLocalizationExtensions
    {
        private const string ResourceName = "Torrito.Application.Base.Localization.json";

        private static readonly Lazy<IDictionary<string, string>> _texts = new Lazy<IDictionary<string, string>>(LoadTexts);

        /// <summary>
        /// The text of the key. Not an extension, so that files importing this class with
        /// 'using static' can call it as Localize(key); "KEY".Localize() binds to the overload below.
        /// </summary>
        public static string Localize(string key)
        {
            if (key == null)
            {
                return null;
            }

            return _texts.Value.TryGetValue(key, out var text) ? text : key;
        }

        /// <summary>
        /// The text of the key with its placeholders ({0}, {1}, ...) filled by the parameters.
        /// </summary>
        public static string Localize(this string key, params object[] parameters)
        {
            var text = Localize(key);
            if (text == null || parameters == null || parameters.Length == 0)
            {
                return text;
            }

            try
            {
                return string.Format(CultureInfo.CurrentCulture, text, parameters);
            }
            catch (FormatException)
            {
                return text;
            }
        }

        private static IDictionary<string, string> LoadTexts()
        {
            using (var stream = typeof(StringLocalizationExtensions).Assembly.GetManifestResourceStream(ResourceName))
            {
                if (stream == null)
                {
                    return new Dictionary<string, string>();
                }

                using (var reader = new StreamReader(stream))
                {
                    return JsonConvert.DeserializeObject<Dictionary<string, string>>(reader.ReadToEnd()) ?? new Dictionary<string, string>();
                }
            }
        }
    }
}

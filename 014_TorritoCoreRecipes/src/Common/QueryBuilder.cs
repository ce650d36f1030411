using System;
using System.Collections.Generic;
using System.Text;
using Torrito.Core.ObjectModel;

namespace Torrito.Core.Recipes.Common
{
    [PotentiallyReusable]
    public class QueryBuilder
    {
        /// <summary>
        /// Joins enumerable values, e.g. ["a","b"] becomes "a,b".
        /// </summary>
        private const string EnumerationSeparator = ",";
        private const char InitialQuerySeparator = '?';
        private const char AdditionalQuerySeparator = '&';
        private const char QueryAssignmentChar = '=';
        /// <summary>
        /// Keyed by parameter name, so adding the same name twice throws from Dictionary.Add rather
        /// than producing a repeated parameter.
        /// </summary>
        private readonly IDictionary<string, string> _parameters;

        public QueryBuilder()
        {
            _parameters = new Dictionary<string, string>();
        }

        public void AddQuery<T>(string parameterName, T value)
        {
            // Relies on ToString, so a null value throws here before reaching the string
            // overload's null check.
            AddQuery(parameterName, value.ToString());
        }

        /// <summary>
        /// Adds a given string query as string pair to inner Dictionary
        /// </summary>
        /// <param name="parameterName"></param>
        /// <param name="value"></param>
        /// <exception cref="System.ArgumentException">Thrown when param parameterName is empty</exception>
        public void AddQuery(string parameterName, string value)
        {
            if (String.IsNullOrWhiteSpace(parameterName))
            {
                // Despite the documented ArgumentException, this overload throws
                // ArgumentNullException, a subclass, for empty or whitespace names too.
                throw new ArgumentNullException("parameterName");
            }
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }
            _parameters.Add(parameterName, value);
        }

        /// <summary>
        /// Adds an IEnumeration as string query as string pair to inner Dictionary
        /// </summary>
        /// <param name="parameterName"></param>
        /// <param name="values"></param>
        /// <exception cref="System.ArgumentException">Thrown when param parameterName is empty</exception>
        /// <exception cref="System.ArgumentNullException">Thrown when param values is null</exception>
        public void AddQuery(string parameterName, IEnumerable<string> values)
        {
            if (String.IsNullOrWhiteSpace(parameterName))
                throw new ArgumentException("Parameter must not be null or whitespace", "parameterName");

            if (values == null)
                throw new ArgumentNullException("values");

            // An empty sequence is accepted and adds the parameter with an empty value, e.g.
            // "tags=".
            AddQuery(parameterName, String.Join(EnumerationSeparator, values));
        }

        /// <summary>
        /// Generates encoded URL string of all added parameters
        /// </summary>
        /// <returns>Encoded URL string or empty string, if inner dictionary is empty</returns>
        public string ToQueryString(bool addInitialQuerySeparator = true)
        {
            if (_parameters == null || _parameters.Count < 1)
                return String.Empty;

            bool initial = true;
            string uri;

            var uriBuilder = new StringBuilder();
            foreach (var pair in _parameters)
            {
                // The first pair gets '?' only when requested; every later pair gets '&'. With
                // false the result can be appended after an existing query.
                if (!initial)
                {
                    uriBuilder.Append(AdditionalQuerySeparator);
                }
                else if (initial && addInitialQuerySeparator)
                {
                    uriBuilder.Append(InitialQuerySeparator);
                }
                // Key and value are escaped separately, so '&' or '=' inside a value are
                // encoded and do not split the parameter.
                uriBuilder.Append(Uri.EscapeDataString(pair.Key));
                uriBuilder.Append(QueryAssignmentChar);
                uriBuilder.Append(Uri.EscapeDataString(pair.Value));
                initial = false;
            }
            uri = uriBuilder.ToString();
            // Output order follows Dictionary enumeration, which is not guaranteed to match
            // insertion order. Example: a=1, b=x y gives "?a=1&b=x%20y".
            return uri;
        }


        public bool HasParameters
        {
            get
            {
                return _parameters.Count > 0;
            }
        }
    }
}

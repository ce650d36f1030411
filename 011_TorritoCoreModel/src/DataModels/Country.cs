/*
 * Holds a country's name, code and localized name. CompareTo orders countries by localized name
 * using culture-sensitive string.CompareTo, and it throws when this instance's localized name is
 * null.
 */
using System;

namespace Torrito.Core.Model.DataModels
{
    public class Country : IComparable<Country>
    {
        public static String CountryNameLocalizedString = "APP__START_SIGN_IN_SELECT_COUNTRY_TORRITO_{0}__INFO";

        public string CountryName { get; set; }
        public string CountryCode { get; set; }
        public string CountryNameLocalized { get; set; }

        public int CompareTo(Country other)
        {
            return CountryNameLocalized.CompareTo(other.CountryNameLocalized);
        }
    }
}

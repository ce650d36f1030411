/*
 * Holds a user's account and contact data as flat properties: login, names, phone numbers, address
 * parts, language and extra street lines. It also stores an ExclusiveListField choice and a
 * string-to-string ModelNames map.
 */
using Torrito.Core.Model.Model;
using System;
using System.Collections.Generic;

namespace Torrito.Core.Model.DataModels
{
    public class User
    {
        public string Email { get; set; }
        public string Password { get; set; }
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string PrivatePhone { get; set; }
        public string MobilePhone { get; set; }
        public string BusinessPhone { get; set; }
        public string Fax { get; set; }
        public string CountryCode { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string HouseNumber2 { get; set; }
        public string ZipCode { get; set; }
        public string Region { get; set; }
        public string LanguageCode { get; set; }
        /// <summary>
        /// Birthdate and GetNewsletter are nullable, so "not given" stays distinct from a real date
        /// or from false.
        /// </summary>
        public DateTime? Birthdate { get; set; }
        public bool? GetNewsletter { get; set; }
        public string StrSuppl1 { get; set; }
        public string StrSuppl2 { get; set; }
        public string StrSuppl3 { get; set; }

        public ExclusiveListField ExclusiveListSelectedValue { get; set; }
        public Dictionary<string, string> ModelNames { get; set; }
    }
}

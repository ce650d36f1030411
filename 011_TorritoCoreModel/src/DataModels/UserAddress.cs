/*
 * Holds a postal address with its language, country code and region.
 */
namespace Torrito.Core.Model.DataModels
{
    public class UserAddress
    {
        public string Language { get; set; }
        public string Street { get; set; }
        public string Region { get; set; }
        public string HouseNumber { get; set; }
        public string ZipCode { get; set; }
        public string CountryCode { get; set; }
        public string City { get; set; }

        /// <summary>
        /// Joins Street, HouseNumber, ZipCode and City with ", ", and a null part becomes empty.
        /// Example: a null house number gives "Main, , 123, Town". Region, CountryCode and Language
        /// are left out.
        /// </summary>
        public override string ToString()
        {
            return Street + ", " + HouseNumber + ", " + ZipCode + ", " + City;
        }
    }
}

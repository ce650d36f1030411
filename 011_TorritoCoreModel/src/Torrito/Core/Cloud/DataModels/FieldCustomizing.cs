/*
 * Holds one visibility flag for each field of the user form, covering first and last name, two
 * name lines, street, house numbers, title, zip, birthdate, newsletter, phone and fax numbers, and
 * language. Each flag is a bool and defaults to false, so a new instance marks every field as not
 * visible until it is set.
 */
namespace Torrito.Core.Cloud.DataModels
{
    /// <summary>
    /// Visibility of the fields of the user form.
    /// </summary>
    public class FieldCustomizing
    {
        public bool isFirstNameVisible { get; set; }
        public bool isLastNameVisible { get; set; }
        public bool isName1Visible { get; set; }
        public bool isName2Visible { get; set; }
        public bool isStreetVisible { get; set; }
        public bool isHouseNoVisible { get; set; }
        public bool isHouseNo2Visible { get; set; }
        public bool isTitleVisible { get; set; }

        public bool isZipVisible { get; set; }
        public bool isBirthdateVisible { get; set; }
        public bool isNewsletterVisible { get; set; }

        public bool isPrivatePhoneVisible { get; set; }
        public bool isMobilePhoneVisible { get; set; }
        public bool isBusinessPhoneVisible { get; set; }
        public bool isFaxNumberVisible { get; set; }
        public bool isLanguageVisible { get; set; }
    }
}

/*
 * Plain data for a postal address: two free lines, street, postal code, city and a country
 * identifier string.
 */
namespace de.brasavik.melvolin.shoplizenzsystem.LicenseData
{
    public class Address
    {
        public string Line1 { get; set; }

        public string Line2 { get; set; }

        public string StreetAndHouseNumber { get; set; }

        public string PostalCode { get; set; }

        public string City { get; set; }
        
        public string CountryId { get; set; }
    }
}

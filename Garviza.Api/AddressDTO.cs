/*
 * Postal address fields, each held as plain text with nothing parsed or checked, so a house number
 * and a ZIP code stay strings.
 */
namespace Garviza.Api
{
    public class AddressDTO
    {
        public string Region { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string House { get; set; }
        public string Housing { get; set; }
        public string Structure { get; set; }
        public string Apartment { get; set; }
        public string Zip { get; set; }
        public string Notes { get; set; }
    }
}

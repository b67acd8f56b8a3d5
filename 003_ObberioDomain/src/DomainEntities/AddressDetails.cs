namespace Obberio.Domain.DomainEntities
{
    /// <summary>
    /// Prospective user's verification details
    /// </summary>
    public class AddressDetails
    {
        /// <summary>
        /// Country ISO Code
        /// </summary>
        public string CountryIso { get; set; }

        /// <summary>
        /// Country Name
        /// </summary>
        public string CountryName { get; set; }

        /// <summary>
        /// House No, Building Name, building number
        /// </summary>
        public string HouseNumber { get; set; }

        /// <summary>
        /// Street
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// City / Town
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Postal / ZIP code 
        /// </summary>
        public string PostCode { get; set; }

        /// <summary>
        /// Has lived at the Address for longer than 6 months
        /// </summary>
        public bool LongTermResidence { get; set; }
    }
}

namespace Obberio.Domain.DomainEntities
{
    using Obberio.Domain.Enums;

    /// <summary>
    /// The country model.
    /// </summary>
    public class CountryModel
    {
        /// <summary>
        /// Gets or sets the dialing code.
        /// </summary>
        public CountryDialingCode DialingCode { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the iso code.
        /// </summary>
        public string IsoCode { get; set; }

        /// <summary>
        /// The constructor sets the props of this class.
        /// </summary>
        /// <param name="country">
        /// The country.
        /// </param>
        /// <param name="name">
        /// The name.
        /// </param>
        /// <param name="countryCode">
        /// The country CODE.
        /// </param>
        public CountryModel(CountryDialingCode country, string name, string countryCode)
        {
            // The dialing code, display name and ISO code are set together and are not checked
            // against each other.
            this.DialingCode = country;
            this.Name = name;
            this.IsoCode = countryCode;
        }
    }
}

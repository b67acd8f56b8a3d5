/*
 * Property bag for card and billing address details. Every field, including the card number,
 * expiry and CVV, is a string with no checks applied here.
 */
namespace Obberio.UI.Core.Commands
{
    public class PaymentDetails
	{
		public string Name { get; set; }
		public string CardNumber { get; set; }
		public string ExpiryMonth { get; set; }
		public string ExpiryYear { get; set; }
		public string Cvv { get; set; }
		public string LastFourDigits { get; set; }
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string City { get; set; }
		public string Postcode { get; set; }
		public string CountryCode { get; set; }
	}
}

/*
 * Holds the card and billing address fields as plain strings while the payment screens fill them
 * in, then copies them into a PaymentDetails.
 */
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Core.Views.Account.Payment
{
    /// <summary>
    /// The payment details filled in across the billing address and card screens.
    /// </summary>
    public class PaymentDetailsNavObj
    {
        public string Name { get; set; }
        public string CardNumber { get; set; }
        public string ExpiryMonth { get; set; }
        public string ExpiryYear { get; set; }
        public string Cvv { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string Postcode { get; set; }
        public string CountryCode { get; set; }

        /// <summary>
        /// Copies each field one to one with no checks or trimming, so empty or null values pass
        /// through as they are.
        /// </summary>
        public PaymentDetails ToPaymentDetails() => new PaymentDetails
        {
            Name = Name,
            CardNumber = CardNumber,
            ExpiryMonth = ExpiryMonth,
            ExpiryYear = ExpiryYear,
            Cvv = Cvv,
            Address1 = Address1,
            Address2 = Address2,
            City = City,
            Postcode = Postcode,
            CountryCode = CountryCode
        };
    }
}

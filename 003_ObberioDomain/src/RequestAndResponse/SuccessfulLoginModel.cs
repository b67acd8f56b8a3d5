namespace Obberio.Domain.RequestAndResponse
{
    using System;

    using Obberio.Domain.DomainEntities;

    /// <summary>
    /// The Successful Login Model model.
    /// </summary>
    public class SuccessfulLoginModel
    {
        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// Gets or sets the user name.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// Gets or sets the session token.
        /// </summary>
        public string SessionToken { get; set; }

        /// <summary>
        /// Gets or sets the first name.
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the last name.
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the email.
        /// </summary>
        public string Email { get; set; }

        /// <summary>
        /// Gets or sets the phone number.
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the broker code.
        /// </summary>
        public string BrokerCode { get; set; }

        /// <summary>
        /// Gets or sets the execution provider.
        /// </summary>
        public string ExecutionProvider { get; set; }

        /// <summary>
        /// Gets or sets the execution vendor.
        /// </summary>
        public string ExecutionVendor { get; set; }

        /// <summary>
        /// Gets or sets the execution url.
        /// </summary>
        public string ExecutionUrl { get; set; }

        /// <summary>
        /// Gets or sets the execution account id.
        /// </summary>
        public string ExecutionAccountId { get; set; }

        /// <summary>
        /// Gets or sets the execution product type.
        /// </summary>
        public ProductType? ExecutionProductType { get; set; }

        /// <summary>
        /// Gets or sets the execution link type.
        /// </summary>
        public AccountLinkedType? ExecutionLinkType { get; set; }

        /// <summary>
        /// Gets or sets the execution user name.
        /// </summary>
        public string ExecutionUserName { get; set; }

        /// <summary>
        /// Gets or sets the execution password.
        /// </summary>
        public string ExecutionPassword { get; set; }

        /// <summary>
        /// Gets or sets the execution account token expires at.
        /// </summary>
        public DateTime? ExecutionAccountTokenExpiresAt { get; set; }

        /// <summary>
        /// Gets or sets the execution currency code.
        /// </summary>
        public string ExecutionCurrencyCode { get; set; }

        /// <summary>
        /// Gets or sets the execution offset.
        /// </summary>
        public decimal ExecutionOffset { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is demo.
        /// </summary>
        public bool IsDemo { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether is mentor.
        /// </summary>
        public bool IsMentor { get; set; }
    }
}

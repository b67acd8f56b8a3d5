namespace Obberio.Domain.RequestAndResponse
{
    using Obberio.Domain.Enums;

    /// <summary>
    /// The create order request.
    /// </summary>
    public class CreateOrderRequest : BaseInstructionRequest
    {
        /// <summary>
        /// Gets or sets the order price.
        /// </summary>
        public decimal OrderPrice { get; set; }

        /// <summary>
        /// Gets or sets the order type.
        /// </summary>
        public OrderType? OrderType { get; set; }
    }
}

/*
 * Gives a signal provider plan's price as an amount and currency per subscription interval.
 */
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Models
{
    public class SignalProviderPlanModel
    {
        /// <summary>
        /// The interval is written as its enum name, and a null interval stays null.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public SubscriptionType? Interval { get; set; }
        public string CurrencyCode { get; set; }
        public decimal? Amount { get; set; }
    }
}

/*
 * Holds one user's auto-copy settings for a signal provider: how trade size is set, drawdown and
 * fee values, and enable flags.
 */
using System;

namespace Obberio.UI.Core.Models
{
    public class AutoCopyModel
    {
        public string UserId { get; set; }
        public string SignalProviderUserId { get; set; }
        /// <summary>
        /// StringEnumConverter writes TradeSizeType as its enum name rather than its number, and
        /// reads it back from that name.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public AutoCopyTradeSizeType TradeSizeType { get; set; }
        public decimal? TradeSizeValue { get; set; }
        public bool IsOpenExistingTrades { get; set; }
        public bool IsSignalEnabled { get; set; }
        public decimal AccountMaxDrawdown { get; set; }
        public bool IsAccountEnabled { get; set; }
        public bool IsRoundUpToMinimumSize { get; set; }
        public decimal? PerformanceFee { get; set; }
        public DateTime? FeeAuthorization { get; set; }
    }
}

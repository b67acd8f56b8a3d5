/*
 * Holds a snapshot of account trading statistics and returns for one moment.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
    public class ProfileStatsModel
    {
        public DateTime? Timestamp { get; set; }
        /// <summary>
        /// Trade counts are stored as decimals, not integers.
        /// </summary>
        public decimal TradesLastYear { get; set; }
        public decimal MinTradesPerMonth { get; set; }
        public decimal MaxTradesPerMonth { get; set; }
        public decimal AccountPnl { get; set; }
        /// <summary>
        /// Unlike AccountPnl, this may be null.
        /// </summary>
        public decimal? AccountReturn { get; set; }
        public string AccountCurrencyCode { get; set; }
    }
}

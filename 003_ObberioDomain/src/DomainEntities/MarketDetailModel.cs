/*
 * Extends a market with trading permission, trading hours, quantity bounds, currency, decimal
 * places and keyed properties.
 */
using System;
using System.Collections.Generic;
using Obberio.Domain.Enums;

namespace Obberio.Domain.DomainEntities
{
    public class MarketDetailModel : MarketModel
    {
        /// <summary>
        /// Defaults to true, so a market is tradeable unless this is set to false.
        /// </summary>
        public bool IsAllowedToTrade { get; set; } = true;

        public bool IsMarket24H { get; set; }

        public TimeSpan? StartTrading { get; set; }

        public TimeSpan? EndTrading { get; set; }

        public decimal? MinQuantity { get; set; }

        public decimal? MaxQuantity { get; set; }

        public string CurrencyCode { get; set; }

        public int DecimalPlaces { get; set; }
        
        public IDictionary<MarketProperty, string> Properties { get; set; }

        /// <summary>
        /// Keyed by weekday, and each day can hold several MarketHoursModel entries.
        /// </summary>
        public Dictionary<DayOfWeek, IEnumerable<MarketHoursModel>> MarketHours { get; set; }
    }
}

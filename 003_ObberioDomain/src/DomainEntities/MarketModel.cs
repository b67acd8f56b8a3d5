using System.Collections.Generic;
using Newtonsoft.Json.Serialization;

namespace Obberio.Domain.DomainEntities
{
    using Obberio.Domain.Enums;

    /// <summary>
    /// The market summary used in lists and watchlists. The prices are nullable because a quote may
    /// not have arrived yet.
    /// </summary>
    public class MarketModel
    {
        public string MarketId { get; set; }

        public string Name { get; set; }

        public string PriceId { get; set; }

        public decimal? SellPrice { get; set; }

        public decimal? BuyPrice { get; set; }

        public decimal? Change { get; set; }

        public decimal? High { get; set; }

        public decimal? Low { get; set; }

        public decimal? BetPer { get; set; }

        public decimal? QuantityConversionFactor { get; set; }

        public string ExecutionProvider { get; set; }

        public ProductType MarketType { get; set; }
        
        public List<string> MarketCategoryIds { get; set; }
        
    }

    /// <summary>
    /// Equals compares markets by Name, and GetHashCode hashes Name.
    /// </summary>
    public class MarketEqualityComparer : IEqualityComparer<MarketModel>
    {
        public bool Equals(MarketModel x, MarketModel y)
        {
            return x.Name == y.Name;
        }

        public int GetHashCode(MarketModel obj)
        {
            // A market with a null Name, or a null market, gets the fixed hash -1 instead of
            // throwing.
            if (obj?.Name == null)
            {
                return -1;
            }
            return obj.Name.GetHashCode();
        }
    }
}

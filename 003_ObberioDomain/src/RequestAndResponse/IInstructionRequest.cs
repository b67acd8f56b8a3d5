/*
 * Carries the data for a trade instruction: account, market, side, size, quoted prices and the
 * product type. Stop and limit can each be given as a price or as a distance, and all four are
 * nullable.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;

namespace Obberio.Domain.RequestAndResponse
{
    public interface IInstructionRequest
    {
        string TradingAccountId { get; set; }

        string MarketId { get; set; }

        string MarketName { get; set; }

        EnuTradeDirection TradeDirection { get; set; }

        decimal? Quantity { get; set; }

        string PriceId { get; set; }   

        decimal? BuyPrice { get; set; }

        decimal? SellPrice { get; set; }

        decimal? StopPrice { get; set; }

        decimal? StopDistance { get; set; }

        decimal? LimitPrice { get; set; }

        decimal? LimitDistance { get; set; }

        /// <summary>
        /// BetPer and QuantityConversionFactor are required decimals here, whereas IProfitable
        /// declares them nullable.
        /// </summary>
        decimal BetPer { get; set; }

        string CurrencyCode { get; set; }  

        decimal QuantityConversionFactor { get; set; }

        bool IsForceOpen { get; set; }

        ProductType ProductType { get; set; }
    }
}

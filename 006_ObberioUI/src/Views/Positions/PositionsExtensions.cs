/*
 * Maps trade data into TradeItemViewModel objects for position views. Signal models are first
 * turned into a TradeItemModel. In that step the product type is fixed to TradeFollow, open or
 * closed status comes from whether a close timestamp exists, and direction is reduced to Buy or
 * Sell. Every path then ends in the UpdateViewModel overload that copies fields from a
 * TradeItemModel. The Create methods build a new view model and fill it, while the UpdateViewModel
 * overloads refresh an existing one in place. A single shared comparer orders view models by
 * market name.
 */
using System;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Models;
using Obberio.UI.Views.UniversalTrade;

namespace Obberio.UI.Views.Positions
{
    internal static class PositionsExtensions
    {
        /// <summary>
        /// ProductType is set in the initializer and then written again from the same model value
        /// by the update call.
        /// </summary>
        public static TradeItemViewModel CreateViewModel(this TradeItemModel model)
        {
            TradeItemViewModel viewModel = new()
            {
                ProductType = model.ProductType
            };
            UpdateViewModel(viewModel, model);

            return viewModel;
        }

        public static TradeItemViewModel CreateViewModel(this SignalModel x)
        {
            TradeItemViewModel viewModel = new()
            {
                ProductType = ProductType.TradeFollow
            };
            // TradeStatus is Closed whenever CloseTimestamp has a value, whatever ClosePrice
            // holds. A null Direction is compared as the enum's default value, and any value other
            // than Buy maps to Sell.
            UpdateViewModel(viewModel, new TradeItemModel
            {
                Id = x.ExternalId,
                MarketId = x.MarketId,
                MarketName = x.MarketName,
                Quantity = x.Quantity,
                ProfitOrLoss = x.RealisedProfit,
                CurrentPrice = x.CurrentPrice,
                ClosePrice = x.ClosePrice,
                CloseTimestamp = x.CloseTimestamp,
                TradeStatus = x.CloseTimestamp == null ? EnuTradeStatus.Open : EnuTradeStatus.Closed,
                StopPrice = x.StopPrice,
                LimitPrice = x.LimitPrice,
                OpenTimestamp = x.OpenTimestamp,
                OpenPrice = x.OpenPrice,
                TradeDirection = x.Direction.GetValueOrDefault() == Models.TradeDirection.Buy ? EnuTradeDirection.Buy : EnuTradeDirection.Sell,
                ProductType = ProductType.TradeFollow,
                CurrencyCode = x.CurrencyCode
            });

            return viewModel;
        }

        /// <summary>
        /// Pairs the mapped trade with its strategy id and name. Trade starts as an empty view
        /// model, so its ProductType comes only from the mapping, which is TradeFollow.
        /// </summary>
        public static CopiedTradeItemViewModel CreateCopiedViewModel(this SignalModel x)
        {
            CopiedTradeItemViewModel item = new()
            {
                StrategyId = x.StrategyId,
                StrategyName = x.StrategyName,
                Trade = new TradeItemViewModel()
            };

            UpdateViewModel(item.Trade, new TradeItemModel
            {
                Id = x.ExternalId,
                MarketId = x.MarketId,
                MarketName = x.MarketName,
                Quantity = x.Quantity,
                ProfitOrLoss = x.RealisedProfit,
                CurrentPrice = x.CurrentPrice,
                ClosePrice = x.ClosePrice,
                CloseTimestamp = x.CloseTimestamp,
                TradeStatus = x.CloseTimestamp == null ? EnuTradeStatus.Open : EnuTradeStatus.Closed,
                StopPrice = x.StopPrice,
                LimitPrice = x.LimitPrice,
                OpenTimestamp = x.OpenTimestamp,
                OpenPrice = x.OpenPrice,
                TradeDirection = x.Direction.GetValueOrDefault() == Models.TradeDirection.Buy ? EnuTradeDirection.Buy : EnuTradeDirection.Sell,
                ProductType = ProductType.TradeFollow,
                CurrencyCode = x.CurrencyCode
            });

            return item;
        }

        /// <summary>
        /// Uses the same signal mapping as the Create methods but overwrites an existing view
        /// model. ProductType becomes TradeFollow. CloseId, ExecutionProvider, BetPer,
        /// QuantityConversionFactor and UserId are not set on the intermediate model, so they take
        /// whatever a new TradeItemModel holds.
        /// </summary>
        public static void UpdateViewModel(this TradeItemViewModel viewmodel, SignalModel x)
        {
            UpdateViewModel(viewmodel, new TradeItemModel
            {
                Id = x.ExternalId,
                MarketId = x.MarketId,
                MarketName = x.MarketName,
                Quantity = x.Quantity,
                ProfitOrLoss = x.RealisedProfit,
                CurrentPrice = x.CurrentPrice,
                ClosePrice = x.ClosePrice,
                CloseTimestamp = x.CloseTimestamp,
                TradeStatus = x.CloseTimestamp == null ? EnuTradeStatus.Open : EnuTradeStatus.Closed,
                StopPrice = x.StopPrice,
                LimitPrice = x.LimitPrice,
                OpenTimestamp = x.OpenTimestamp,
                OpenPrice = x.OpenPrice,
                TradeDirection = x.Direction.GetValueOrDefault() == Models.TradeDirection.Buy ? EnuTradeDirection.Buy : EnuTradeDirection.Sell,
                ProductType = ProductType.TradeFollow,
                CurrencyCode = x.CurrencyCode
            });
        }

        public static void UpdateViewModel(this TradeItemViewModel viewmodel, TradeItemModel model)
        {
            viewmodel.Id = model.Id;
            viewmodel.CloseId = model.CloseId;
            viewmodel.ExecutionProvider = model.ExecutionProvider;
            viewmodel.MarketName = model.MarketName;
            // The cast keeps the numeric value, so it relies on both direction enums sharing the
            // same underlying values.
            viewmodel.TradeDirection = (Domain.Enums.TradeDirection)model.TradeDirection;
            viewmodel.OpenTimestamp = model.OpenTimestamp;
            viewmodel.CloseTimestamp = model.CloseTimestamp;
            // A missing open price becomes 0 rather than staying empty.
            viewmodel.OpenPrice = model.OpenPrice.GetValueOrDefault(0);
            viewmodel.Quantity = model.Quantity;
            viewmodel.CurrentPrice = model.CurrentPrice;
            viewmodel.MarketId = model.MarketId;
            viewmodel.CurrencyCode = model.CurrencyCode;
            viewmodel.StopPrice = model.StopPrice;
            viewmodel.LimitPrice = model.LimitPrice;
            viewmodel.BetPer = model.BetPer;
            viewmodel.QuantityConversionFactor = model.QuantityConversionFactor;
            viewmodel.ProductType = model.ProductType;
            viewmodel.UserId = model.UserId;
            // Status is converted by member name, not number: Closed maps to a TradeStatus member
            // named Closed, and a name with no match falls back to the enum default.
            viewmodel.TradeStatus = Enum.TryParse(model.TradeStatus.ToString(), out TradeStatus status) ? status : default;
            viewmodel.ProfitOrLoss = model.ProfitOrLoss;
        }

        /// <summary>
        /// Built once and shared by every caller. It orders by string.CompareTo on MarketName, and
        /// a null MarketName on the left-hand item throws.
        /// </summary>
        private static readonly System.Collections.Generic.IComparer<TradeItemViewModel> sortedByMarketNameAscending =
            System.Collections.Generic.Comparer<TradeItemViewModel>.Create((x, y) => x.MarketName.CompareTo(y.MarketName));

        /// <summary>
        /// Returns the same cached comparer instance on each call.
        /// </summary>
        public static System.Collections.Generic.IComparer<TradeItemViewModel> SortedByMarketNameAscending()
        {
            return sortedByMarketNameAscending;
        }
    }
}

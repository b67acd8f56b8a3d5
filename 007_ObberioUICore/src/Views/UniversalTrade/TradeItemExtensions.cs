/*
 * Copies data from query results and live feed events onto a TradeItemViewModel, which can show
 * either a trade or an order. Trades and orders each have one overload for a query record and one
 * for a feed event, with near-identical field mappings. UpdateFromEvent picks the feed-event
 * overload by the event's runtime type. Each mapper changes the passed view model in place, sets
 * the IsOrder, IsClosed, IsOrderFilled or IsLiveTrade flags it owns, and then calls SetStatusInfo.
 * A null view model makes any of them return null without touching anything.
 */
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Core.Views.UniversalTrade
{
    public static class TradeItemExtensions
    {
        /// <summary>
        /// Dispatches on the event's runtime type. Order events go to the OrderFeedEventModel
        /// overload and trade events to the TradeFeedEventModel one. Any other event type, or a
        /// null event, leaves the view model as it was.
        /// </summary>
        public static TradeItemViewModel UpdateFromEvent(this TradeItemViewModel tradeItemVm, FeedEventModel instructionEvent)
        {
            if (tradeItemVm == null)
            {
                return null;
            }

            if (instructionEvent is OrderFeedEventModel orderEvent)
            {
                tradeItemVm.UpdateFromOrder(orderEvent);
            }
            else if (instructionEvent is TradeFeedEventModel tradeEvent)
            {
                tradeItemVm.UpdateFromTrade(tradeEvent);
            }

            return null;                                
        }


        /// <summary>
        /// Maps a queried trade onto the view model and marks the item as a trade rather than an
        /// order. IsOrderFilled is not assigned here, so a value left from an earlier order update
        /// stays.
        /// </summary>
        public static TradeItemViewModel UpdateFromTrade(this TradeItemViewModel tradeItemVm, Queries.Trade trade)
        {
            if (tradeItemVm == null)
            {
                return null;
            }

            tradeItemVm.IsOrder = false;

            tradeItemVm.Id = trade.Id;
            tradeItemVm.MarketId = trade.MarketId;
            tradeItemVm.MarketName = trade.MarketName;
            tradeItemVm.CurrencyCode = trade.CurrencyCode;
            tradeItemVm.IsDemo = trade.IsDemo;
            tradeItemVm.OpenPrice = trade.OpenPrice;
            tradeItemVm.TradeDirection = trade.TradeDirection;
            tradeItemVm.CopiedCounter = trade.CopiedCounter;

            tradeItemVm.InverseCount = trade.InverseCount;
            tradeItemVm.CommentCount = trade.CommentCount;
            tradeItemVm.LikeCount = trade.LikeCount;

            tradeItemVm.StopPrice = trade?.StopPrice;
            tradeItemVm.LimitPrice = trade?.LimitPrice;
            tradeItemVm.QuantityConversionFactor = trade.QuantityConversionFactor;
            tradeItemVm.BetPer = trade.BetPer;
            tradeItemVm.Quantity = trade.Quantity;

            // A close price is what marks a trade as closed. For example, a ClosePrice of 1.2345
            // gives IsClosed true, CurrentPrice 1.2345 and IsLiveTrade false. A null ClosePrice
            // gives IsClosed false, leaves CurrentPrice at its previous value and makes the trade
            // live.
            tradeItemVm.IsClosed = trade.ClosePrice.HasValue;
            if (trade.ClosePrice.HasValue)
            {
                tradeItemVm.CurrentPrice = trade.ClosePrice.Value;
            }

            // IsOrder was just set to false, so this reduces to the negation of IsClosed.
            tradeItemVm.IsLiveTrade = !tradeItemVm.IsOrder && !tradeItemVm.IsClosed;

            // Runs after IsOrder, IsClosed and IsLiveTrade are assigned. The realised figures,
            // execution provider and product type below still hold their old values when it runs.
            tradeItemVm.SetStatusInfo();

            tradeItemVm.RealisedPnl = trade.RealisedPnL;
            tradeItemVm.RealisedPoints = trade.RealisedPoints;
            tradeItemVm.ExecutionProvider = trade.ExecutionProvider;
            tradeItemVm.ProductType = trade.ProductType;

            return tradeItemVm;
        }

        /// <summary>
        /// Same mapping as the query overload, fed from a live trade event. The id comes from
        /// TradeId.
        /// </summary>
        public static TradeItemViewModel UpdateFromTrade(this TradeItemViewModel tradeItemVm, TradeFeedEventModel model)
        {
            if (tradeItemVm == null)
            {
                return null;
            }

            tradeItemVm.IsOrder = false;

            tradeItemVm.Id = model.TradeId;
            tradeItemVm.MarketId = model.MarketId;
            tradeItemVm.MarketName = model.MarketName;
            tradeItemVm.CurrencyCode = model.CurrencyCode;
            tradeItemVm.IsDemo = model.IsDemo;
            tradeItemVm.OpenPrice = model.OpenPrice;
            tradeItemVm.TradeDirection = model.TradeDirection;
            tradeItemVm.CopiedCounter = model.CopiedCounter;

            tradeItemVm.InverseCount = model.InverseCount;
            tradeItemVm.CommentCount = model.CommentCount;
            tradeItemVm.LikeCount = model.LikeCount;

            tradeItemVm.StopPrice = model?.StopPrice;
            tradeItemVm.LimitPrice = model?.LimitPrice;
            tradeItemVm.QuantityConversionFactor = model.QuantityConversionFactor;
            tradeItemVm.BetPer = model.BetPer;
            tradeItemVm.Quantity = model.Quantity;

            tradeItemVm.IsClosed = model.ClosePrice.HasValue;
            if (model.ClosePrice.HasValue)
            {
                tradeItemVm.CurrentPrice = model.ClosePrice.Value;
            }

            tradeItemVm.IsLiveTrade = !tradeItemVm.IsOrder && !tradeItemVm.IsClosed;

            tradeItemVm.SetStatusInfo();

            tradeItemVm.RealisedPnl = model.RealisedPnL;
            tradeItemVm.RealisedPoints = model.RealisedPoints;
            tradeItemVm.ExecutionProvider = model.ExecutionProvider;
            tradeItemVm.ProductType = model.ProductType;

            return tradeItemVm;
        }



        /// <summary>
        /// Maps a queried order onto the view model. IsClosed, CurrentPrice, RealisedPoints and
        /// CurrencyCode are not assigned, so they keep whatever the view model already held.
        /// </summary>
        public static TradeItemViewModel UpdateFromOrder(this TradeItemViewModel tradeItemVm, Queries.Order order)
        {
            if (tradeItemVm == null)
            {
                return null;
            }

            tradeItemVm.IsOrder = true;

            tradeItemVm.Id = order.Id;
            tradeItemVm.MarketId = order.MarketId;
            tradeItemVm.MarketName = order.MarketName;
            tradeItemVm.CopiedCounter = order.CopiedCounter;

            tradeItemVm.InverseCount = order.InverseCount;
            tradeItemVm.CommentCount = order.CommentCount;
            tradeItemVm.LikeCount = order.LikeCount;
            tradeItemVm.IsDemo = order.IsDemo;
            // The order's trigger price is shown in the open-price slot.
            tradeItemVm.OpenPrice = order.TriggerPrice;
            tradeItemVm.TradeDirection = order.TradeDirection;
            tradeItemVm.StopPrice = order?.StopPrice;
            tradeItemVm.LimitPrice = order?.LimitPrice;
            tradeItemVm.Quantity = order.Quantity;
            // Drops any realised P&L left from an earlier trade mapping of this view model.
            tradeItemVm.RealisedPnl = null;

            tradeItemVm.IsOrderFilled = order.IsFilled;
            // IsClosed is read here, not set, so it carries over from earlier state. For example,
            // IsClosed false with IsFilled true gives IsLiveTrade false, and IsClosed false with
            // IsFilled false gives true.
            tradeItemVm.IsLiveTrade = !tradeItemVm.IsClosed && !tradeItemVm.IsOrderFilled;

            // Runs after IsOrder, IsOrderFilled and IsLiveTrade are set. The execution provider,
            // product type, conversion factor and bet-per below are assigned only after it
            // returns.
            tradeItemVm.SetStatusInfo();

            tradeItemVm.ExecutionProvider = order.ExecutionProvider;
            tradeItemVm.ProductType = order.ProductType;
            tradeItemVm.QuantityConversionFactor = order.QuantityConversionFactor;            
            tradeItemVm.BetPer = order.BetPer;

            return tradeItemVm;
        }

        /// <summary>
        /// Feed-event counterpart of the query overload, taking the id from OrderId. Unlike that
        /// overload, it also sets CurrencyCode. IsClosed, CurrentPrice and RealisedPoints are still
        /// left unchanged.
        /// </summary>
        public static TradeItemViewModel UpdateFromOrder(this TradeItemViewModel tradeItemVm, OrderFeedEventModel model)
        {
            if (tradeItemVm == null)
            {
                return null;
            }

            tradeItemVm.IsOrder = true;

            tradeItemVm.Id = model.OrderId;
            tradeItemVm.MarketId = model.MarketId;
            tradeItemVm.MarketName = model.MarketName;
            tradeItemVm.CopiedCounter = model.CopiedCounter;

            tradeItemVm.InverseCount = model.InverseCount;
            tradeItemVm.CommentCount = model.CommentCount;
            tradeItemVm.LikeCount = model.LikeCount;
            tradeItemVm.IsDemo = model.IsDemo;
            tradeItemVm.OpenPrice = model.TriggerPrice;
            tradeItemVm.TradeDirection = model.TradeDirection;
            tradeItemVm.StopPrice = model.StopPrice;
            tradeItemVm.LimitPrice = model.LimitPrice;
            tradeItemVm.Quantity = model.Quantity;
            tradeItemVm.RealisedPnl = null;

            tradeItemVm.IsOrderFilled = model.IsFilled;
            tradeItemVm.IsLiveTrade = !tradeItemVm.IsClosed && !tradeItemVm.IsOrderFilled;

            tradeItemVm.SetStatusInfo();

            tradeItemVm.ExecutionProvider = model.ExecutionProvider;
            tradeItemVm.ProductType = model.ProductType;
            tradeItemVm.CurrencyCode = model.CurrencyCode;
            tradeItemVm.QuantityConversionFactor = model.QuantityConversionFactor;
            tradeItemVm.BetPer = model.BetPer;

            return tradeItemVm;
        }
    }
}

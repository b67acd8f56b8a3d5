/*
 * Moves the stop loss and take profit of an open MT4 trade and reports which of the two changed.
 * PlaceUpdatedTrade reads the open order by ticket through the shared QuoteConnectionManager. It
 * then sends a modify that keeps the trade's symbol and lots and compares the levels before and
 * after.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT4.Services;
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Commands
{
    internal class EditTradeInstructionCommand : IEditTradeCommand
    {
        private readonly QuoteConnectionManager quoteConnectionManager;

        public EditTradeInstructionCommand(QuoteConnectionManager quoteConnectionManager)
        {
            this.quoteConnectionManager = quoteConnectionManager;
        }

        /// <summary>
        /// Unlike the other commands, the work runs synchronously on the caller's thread; an
        /// exception from it is still caught here and returned as a RejectionReason.
        /// </summary>
        public Task<TradeEditedInstruction> Execute(EditTradeRequest editRequest)
        {
            try
            {
                return Task.FromResult(PlaceUpdatedTrade(editRequest));
            }
            catch(Exception ex)
            {
                return Task.FromResult(new TradeEditedInstruction()
                {
                    RejectionReason = ex.Message
                });
            }
        }

        private TradeEditedInstruction PlaceUpdatedTrade(EditTradeRequest editRequest)
        {
            var mtClient = quoteConnectionManager.GetClient();
            var mtOrderClient = new OrderClient(mtClient);

            var originalOrder = mtClient.GetOpenedOrder(Convert.ToInt32(editRequest.TradeId));

            // When the request carries no stop or limit, the trade's current stop loss or take
            // profit is sent back unchanged.
            var updatedOrder = mtOrderClient.OrderModify(
                originalOrder.Ticket,
                originalOrder.Symbol,
                editRequest.TradeDirection == Domain.Enums.EnuTradeDirection.Buy ? Op.Buy : Op.Sell,
                originalOrder.Lots,
                Convert.ToDouble(editRequest.CurrentPrice),
                editRequest.Stop is not null ? Convert.ToDouble(editRequest.Stop.TriggerPrice) : originalOrder.StopLoss,
                editRequest.Limit is not null ? Convert.ToDouble(editRequest.Limit?.TriggerPrice) : originalOrder.TakeProfit);

            // A level counts as updated when it moved by more than 0.00001. A stop moved from
            // 1.1000 to 1.1050 reports true, while an omitted stop reports false.
            return new TradeEditedInstruction()
            {
                StopUpdated = Math.Abs(originalOrder.StopLoss - updatedOrder.StopLoss) > 0.00001,
                LimitUpdated = Math.Abs(Math.Abs(originalOrder.TakeProfit - updatedOrder.TakeProfit)) > 0.00001
            };
        }
    }
}

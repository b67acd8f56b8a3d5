/*
 * Edits an open MT5 trade's stop and take-profit by re-sending the order with its ticket, symbol,
 * lots, open price and type unchanged. It then compares the old and new levels to tell which side
 * moved. Failures, including an unknown ticket, come back as the rejection reason.
 */
using Obberio.Domain.Commands;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.RequestAndResponse;
using Obberio.Execution.MT5.Services;

namespace Obberio.Execution.MT5.Commands
{
    /// <summary>
    /// Changes the stop or limit of an open trade; a side missing from the request keeps its value.
    /// </summary>
    internal class EditTradeInstructionCommand : IEditTradeCommand
    {
        private readonly ApiConnectionManager apiConnectionManager;

        public EditTradeInstructionCommand(ApiConnectionManager apiConnectionManager)
        {
            this.apiConnectionManager = apiConnectionManager;
        }

        public async Task<TradeEditedInstruction> Execute(EditTradeRequest editRequest)
        {
            try
            {
                return await Task.Run(() => PlaceUpdatedTrade(editRequest)).ConfigureAwait(false);
            }
            catch (Exception ex)
            {
                return new TradeEditedInstruction { RejectionReason = ex.Message };
            }
        }

        private TradeEditedInstruction PlaceUpdatedTrade(EditTradeRequest editRequest)
        {
            var client = apiConnectionManager.GetClient();
            // First throws when no opened order has this ticket, and a non-numeric id throws in
            // Convert.ToInt64; both become the rejection reason.
            var original = client.GetOpenedOrders().First(o => o.Ticket == Convert.ToInt64(editRequest.TradeId));
            var updated = client.OrderModify(original.Ticket, original.Symbol, original.Lots, original.OpenPrice, original.OrderType,
                editRequest.Stop is not null ? Convert.ToDouble(editRequest.Stop.TriggerPrice) : original.StopLoss,
                editRequest.Limit is not null ? Convert.ToDouble(editRequest.Limit.TriggerPrice) : original.TakeProfit);

            // The flags compare the server's returned levels with the old ones within 0.00001. A
            // stop moved from 1.1000 to 1.1050 differs by 0.005, so StopUpdated is true;
            // re-sending the same level gives false.
            return new TradeEditedInstruction
            {
                StopUpdated = Math.Abs(original.StopLoss - updated.StopLoss) > 0.00001,
                LimitUpdated = Math.Abs(original.TakeProfit - updated.TakeProfit) > 0.00001
            };
        }
    }
}

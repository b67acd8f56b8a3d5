/*
 * Stops a copier from copying a strategy by deleting their copy settings, then refreshes that
 * copier's cached strategy list. The uncopy mode is sent as its integer value in the query string.
 * The analytics event records the mode's enum name together with the strategy id. Refresh errors
 * are ignored, so only a failed delete reaches the caller.
 */
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.Services;
using Obberio.UI.Queries;
using System.Collections.Generic;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;

namespace Obberio.UI.Commands
{
    public class DeleteAutoCopyCommand : IDeleteAutoCopyCommand
    {
        private readonly ICopyTradeHttpClientFactory _copyTradeHttpClientFactory;
        private readonly IEventLogger _eventLogger;
        private readonly ISignalsCopiersQuery _signalsCopiersQuery;

        public DeleteAutoCopyCommand(ICopyTradeHttpClientFactory httpClientFactory,
            IEventLogger eventLogger,
            ISignalsCopiersQuery signalsCopiersQuery)
        {
            _copyTradeHttpClientFactory = httpClientFactory;
            _eventLogger = eventLogger;
            _signalsCopiersQuery = signalsCopiersQuery;
        }

        public async Task Execute(int copierId, int strategyId, UncopyMode mode)
        {
            using var response = await _copyTradeHttpClientFactory.Create()
                .DeleteAsync($"api/copiers/{copierId}/strategies/{strategyId}/copy-settings?mode={(int)mode}")
                .ConfigureAwait(false);

            // A failed delete throws before the event and the refresh, so neither runs for a
            // rejected request.
            response.EnsureSuccessStatusCode();
            await _eventLogger.TrackEvent("StoppedCopying", new Dictionary<string, string>()
            {
                { "StrategyId", strategyId.ToString() },
                { "UncopyMode", mode.ToString() }
            }).ConfigureAwait(false);

            // The reload happens after the event is logged. Any exception it throws is discarded.
            try
            {
                await _signalsCopiersQuery.GetCopiersStrategies(copierId).ToTask().ConfigureAwait(false);
            }
            catch
            {
                // Ignore refresh errors.
            }
        }
    }
}

/*
 * Saves auto-copy settings that link a copier to a strategy, then refreshes that copier's cached
 * strategy list. The model's sizing options are copied into a private DTO, posted as JSON to the
 * copier/strategy copy-settings endpoint, and logged as a "Copied" event tagged with the strategy
 * id. The refresh runs only after the server has accepted the settings. Its errors are swallowed,
 * so a failed reload never turns a completed copy into a reported failure.
 */
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;
using Obberio.UI.Queries;
using System.Collections.Generic;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Threading;

namespace Obberio.UI.Commands;

public class CreateAutoCopyCommand : ICreateAutoCopyCommand
{
    private readonly ICopyTradeHttpClientFactory _copyTradeHttpClientFactory;
    private readonly IEventLogger _eventLogger;
    private readonly ISignalsCopiersQuery _signalsCopiersQuery;

    public CreateAutoCopyCommand(ICopyTradeHttpClientFactory copyTradeHttpClientFactory,
        IEventLogger eventLogger,
        ISignalsCopiersQuery signalsCopiersQuery)
    {
        _copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        _eventLogger = eventLogger;
        _signalsCopiersQuery = signalsCopiersQuery;
    }

    public async Task Execute(AutoCopyModel model)
    {
        // Only the four sizing fields go into the body. The copier and strategy ids travel in the
        // URL path instead.
        var body = new RequestDto
        {
            TradeSizeType = model.TradeSizeType,
            TradeSizeValue = model.TradeSizeValue,
            IsOpenExistingTrades = model.IsOpenExistingTrades,
            IsRoundUpToMinimumSize = model.IsRoundUpToMinimumSize
        };

        // CancellationToken.None means the caller cannot abort this request once it has started.
        using var createResponse = await _copyTradeHttpClientFactory.Create()
            .PostAsync($"api/copiers/{model.CopierId}/strategies/{model.StrategyId}/copy-settings",
                body.ToJsonStringContent(), CancellationToken.None)
            .ConfigureAwait(false);

        // A failed save throws before the analytics event and the refresh, so neither runs for
        // rejected settings.
        createResponse.EnsureSuccessStatusCode();
        await _eventLogger.TrackEvent("Copied", new Dictionary<string, string>() { { "StrategyId", model.StrategyId.ToString() } });

        try
        {
            await _signalsCopiersQuery.GetCopiersStrategies(model.CopierId).ToTask().ConfigureAwait(false);
        }
        catch
        {
            // Ignore refresh errors.
        }
    }

    /// <summary>
    /// Request body shape for the copy-settings call. TradeSizeValue is nullable, so it can be left
    /// empty.
    /// </summary>
    private class RequestDto
    {
        public AutoCopyTradeSizeType TradeSizeType { get; set; }
        public decimal? TradeSizeValue { get; set; }
        public bool IsOpenExistingTrades { get; set; }
        public bool IsRoundUpToMinimumSize { get; set; }
    }
}

/*
 * Data holder for a missed trade signal with its strategy, account, reason, instrument and
 * quantity. The Signal properties expose the strategy's id, name and upload time under generic
 * names.
 */
using System;

namespace Obberio.UI.Models;

public class MissedSignalModel
{
    public int StrategyId { get; set; }
    public string StrategyName { get; set; }
    public DateTime? StrategyLastUploaded { get; set; }
    public string ExecutionProvider { get; set; }
    public string ExecutionAccountId { get; set; }
    public DateTime Timestamp { get; set; }
    public string Reason { get; set; }
    public string TradeId { get; set; }
    public string Instrument { get; set; }
    public decimal? Quantity { get; set; }

    // The signal's sender as 007's missed list shows it: the strategy.
    public string SignalUserId => StrategyId.ToString();
    public string SignalName => StrategyName;
    public DateTime? SignalLastUploaded => StrategyLastUploaded;
}

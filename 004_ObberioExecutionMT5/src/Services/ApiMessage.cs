/*
 * Pair an MT5 client with a quote or order update, carrying both as one message.
 */
using mtapi.mt5;

namespace Obberio.Execution.MT5.Services;

internal class ApiQuoteUpdate
{
    public MT5API? Client { get; set; }
    public Quote? Quote { get; set; }
}

internal class ApiOrderUpdate
{
    public MT5API? Client { get; set; }
    public OrderUpdate? Order { get; set; }
}

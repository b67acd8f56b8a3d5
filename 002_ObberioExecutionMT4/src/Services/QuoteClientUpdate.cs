/*
 * Pairs an update payload with the QuoteClient that raised it.
 */
using TradingAPI.MT4Server;

namespace Obberio.Execution.MT4.Services
{
    internal class QuoteClientUpdate<T>
    {
        public QuoteClient Client { get; set; }

        public T Update { get; set; }
    }
}

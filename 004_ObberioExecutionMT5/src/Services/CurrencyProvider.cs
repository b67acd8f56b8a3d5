using Obberio.Domain;
using System.Threading.Tasks;

namespace Obberio.Execution.MT5.Services
{
    /// <summary>
    /// Currency provider wouldn't be used unless we need to deal with multi-currency accounts
    /// </summary>
    class CurrencyProvider : ICurrencyProvider
    {
        /// <summary>
        /// Every currency converts at a rate of one, so amounts pass through unchanged.
        /// </summary>
        public Task<decimal?> GetRate(string fromCurrencyCode)
        {
            return Task.FromResult<decimal?>(1);
        }
    }
}

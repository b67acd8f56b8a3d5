/*
 * Gets a rate for a source currency code as a nullable decimal.
 */
using System.Threading.Tasks;

namespace Obberio.Domain
{
	public interface ICurrencyProvider
	{
		Task<decimal?> GetRate(string fromCurrencyCode);
	}
}

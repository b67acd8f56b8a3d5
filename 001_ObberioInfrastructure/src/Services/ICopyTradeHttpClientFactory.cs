using System.Net.Http;

namespace Obberio.Infrastructure.Services
{
    /// <summary>
    /// Has the same shape as IObberioHttpClientFactory and is disposable as well.
    /// </summary>
    public interface ICopyTradeHttpClientFactory : System.IDisposable
    {
        HttpClient Create();
    }
}

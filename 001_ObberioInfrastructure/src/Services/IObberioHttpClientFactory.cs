/*
 * Declares a disposable factory that hands out HttpClient instances.
 */
using System.Net.Http;

namespace Obberio.Infrastructure.Services
{
    public interface IObberioHttpClientFactory : System.IDisposable
    {
        HttpClient Create();
    }
}

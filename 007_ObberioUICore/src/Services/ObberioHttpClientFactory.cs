using System.Net.Http;

namespace Obberio.UI.Core.Services
{
    /// <summary>
    /// Hands out clients on the API's base address that all send through one ApiHttpHandler;
    /// disposing the factory releases the handler.
    /// </summary>
    public class ObberioHttpClientFactory : Obberio.Domain.Rpc.IObberioHttpClientFactory, Obberio.Infrastructure.Services.IObberioHttpClientFactory
    {
        private readonly ApiHttpHandler handler;
        private readonly Obberio.Domain.IApiClientConfig apiClientConfig;

        public ObberioHttpClientFactory(ApiHttpHandler handler, Obberio.Domain.IApiClientConfig apiClientConfig)
        {
            this.handler = handler;
            this.apiClientConfig = apiClientConfig;
        }

        public HttpClient Create()
        {
            return new HttpClient(handler, false) { BaseAddress = apiClientConfig.GetUri() };
        }

        public void Dispose()
        {
            handler.Dispose();
        }
    }

    /// <summary>
    /// The copy-trade API (profiles, strategies, copiers) is served at the same address.
    /// </summary>
    public class CopyTradeHttpClientFactory : ObberioHttpClientFactory, Obberio.Infrastructure.Services.ICopyTradeHttpClientFactory
    {
        public CopyTradeHttpClientFactory(ApiHttpHandler handler, Obberio.Domain.IApiClientConfig apiClientConfig)
            : base(handler, apiClientConfig)
        {
        }
    }
}

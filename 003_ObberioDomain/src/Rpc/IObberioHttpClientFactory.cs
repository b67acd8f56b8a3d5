/*
 * Creates HttpClient instances, and the factory itself is disposable.
 */
using System;
using System.Net.Http;

namespace Obberio.Domain.Rpc
{
    public interface IObberioHttpClientFactory : IDisposable
    {
        HttpClient Create();
    }
}

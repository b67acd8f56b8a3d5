/*
 * Declares a disposable factory that hands out HttpClient instances.
 */
using System;
using System.Net.Http;

namespace Obberio.Infrastructure.Services
{
	public interface IObberioHttpClientFactory : IDisposable
	{
		HttpClient Create();
	}
}

/*
 * Declares a configuration source that supplies one Uri to an API client.
 */
using System;

namespace Obberio.Infrastructure
{
	public interface IApiClientConfig
	{
		Uri GetUri();
	}
}

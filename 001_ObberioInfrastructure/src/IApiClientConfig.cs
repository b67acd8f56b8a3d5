/*
 * Declares the single source of the API base URI.
 */
using System;

namespace Obberio.Infrastructure
{
    public interface IApiClientConfig
    {
        Uri GetUri();
    }
}

/*
 * Supplies the Uri that an API client uses.
 */
using System;

namespace Obberio.Domain
{
    public interface IApiClientConfig
    {
        Uri GetUri();
    }
}

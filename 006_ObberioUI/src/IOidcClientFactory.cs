/*
 * Declares one Create that produces an IdentityModel OidcClient, the library's OpenID Connect
 * client.
 */
using IdentityModel.OidcClient;

namespace Obberio.UI;

public interface IOidcClientFactory
{
    OidcClient Create();
}

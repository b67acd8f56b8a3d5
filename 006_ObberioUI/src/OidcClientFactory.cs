using IdentityModel.OidcClient;
using Obberio.UI.Commands;

namespace Obberio.UI;

/// <summary>
/// Builds the OIDC client for the identity server at AppConfig's IdentityAuthorityUrl; sign-in and sign-out
/// run in the system browser (WebAuthenticatorBrowser) and come back to the app's callback URL.
/// </summary>
public class OidcClientFactory : IOidcClientFactory
{
    private const string RedirectUri = "obberio://callback";

    public OidcClient Create() => new OidcClient(new OidcClientOptions
    {
        Authority = AppConfig.Settings.IdentityAuthorityUrl,
        ClientId = "obberio.mobile",
        Scope = "openid profile offline_access",
        RedirectUri = RedirectUri,
        PostLogoutRedirectUri = RedirectUri,
        Browser = new WebAuthenticatorBrowser()
    });
}

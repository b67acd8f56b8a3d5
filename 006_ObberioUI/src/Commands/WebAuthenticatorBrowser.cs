/*
 * Connects the MAUI web authenticator to the OIDC client's browser interface. It adds tenant hints
 * to the start URL and runs authentication on the main thread in an ephemeral browser session. It
 * then turns the returned callback properties back into a redirect URL that the OIDC client can
 * parse. A cancellation becomes a user-cancel result, and any other exception becomes an
 * unknown-error result instead of being thrown.
 */
using IdentityModel.OidcClient.Browser;
using IBrowser = IdentityModel.OidcClient.Browser.IBrowser;
using Microsoft.Maui.Authentication;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Exception = System.Exception;

namespace Obberio.UI.Commands;

class WebAuthenticatorBrowser : IBrowser
	{
	public async Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default)
		{
		try
			{
			var tenant = string.Empty;

			if (!string.IsNullOrEmpty(AppConfig.Settings.WhiteLabelBroker))
				{
				// For white-label builds the hint names the broker as tenant. For example, broker
				// ABC gives "tenant:abc", and with an external identity provider it becomes
				// "tenant:abc idp:abc".
				tenant += "tenant:" + AppConfig.Settings.WhiteLabelBroker.ToLowerInvariant();

				if (AppConfig.Settings.HasExternalIdentityProvider)
					{
					tenant += (!string.IsNullOrEmpty(tenant) ? " " : string.Empty) + "idp:" + AppConfig.Settings.WhiteLabelBroker.ToLowerInvariant();
					}
				}

			// The hint is added with an ampersand, so StartUrl must already contain a query
			// string. With no white-label broker, an empty acr_values is sent.
			var url        = new Uri(options.StartUrl + "&acr_values=" + tenant);
			var authOption = new WebAuthenticatorOptions() { PrefersEphemeralWebBrowserSession = true, Url = url, CallbackUrl = new Uri(options.EndUrl) };

			var result = await MainThread.InvokeOnMainThreadAsync(async () =>
																  {
																  var authResult = await WebAuthenticator.AuthenticateAsync(authOption);
																  var responseUrl = ToRawIdentityUrl(options.EndUrl, authResult);

																  return new BrowserResult { Response = responseUrl };
																  });
			return result;
			}
		catch (TaskCanceledException)
			{
			return new BrowserResult { ResultType = BrowserResultType.UserCancel };
			}
		catch (Exception ex)
			{
			return new BrowserResult { ResultType = BrowserResultType.UnknownError, Error = ex.ToString() };
			}
		}

	private static string ToRawIdentityUrl(string redirectUrl, WebAuthenticatorResult result)
		{
		// The callback properties are rebuilt as a URL fragment. For example, code=x and state=y
		// give EndUrl#code=x&state=y. The values are joined as they are, without being encoded
		// again.
		var parameters   = result.Properties.Select(pair => pair.Key + "=" + pair.Value);
		var values       = string.Join("&", parameters);
		var url          = $"{redirectUrl}#{values}";

		return url;
		}
	}
